/*
 * Holds the HTML help text shown for the diaper log.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public static class DiaperLogParams
    {
        /// <summary>
        /// A verbatim string mixing break tags, headings and lists. Curly apostrophes and quotation
        /// marks are stored as literal characters. The source line breaks and indentation are part
        /// of the value, and HTML rendering collapses them to single spaces. Edit it as markup: an
        /// unclosed list or heading changes how everything after it displays.
        /// </summary>
        public const string HelperMarkup =
        @"It is important to keep track of your baby’s wet and dirty diapers until feeding is well established. Your baby’s diaper should be very wet 6 to 8 times in 24 hours. If you are breastfeeding, your baby may not have this many wet diapers per day until your milk transitions from colostrum to mature breast milk.
            <br /><br />Babies should have at least two bowel movements, or stools, each day. The stools are usually a yellow or brown color. The bowel movement of breastfed babies will appear loose and may happen more frequently.
            <br /><h3><italic>Notify your baby’s doctor for the following:</italic></h3>
            <ul>
                <li>Fewer than 6 to 8 wet diapers per day (after milk has transitioned from colostrums or “early milk” to “mature milk” for breastfed babies).</li>
                <li>No stool for 48 hours.</li>
            </ul>
            <h3><italic><u>Immediately</u> notify your baby’s doctor if:</italic></h3>
                <ul>
                    <li>Your baby has several watery or diarrhea stools one right after the other within 6 to 8 hours.</li>
                    <li>This can be a symptom of an illness or food intolerance and could cause your baby to dehydrate.</li>
                </ul></br></br></br></br></br></br></br>"; 
    }
}
