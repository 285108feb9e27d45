/*
 * Shows a list of content items as a stack of child fragments, one per item, built by the content
 * type factory. Initialize stores the raw items and a processed list from the mediator's
 * duplicate-baby-fields command. Each time the view is created, that list is rebuilt and the child
 * fragments are replaced. A week-by-week flag adds a bottom margin to the view, and bottom padding
 * when the last item is a checkbox or HTML item.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Mediator;
using System;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Shared.Contents;
using Android.Support.V4.App;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents
{
    public class ContentsFragment : CollectionFragment<ContentFragment>
    {
        /// <summary>
        /// Horizontal padding for every child fragment; when null, LayoutParams.PaddingX is used
        /// instead.
        /// </summary>
        public int? PaddingX { get; set; }

        private string title;
        /// <summary>
        /// Unprocessed items as passed to Initialize, kept so the processed list can be rebuilt for
        /// each new view.
        /// </summary>
        private List<ContentDto> source;
        private List<ContentDto> contents;
        private IInputHandler inputHandler;
        private bool isWeekByWeekContent;

        public void Initialize(List<ContentDto> contents, IInputHandler inputHandler, string title, bool isWeekByWeekContent = false)
        {
            source = contents;
            this.title = title;
            this.contents = DuplicateBabyFields();
            this.inputHandler = inputHandler;
            this.isWeekByWeekContent = isWeekByWeekContent;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Rebuilt here as well as in Initialize, so each new view works from a fresh command
            // result for source.
            contents = DuplicateBabyFields();
            var view = inflater.Inflate(Resource.Layout.ContentsFragment, container, false);

            if (isWeekByWeekContent)
            {
                // 15 display points become the bottom margin; the cast requires the view's layout
                // parameters to be LinearLayout ones.
                var marginSwitchButtonBottom = PixelHelper.PixelsFromDisplayPoints(Context, 15);
                ((Android.Widget.LinearLayout.LayoutParams)view.LayoutParameters).SetMargins(0, 0, 0, marginSwitchButtonBottom);
            }

            AddContentFragments(view);

            return view;
        }

        private void AddContentFragments(View view)
        {
            // A view made again (back from another screen) gets new content fragments: the old ones go.
            foreach (var old in ChildFragments)
            {
                ChildFragmentManager.BeginTransaction().Remove(old).Commit();
            }
            ChildFragments.Clear();

            if (contents != null)
            {
                for (int i = 0; i < contents.Count; i++)
                {
                    var content = contents[i];
                    var fragment = ContentTypeFragmentFactory.Create(content, inputHandler);

                    var paddingX = PaddingX ?? LayoutParams.PaddingX;

                    if (isWeekByWeekContent)
                    {
                        var defaultPaddingSpace = PixelHelper.PixelsFromDisplayPoints(Context, 15);
                        var extraHeight = content.Type == "Checkbox Input" || content.Type == "HTML";
                        // Only the last item can add padding, and only as a checkbox or HTML item:
                        // with three items, a third item of type HTML gives 15 dp, anything else
                        // 0. Padding is set on the whole view on every pass, so the last pass
                        // decides it.
                        var paddingY = i == (contents.Count - 1) && extraHeight ? defaultPaddingSpace : 0;
                        view.SetPadding(0, 0, 0, paddingY);
                    }

                    fragment.SetPadding(paddingX);
                    ChildFragments.Add(fragment);

                    ChildFragmentManager.BeginTransaction()
                        .Add(Resource.Id.childFragmentContainer, fragment)
                        .Commit();
                }
            }
        }

        private List<ContentDto> DuplicateBabyFields()
        {
            // Without a source, the current list is returned unchanged; .Result blocks until the
            // mediator's task completes.
            if (source != null)
            {
                return Mediator.Execute(new DuplicateBabyFieldsCommand(source)).Result;
            }
            return contents;
        }
    }
}
