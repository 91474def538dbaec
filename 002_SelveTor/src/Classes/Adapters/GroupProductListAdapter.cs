/*
 * Binds product groups to drawer rows. The constructor takes a snapshot of the sequence. GetView
 * inflates the hall row layout only when no recycled view is given, then fills HallNameTxt with
 * the group name.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SelveTor.Classes.DataItems;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Product groups in the order screen's drawer; each row shows the group name in the same row
    /// layout as the hall list.
    /// </summary>
    public class GroupProductListAdapter : BaseAdapter<GroupProductItems>
    {
        Activity context;
        List<GroupProductItems> list;

        public GroupProductListAdapter(Activity _context, IEnumerable<GroupProductItems> _list)
        {
            this.context = _context;
            this.list = _list.ToList();
        }

        public override int Count
        {
            get { return list.Count; }
        }

        public override long GetItemId(int position)
        {
            // Row id equals position, so it is not tied to the group itself.
            return position;
        }

        public override GroupProductItems this[int index]
        {
            get { return list[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.Item_ListView_Hall, parent, false);

            TextView txtName = view.FindViewById<TextView>(Resource.Id.HallNameTxt);
            txtName.Text = this[position].Name;
            // The typeface is created from the application's asset file each time a row is bound,
            // so new and recycled rows get the same font. This uses the application context, not
            // the activity.
            txtName.SetTypeface(Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/BYekan.ttf"), TypefaceStyle.Normal);

            return view;
        }
    }
}
