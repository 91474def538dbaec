/*
 * Lists halls by name in a ListView row layout. The constructor copies the items into the
 * adapter's own list, which Count, the indexer and GetView all read. Add appends to that list and
 * calls NotifyDataSetChanged so the list redraws. GetView reuses convertView when one is given,
 * then sets the row's name text in the BYekan font.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SelveTor.Classes.DataItems;

namespace SelveTor.Classes.Adapters
{
    class HallListAdapter : BaseAdapter<HallItems>
    {
        Activity context;
        List<HallItems> list;

        public HallListAdapter(Activity _context, IEnumerable<HallItems> _list)
        {
            this.context = _context;
            // ToList copies the items, so later changes to the caller's collection do not appear
            // here; use Add to grow the list.
            this.list = _list.ToList();
        }

        public override int Count
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// The row position doubles as the item id; Add only appends, so existing positions keep
        /// their ids.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override HallItems this[int index]
        {
            get { return list[index]; }
        }       

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
           
            Typeface BYekanFont = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/BYekan.ttf");

            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.Item_ListView_Hall, parent, false);
           
            var item = this[position];

            view.FindViewById<TextView>(Resource.Id.HallNameTxt).Text = item.Name;
            view.FindViewById<TextView>(Resource.Id.HallNameTxt).SetTypeface(BYekanFont, TypefaceStyle.Normal);

            return view;
        }

        /// <summary>
        /// Appends to the adapter's copy and triggers a redraw; the caller's original collection is
        /// left unchanged.
        /// </summary>
        public void Add(HallItems post)
        {
            list.Add(post);
            this.NotifyDataSetChanged();
        }
    }
}
