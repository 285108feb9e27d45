/*
 * Carries a list of contents to a handler whose result is also a list of contents; the given list
 * itself is kept, not copied.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class DuplicateBabyFieldsCommand : ICommand<List<ContentDto>>
    {
        public DuplicateBabyFieldsCommand(List<ContentDto> contents)
        {
            Contents = contents;
        }

        public List<ContentDto> Contents { get; }
    }
}
