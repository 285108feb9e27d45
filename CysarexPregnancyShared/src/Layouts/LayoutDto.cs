/*
 * Layout template string paired with a key; LayoutKey lists the known keys.
 */
using Cysarex.Pregnancy.Shared.Common;

namespace Cysarex.Pregnancy.Shared.Layouts
{
    public class LayoutDto : IKey
    {
        public string Key { get; set; }
        public string Template { get; set; }
    }
}
