/*
 * Lists provider products with name, price and remaining stock, and forwards row taps and
 * print-label taps to two callbacks supplied by the caller. GetView stores the row position as a
 * Java.Lang.Integer in the Tag of the row root and of the print button. The click handlers read
 * that position back, check it against the list bounds and call the matching callback with the
 * position and item. Handlers are detached and then reattached on each bind, so a recycled view
 * keeps one subscription of each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SelveTor;
using SelveTor.Classes.DataItems;
using SelveTor.WebService;

namespace SelveTor.Classes.Adapters
{
    class ProductsManagement_Adapter : BaseAdapter<ProvidersProductsManagement>
    {
        Activity context;
        List<ProvidersProductsManagement> lstList;
        /// <summary>
        /// Either callback may be null; the handlers then do nothing on tap because of the
        /// ?.Invoke.
        /// </summary>
        private readonly Action<int, ProvidersProductsManagement> _onRowClick;
        private readonly Action<int, ProvidersProductsManagement> _onPrintClick;

        public ProductsManagement_Adapter(
            Activity _context,
            IEnumerable<ProvidersProductsManagement> _list,
            Action<int, ProvidersProductsManagement> onRowClick,
            Action<int, ProvidersProductsManagement> onPrintClick)
        {
            this.context    = _context;
            // ToList copies the items, so positions stored in Tags refer to this copy.
            this.lstList    = _list.ToList();
            _onRowClick     = onRowClick;
            _onPrintClick   = onPrintClick;
        }

        public override int Count => lstList.Count;

        public override long GetItemId(int position) => position;

        public override ProvidersProductsManagement this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;

            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Item_ListView_ProvidersProductsManagement, parent, false);
            else
                view = convertView;

            var item = this[position];

            var RowRoot          = view.FindViewById<LinearLayout>(Resource.Id.RowRoot);
            var txtProductName   = view.FindViewById<TextView>(Resource.Id.txtProductName);
            var txtProductPrice  = view.FindViewById<TextView>(Resource.Id.txtProductPrice);
            var txtProductStock  = view.FindViewById<TextView>(Resource.Id.txtProductStock);
            var btnPrintEtiket   = view.FindViewById<ImageButton>(Resource.Id.btnPrintEtiket);

            // For example, ProductId 7 with ProductName "Rice" displays as "7-Rice".
            txtProductName.Text  = item.ProductId + "-" + item.ProductName;
            // FinalPrice is converted to text and passed through Money_separator for display.
            txtProductPrice.Text = PublicFuncs.Money_separator(item.FinalPrice.ToString());
            txtProductStock.Text = item.RemainCount;

            Typeface typeface = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/Dana-FaNum-Light.ttf");
            txtProductName.SetTypeface(typeface, TypefaceStyle.Normal);
            txtProductPrice.SetTypeface(typeface, TypefaceStyle.Normal);
            txtProductStock.SetTypeface(typeface, TypefaceStyle.Normal);

            // معالج النقر على العنصر
            RowRoot.Click        -= RowRoot_Click;
            // Removing the handlers first keeps a recycled view from stacking them; removing a
            // handler that was never attached does nothing.
            btnPrintEtiket.Click -= BtnPrintEtiket_Click;

            // نربط الـ Tag بالـ position الحالي
            RowRoot.Tag        = new Java.Lang.Integer(position);
            // View.Tag takes a Java object, so the int is wrapped in Java.Lang.Integer; it is
            // rewritten on every bind because a recycled view moves to new positions.
            btnPrintEtiket.Tag = new Java.Lang.Integer(position);

            RowRoot.Click        += RowRoot_Click;
            btnPrintEtiket.Click += BtnPrintEtiket_Click;

            return view;
        }

        private void RowRoot_Click(object sender, EventArgs e)
        {
            // Ignores taps from views without a Java Integer tag or with a position outside the
            // list; for example, tag 5 on a 5-item list is dropped.
            if (!(sender is View v) || v.Tag == null)
                return;

            if (!(v.Tag is Java.Lang.Integer tagInt))
                return;

            int position = tagInt.IntValue();
            if (position < 0 || position >= lstList.Count)
                return;

            var item = lstList[position];
            _onRowClick?.Invoke(position, item);
        }

        private void BtnPrintEtiket_Click(object sender, EventArgs e)
        {
            if (!(sender is View v) || v.Tag == null)
                return;

            if (!(v.Tag is Java.Lang.Integer tagInt))
                return;

            int position = tagInt.IntValue();
            if (position < 0 || position >= lstList.Count)
                return;

            var item = lstList[position];
            _onPrintClick?.Invoke(position, item);
        }
    }
}
