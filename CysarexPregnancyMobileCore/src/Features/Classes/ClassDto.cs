/*
 * Class data for the details markup. Topic, introduction and link fill the class template, and
 * each session fills the session template.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Classes
{
    public class ClassDto
    {
        public string TopicName { get; set; }

        public string Introduction { get; set; }

        public string Url { get; set; }

        public List<ClassSessionDto> Sessions { get; set; }
    }
}
