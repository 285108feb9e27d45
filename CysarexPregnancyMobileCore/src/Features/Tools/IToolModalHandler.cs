/*
 * Declares what a tool's add/edit modal needs from its handler: input and read-only contents, the
 * item being edited, its title, and save, cancel, validation and clearing steps.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public interface IToolModalHandler<T> : IInputHandler
        where T : class, IIdentifiable, new()
    {
        List<ContentDto> GetModalContents();

        List<ContentDto> GetReadOnlyContents();

        void SetModalItem(T item);

        string GetTitle();

        void Save();

        void Cancel();

        bool IsValid();

        void ClearContents();
    }
}
