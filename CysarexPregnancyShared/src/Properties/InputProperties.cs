/*
 * Base for the input property kinds, sharing Key and Label across them; because it implements
 * IKey, the Key can be normalized with FormatKey.
 */
using Cysarex.Pregnancy.Shared.Common;

namespace Cysarex.Pregnancy.Shared.Properties
{
    public abstract class InputProperties : IProperties, IKey
    {
        public string Type { get; set; }
        public string Key { get; set; }
        public string Label { get; set; }
    }
}
