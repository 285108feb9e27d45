/*
 * Holds a list of classes in Response, which starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Classes
{
    public class ClassResult
    {
        public ClassResult()
        {
            Response = new List<ClassDto>();
        }

        public List<ClassDto> Response { get; set; }
    }
}
