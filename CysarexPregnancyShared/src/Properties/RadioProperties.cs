/*
 * Radio input settings: a display type plus two string lists, one for the options and one for
 * their labels.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Shared.Properties
{
    public class RadioProperties : InputProperties
    {
        public string DisplayType { get; set; }
        public List<string> Options { get; set; }
        public List<string> OptionLabels { get; set; }
    }
}
