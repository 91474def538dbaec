/*
 * Binds report line items to rows of an Android list. The constructor snapshots the items into a
 * private list, Count and the indexer read from it, and GetView fills one row per position. Each
 * row has two lines: product name, count and formatted unit price, then the factor number and
 * Persian date. Both text views are then handed to PublicFuncs.SetFontsAndStyle to apply the Yekan
 * font.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveTor.WebService;
using Android.Widget;
using Android.App;
using Android.Views;

namespace SelveTor.Classes.Adapters
{
    class CustomerReportItemAdapter : BaseAdapter<FactorItems_ForReport>
    {
        Activity context;
        List<FactorItems_ForReport> lstList;
        public CustomerReportItemAdapter(Activity _context, IEnumerable<FactorItems_ForReport> _list)
        {
            this.context = _context;
            // ToList copies the sequence into a new list, so changes made to the source after
            // construction are not shown until a new adapter is built.
            this.lstList = _list.ToList();
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            // The id is just the position, so ids are only stable while the list is unchanged.
            return position;
        }

        public override FactorItems_ForReport this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            FactorItems_ForReport item = this[position];
            List<ControlsForFont> _lstControls = new List<ControlsForFont>();

            View view;
            // A recycled row view is reused as is; every text view is overwritten below, so
            // nothing from the previous row remains.
            if (convertView == null)
            {
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.fragment_customer_report_products_item, parent, false);
            }
            else
            {
                view = convertView;
            }

            //-----Declare view Layout  Controls   /Assign to Layout

            var tvProductInfo = view.FindViewById<TextView>(Resource.Id.tv_CustomerReport_productInfo);
            var txtDate = view.FindViewById<TextView>(Resource.Id.txt_factorDate);

            // OnePrice is parsed with 0L as the fallback and then formatted with N0, which groups
            // digits with the current culture's separator and drops decimals, e.g. "12500" shows
            // as 12,500.
            tvProductInfo.Text = item.ProductName + " * " + item.ProductCount + " * " + String.Format("{0:N0}" , SafeParser.ParseLongSafe(item.OnePrice,0L));
            txtDate.Text = "فاکتور شماره " + item.FactorNumber + " در تاریخ " + item.PersianFactorDate;

            // The font list is rebuilt on every call, so the font is reapplied each time a row is
            // bound, including recycled rows.
            _lstControls.Add(new ControlsForFont() { Control = tvProductInfo, FontName = (int)PublicFuncs.FontNames.Font_Yekan, FontStyle = (int)PublicFuncs.FontStyle.Normal });
            _lstControls.Add(new ControlsForFont() { Control = txtDate, FontName = (int)PublicFuncs.FontNames.Font_Yekan, FontStyle = (int)PublicFuncs.FontStyle.Normal });
            
            PublicFuncs.SetFontsAndStyle(_lstControls);

            return view;
        }

    }
}
