/*
 * Command asking for the class details markup of one ClassDto; its handler returns the populated
 * markup as a string.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Classes
{
    public class ClassDetailsMarkupCommand : ICommand<string>, ICommandInstance
    {
        public ClassDetailsMarkupCommand(ClassDto classDto)
        {
            Class = classDto;
        }

        public ClassDto Class { get; set; }
    }
}
