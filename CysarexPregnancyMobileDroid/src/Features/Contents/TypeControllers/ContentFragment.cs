/*
 * Base for content fragments that report their height. When SetContentHeightAutomatically is true,
 * Configure calls CalculateContentHeight and raises ContentSized only if the value differs from
 * the last one stored. Subclasses that only learn their height later, such as after a web page
 * loads, return false and call UpdateContentHeight themselves.
 */
using System;

using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    public abstract class ContentFragment : BaseFragment
    {
        public event EventHandler<ContentSizedEventArgs> ContentSized;

        private int? paddingX;

        /// <summary>
        /// Uses the value from SetPadding once one is given, otherwise the shared layout default.
        /// </summary>
        protected int PaddingX => this.paddingX ?? LayoutParams.PaddingX;

        protected int? ContentHeight { get; private set; }

        public virtual bool SetContentHeightAutomatically => true;

        public void SetPadding(int padx)
        {
            this.paddingX = padx;
        }

        public abstract int CalculateContentHeight();

        protected override void Configure()
        {
            base.Configure();

            if (SetContentHeightAutomatically)
            {
                UpdateContentHeight();
            }
        }

        protected void UpdateContentHeight()
        {
            var contentHeight = CalculateContentHeight();

            // ContentHeight starts null, so the first calculation always raises the event, even
            // when it is 0.
            if (contentHeight != ContentHeight)
            {
                ContentHeight = contentHeight;
                OnContentSized(new ContentSizedEventArgs(contentHeight));
            }
        }

        private void OnContentSized(ContentSizedEventArgs e)
        {
            this.ContentSized?.Invoke(this, e);
        }
    }
}
