/*
 * Shows store-counting rows: the product id and name, the system count and the counted store
 * count. A StoreCount of "-1" is shown as "0" on a white row; any other value is shown as is on a
 * light green row. GetView reuses convertView and reapplies fonts and colors on every bind.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SelveTor;
using SelveTor.Classes.DataItems;
using SelveTor.WebService;

namespace SelveTor.Classes.Adapters
{
    public class ProductsItemAdapters : BaseAdapter<ProductForStoreHandling>
    {
        Activity context;
        List<ProductForStoreHandling> lstList;

        public ProductsItemAdapters(Activity _context, IEnumerable<ProductForStoreHandling> _list)
        {
            this.context = _context;
            // ToList copies the items, so the adapter does not see later changes to the caller's
            // collection.
            this.lstList = _list.ToList();
        }

        public override int Count
        {
            get
            {
                return lstList.Count;
            }
        }

        /// <summary>
        /// The row position doubles as the item id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override ProductForStoreHandling this[int index]
        {
            get { return lstList[index]; }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;
            var item = this[position];

            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Item_ListView_ProductForStoreHandling, parent, false);
            else
                view = convertView;

            var txtProductNameAndCode = view.FindViewById<TextView>(Resource.Id.txtProductNameAndCode);
            var txtSystemCount = view.FindViewById<TextView>(Resource.Id.txtSystemCount);
            var txtStoreCount = view.FindViewById<TextView>(Resource.Id.txtStoreCount);

           
            List<ControlsForFont> controlsForFonts = new List<ControlsForFont>();
            controlsForFonts.Add(new ControlsForFont() { Control = txtProductNameAndCode, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });
            controlsForFonts.Add(new ControlsForFont() { Control = txtSystemCount, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });
            controlsForFonts.Add(new ControlsForFont() { Control = txtStoreCount, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });

            PublicFuncs.SetFontsAndStyle(controlsForFonts);

           

            // For example, t_productID 12 with t_product "Tea" displays as "12 - Tea".
            txtProductNameAndCode.Text = item.t_productID + " - " + item.t_product;
            txtSystemCount.Text       = item.SystemCount;
            // A StoreCount of "-1" displays as "0"; a value such as "4" displays unchanged.
            txtStoreCount.Text        = item.StoreCount == "-1" ? "0" : item.StoreCount;

            var _color = Android.Graphics.Color.White;
            // Colors are set on every bind so a recycled row drops the previous product's green or
            // white.
            if (item.StoreCount != "-1")
                _color = Android.Graphics.Color.LightGreen;
            else
                _color = Android.Graphics.Color.White;

            txtProductNameAndCode.SetBackgroundColor(_color);
            txtSystemCount.SetBackgroundColor(_color);
            txtStoreCount.SetBackgroundColor(_color);           

            // Set after SetFontsAndStyle, so this typeface is the one that stays on the name view.
            Typeface typeface = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/Dana-FaNum-Light.ttf");
            txtProductNameAndCode.SetTypeface(typeface, TypefaceStyle.Normal);

            return view;
        }
    }
}
