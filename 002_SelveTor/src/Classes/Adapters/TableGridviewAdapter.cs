/*
 * Draws the table grid, coloring each table by status and showing the registration time, duration
 * and invoice count for tables that have a factor. GetView resets icon and date visibility on each
 * bind, then a status switch sets the color and date text. Later steps may overwrite the table
 * name with the customer name or the invoice count. Users with access level 11 see the final name
 * text moved into the date field. Add appends a table and redraws.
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
    class TableGridviewAdapter : BaseAdapter<TableItems>
    {
        Activity context;
        List<TableItems> lstList;

        public TableGridviewAdapter(Activity _context, IEnumerable<TableItems> _list)
        {
            this.context = _context;
            this.lstList = _list.ToList();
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

        public override TableItems this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;

            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Item_GridView_table, parent, false);
            else
                view = convertView;

            var item = this[position];

            TextView TableNameTxt = view.FindViewById<TextView>(Resource.Id.TableNameTxt);
            TextView DateTimeTxt = view.FindViewById<TextView>(Resource.Id.DateTimeTxt);
            TableNameTxt.Text = item.Name;

            List<ControlsForFont> controlsForFonts = new List<ControlsForFont>();
            controlsForFonts.Add(new ControlsForFont() { Control = TableNameTxt, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });
            controlsForFonts.Add(new ControlsForFont() { Control = DateTimeTxt, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });
            PublicFuncs.SetFontsAndStyle(controlsForFonts);

            RelativeLayout layTable = view.FindViewById<RelativeLayout>(Resource.Id.layTable);
            ImageView mainIconImg = view.FindViewById<ImageView>(Resource.Id.imgTableIcon);
            mainIconImg.Visibility = ViewStates.Visible;
            // Reset on every bind because a recycled view may carry the visibility set for another
            // status.
            DateTimeTxt.Visibility = ViewStates.Invisible;

            switch (item.Status)
            {
                // A table with a factor turns red, hides its icon and shows its registration date
                // and duration; IsBusy turns orange, and any other status gets the purple
                // background.
                case (int)PublicFuncs.TableStatus.ThereIsFactor:
                    layTable.SetBackgroundColor(Android.Graphics.Color.Red);
                    mainIconImg.Visibility = ViewStates.Invisible;
                    DateTimeTxt.Visibility = ViewStates.Visible;
                    DateTimeTxt.Text = "ثبت : " + lstList[position].Date + System.Environment.NewLine + " مدت : " + lstList[position].Hour_Minute;
                    if (lstList[position].TableInvoiceCount > 1)
                    {
                        DateTimeTxt.Text += System.Environment.NewLine + " تعداد فاکتورها : " + lstList[position].TableInvoiceCount.ToString();
                        // With more than one invoice a third line is added, so the date text size
                        // is set through FontHelper with 14.
                        FontHelper.SetDynamicFontSize(DateTimeTxt, context, 14);
                    }
                    break;
                case (int)PublicFuncs.TableStatus.IsBusy:
                    layTable.SetBackgroundColor(Android.Graphics.Color.Orange);
                    break;
                default:
                    layTable.SetBackgroundColor(Android.Graphics.Color.ParseColor("#6a1b9a"));
                    break;
            }

            // The customer name is appended only for factor or busy tables with exactly one
            // invoice; for example, table "T3" with customer "Ali" shows "T3 (Ali)".
            if (((item.Status == (int)PublicFuncs.TableStatus.ThereIsFactor) || (item.Status == (int)PublicFuncs.TableStatus.IsBusy)) && (lstList[position].TableInvoiceCount == 1))
                TableNameTxt.Text = item.Name + " (" + item.CustomerName + ")";

            // show count for new
            try
            {
                if (lstList[position].TableInvoiceCount > 1)
                {
                    // With more than one invoice the name is replaced by the invoice count
                    // whatever the status; a count of 3 shows the name followed by a receipt
                    // symbol and "3 فاکتور".
                    TableNameTxt.Text = item.Name + $" (🧾 {lstList[position].TableInvoiceCount} فاکتور)";
                }
            }
            catch (System.Exception exp)
            {
                // Any exception is logged to the server and the row is still returned with the
                // text set so far.
                ErrorLog.SaveErrorLogOnServer(exp.Message, "TableGridviewAdapter-GetView", null, exp);
            }

            if (PublicFuncs.Check_UserAccessLevel(11, false)) // فقط سفارش بیرون بر
            {
                // The name and icon are hidden and the date field shows the name text built above,
                // overwriting any date text from the switch.
                TableNameTxt.Visibility = ViewStates.Invisible;
                mainIconImg.Visibility = ViewStates.Invisible;
                DateTimeTxt.Visibility = ViewStates.Visible;
                DateTimeTxt.Text = TableNameTxt.Text;                
            }

            return view;
        }

        public void Add(TableItems post)
        {
            // Appends to the adapter's own copy of the list and redraws the grid.
            lstList.Add(post);
            this.NotifyDataSetChanged();
        }
    }
}
