/*
 * Event data carrying one integer height, set at construction and read-only afterward.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents
{
    public class ContentSizedEventArgs : EventArgs
    {
        public ContentSizedEventArgs(int height)
        {
            Height = height;
        }

        public int Height { get; }
    }
}
