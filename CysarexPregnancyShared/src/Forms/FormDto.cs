/*
 * Form field definition identified by a key, with a default value and two further key strings.
 */
using Cysarex.Pregnancy.Shared.Common;

namespace Cysarex.Pregnancy.Shared.Forms
{
    public class FormDto : IKey
    {
        public string Key { get; set; }
        public string DefaultValue { get; set; }
        public string ConditionalKey { get; set; }
        public string MultipleKey { get; set; }
    }
}
