/*
 * Shows a list of strings as grid cells using the platform's simple_list_item_1 layout, each
 * centred in black text on light grey. The list is kept by reference, not copied, so the caller's
 * changes to it appear when the grid is next redrawn.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace SelveTor.Classes.Adapters
{
    public class GroupGridAdapter : BaseAdapter<string>
    {
        private readonly Activity _context;
        private readonly List<string> _groups;

        public GroupGridAdapter(Activity context, List<string> groups)
        {
            _context = context;
            _groups = groups;
        }

        public override string this[int position] => _groups[position];

        public override int Count => _groups.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled cell is reused; the text and styling are set on every call, so no state
            // leaks between positions.
            View view = convertView ?? _context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, parent, false);
            var text = view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = _groups[position];
            text.TextAlignment = TextAlignment.Center; // نمایش در وسط
            text.SetTextColor(Color.Black);
            text.SetBackgroundColor(Color.LightGray);
            // SetPadding takes raw pixels, so the 10 px gap looks smaller on denser screens.
            text.SetPadding(10, 10, 10, 10);
            return view;
        }
    }
}
