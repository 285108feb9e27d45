/*
 * Request to log a diaper change of the given type for the baby at the given index.
 */
using Envoc.Core.Common.Commands;
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class AddDiaperChangeCommand : ICommand
    {
        public AddDiaperChangeCommand(string type, int baby)
        {
            this.Type = type;
            this.Baby = baby;
        }

        public string Type { get; }
        public int Baby { get; }
    }
}
