/*
 * Answers the labor positions query from a list built in code and ignores the request object.
 * MakeLaborPosition just maps its three arguments onto a new LaborPosition.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions
{
    public class GetLaborPositionsQueryHandler : IQueryHandler<GetLaborPositionsQuery, List<LaborPosition>>
    {
        /// <summary>
        /// Builds a new list of nine positions on every call. Nothing is cached, so a caller that
        /// changes the list or its items affects only its own copy.
        /// </summary>
        public List<LaborPosition> Execute(GetLaborPositionsQuery request)
        {
            // Three entries share the sitting-and-leaning name and description and differ only in
            // image name, so Name cannot serve as a unique key.
            return new List<LaborPosition>
            {
                MakeLaborPosition("Side-Lying with Peanut Ball", "peanutBall", "The peanut ball is helpful if you are using pain medication or have an epidural; it helps widen your pelvis to ease baby down the birth canal. This is a good position if you need to rest or if you have hip or back pain. It is also easier to relax between pushing in this position. This position can also help lower elevated blood pressure. It may promote labor progression when alternated with walking."),
                MakeLaborPosition("Standing", "standingHug", "This position takes advantage of gravity during and between contractions. Contractions can be less painful and more productive in this position. If you have been lying down, standing may speed labor. Standing helps baby align with the pelvis. Standing can also relieve back pain. "),
                MakeLaborPosition("Slow Dancing", "slowDance", "This position is the same as standing, but the added pelvic movement encourages baby to rotate and descend. Being embraced by a loved one increases the sense of well-being. Rhythm and music add comfort. Your partner can apply counter-pressure to your back to relieve pain. "),
                MakeLaborPosition("Sitting, Leaning Forward with Support", "ballHuggingCouple", "This position is the same as sitting upright, but leaning relieves backache. It is a good position for a back massage. "),
                MakeLaborPosition("Sitting, Leaning Forward with Support", "backwardChair", "This position is the same as sitting upright, but leaning relieves backache. It is a good position for a back massage. "),
                MakeLaborPosition("Sitting, Leaning Forward with Support", "pillowHug", "This position is the same as sitting upright, but leaning relieves backache. It is a good position for a back massage. "),
                MakeLaborPosition("Sitting Upright", "ballRocking", "This is a good resting position with some gravity advantage."),
                MakeLaborPosition("Kneeling/Leaning on Raised Head of Bed", "headboardHug", "This position helps relieve backache, allows for pelvic rocking, and helps baby rotate."),
                MakeLaborPosition("Kneeling/Leaning on Ball", "ballHugSquat", "This position helps relieve backache, allows for pelvic rocking, and helps baby rotate.")
                
            };
        }

        /// <summary>
        /// The argument order is name, then image name, then description, which differs from the
        /// order of the initializer below. Callers must pass the image name second.
        /// </summary>
        private LaborPosition MakeLaborPosition(string name, string imageName, string description)
        {
            return new LaborPosition
            {
                Name = name,
                Description = description,
                ImageName = imageName
            };
        }
    }
}
