/*
 * Query for the sections whose type matches the given string.
 */
using System;
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class GetSectionsByTypeQuery : IQuery<List<Section>>
    {
        public GetSectionsByTypeQuery(string type)
        {
           Type = type;
        }
        public string Type { get; }
    }
}
