/*
 * Binds a list of class DTOs to list rows, each showing the class topic name and a fixed glyph
 * string drawn in the SimpleLineIcons typeface from FontHelper. A row reuses the recycled
 * convertView when one is given and inflates the list item layout otherwise. The indexer and Count
 * read the same list the caller passed in.
 */
using Android.Content;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Views;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;

using String = System.String;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Android.Views.InputMethods;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.UpcomingClasses
{
    public class ClassListAdapter : BaseAdapter<ClassDto>
    {
        private Context context;
        private LayoutInflater inflater;
        private List<ClassDto> items;

        public ClassListAdapter(Context context, List<ClassDto> items)
        {
            this.context = context;
            this.items = items;
            inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the id, so ids shift if the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.upcoming_classes_listitem, null);
            }

            // For a null entry the view is returned untouched and keeps any text from its earlier
            // use.
            if (items[position] != null)
            {
                var title = view.FindViewById<TextView>(Resource.Id.upcoming_classes_listitem_title);
                var arrowchar = view.FindViewById<TextView>(Resource.Id.upcoming_classes_listitem_arrowchar);
                arrowchar.Typeface = FontHelper.SimpleLineIcons(context.Assets);
                title.Text = items[position].TopicName;
                arrowchar.Text = "\ue606";
            }

            return view;
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public override ClassDto this[int position]
        {
            get
            {
                return items[position];
            }
        }
    }
}
