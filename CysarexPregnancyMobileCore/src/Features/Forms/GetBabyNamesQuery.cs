/*
 * Builds one display name per expected baby by looking up the stored baby-name answer for each
 * index, with a numbered fallback name.
 */
using System;
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <summary>
    /// One name per baby, from the baby-name answers (baby-name, baby-name[1], baby-name[2])
    /// </summary>
    public class GetBabyNamesQuery : IQuery<List<string>>
    {
    }

    public class GetBabyNamesQueryHandler : IQueryHandler<GetBabyNamesQuery, List<string>>
    {
        private readonly IQueryHandler<GetFormResponseQuery, string> getFormResponseQueryHandler;

        public GetBabyNamesQueryHandler(IQueryHandler<GetFormResponseQuery, string> getFormResponseQueryHandler)
        {
            this.getFormResponseQueryHandler = getFormResponseQueryHandler;
        }

        public List<string> Execute(GetBabyNamesQuery request)
        {
            var names = new List<string>();
            // At least one name is returned even when NumberOfBabies is 0 or negative; with 3
            // babies the loop asks for indexes 0, 1 and 2.
            for (var i = 0; i < Math.Max(App.User.NumberOfBabies, 1); i++)
            {
                // ToMultiKey gives the answer key for baby i.
                var name = getFormResponseQueryHandler.Execute(new GetFormResponseQuery("baby-name".ToMultiKey(i)));
                // A missing or empty answer becomes a one-based name, so index 0 gives "Baby 1".
                names.Add(string.IsNullOrEmpty(name) ? $"Baby {i + 1}" : name);
            }
            return names;
        }
    }
}
