/*
 * Shows the products of an invoice read-only, one row per item with its name, formatted unit price
 * and count, and with no click handling. Rows are recycled, and every shown field is set on each
 * bind, so no value from a previous item remains.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SelveTor;
using SelveTor.Classes; 
using SelveTor.Classes.DataItems;
using SelveTor.NovinPos_Classes;

namespace SelveTor.Classes.Adapters
{
    class FactorProductItemsAdapter : BaseAdapter<FactorProductItems>
    {
        Context context;
        List<FactorProductItems> lstList;
        /// <summary>
        /// Holds the view from the latest GetView call and is reassigned on each call.
        /// </summary>
        View view;

        public FactorProductItemsAdapter(Context activity, IEnumerable<FactorProductItems> _list)
            : base()
        {
            context = activity;
            // ToList gives the adapter its own list, so later changes to the source enumerable do
            // not change Count.
            lstList = _list.ToList();
        }
        public override int Count
        {
            get
            {
                return lstList.Count;
            }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override FactorProductItems this[int index]
        {
            get
            {
                return lstList[index];
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            FactorProductItems item = lstList[position];

            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ctrl_factorProductDetail, parent, false);
            else
                view = convertView;

            TextView lblProductName = view.FindViewById<TextView>(Resource.Id.lblProductNmae_FactorListDetail);
            TextView txtProductCount = view.FindViewById<TextView>(Resource.Id.text_productCount_FactorListDetail);
            TextView lblProductPrice = view.FindViewById<TextView>(Resource.Id.lblProductPrice_FactorListDetail);

            lblProductName.Text = item.ProductName;
            lblProductPrice.Text = PublicFuncs.Money_separator(item.Price.ToString());
            // The count is parsed as a float with 0 passed as the default, so 2.5 shows as 2.5 and
            // a whole 3 shows as 3.
            txtProductCount.Text = SafeParser.ParseFloatSafe(item.Count.ToString(), 0).ToString();
 
            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            // All three views get FontName 0 with FontStyle 1.
            lstControlFont.Add(new ControlsForFont() { Control = lblProductName, FontName = 0, FontStyle = 1 });
            lstControlFont.Add(new ControlsForFont() { Control = txtProductCount, FontName = 0, FontStyle = 1 });
            lstControlFont.Add(new ControlsForFont() { Control = lblProductPrice, FontName = 0, FontStyle = 1 });
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            return view;
        }
    }
}
