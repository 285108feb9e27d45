/*
 * Carries one form answer to be saved under its key; isDefault is false unless given, which marks
 * the value as the user's own.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    public class SaveFormResponseCommand : ICommand
    {
        public SaveFormResponseCommand(string key, string value, bool isDefault = false)
        {
            Key = key;
            Value = value;
            IsDefault = isDefault;
        }

        public string Key { get; }

        public string Value { get; }

        public bool IsDefault { get; }
    }
}
