/*
 * Builds the two kinds of contents fragment: a plain one created with new and initialized
 * directly, and an export one resolved from the app container and given a section key.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents
{
    public static class ContentsFragmentFactory
    {
        public static ContentsFragment Create(List<ContentDto> contents, IInputHandler inputHandler, string title, bool isWeekByWeekContent = false)
        {
            var fragment = new ContentsFragment();
            fragment.Initialize(contents, inputHandler, title, isWeekByWeekContent);
            return fragment;
        }

        public static ExportContentsFragment CreateWithExport(string sectionKey, List<ContentDto> contents, IInputHandler inputHandler, string title)
        {
            var fragment = App.Resolve<ExportContentsFragment>();
            // Initialize runs right after resolution, so the fragment holds its items before it is
            // shown.
            fragment.Initialize(sectionKey, contents, inputHandler);

            return fragment;
        }
    }
}
