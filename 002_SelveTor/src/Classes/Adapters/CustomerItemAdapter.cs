/*
 * Shows customer records as list rows, one customer per row. The constructor takes a snapshot of
 * the given sequence. GetView inflates ctrl_CustomerItem only when no recycled row is passed in,
 * and then sets the fonts and fills the name, phone and address labels on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using SelveTor.Classes.DataItems;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Customers found by phone: name, mobile/phone and address, one per row.
    /// </summary>
    public class CustomerItemAdapter : BaseAdapter<CustomerItems>
    {
        Activity context;
        List<CustomerItems> lstList;

        public CustomerItemAdapter(Activity _context, IEnumerable<CustomerItems> _list)
        {
            this.context = _context;
            // ToList copies the sequence into a new list, so later changes to the caller's
            // collection only show up in a new adapter.
            this.lstList = _list.ToList();
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            // The id is simply the position, so it follows the row's place and not the customer;
            // it changes when the list order changes.
            return position;
        }

        public override CustomerItems this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            var item = this[position];

            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.ctrl_CustomerItem, parent, false);

            TextView lblName = view.FindViewById<TextView>(Resource.Id.lblName_CustomerItem);
            TextView lblPhone = view.FindViewById<TextView>(Resource.Id.lblPhone_CustomerItem);
            TextView lblAddress = view.FindViewById<TextView>(Resource.Id.lblAddress_CustomerItem);

            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblName, FontName = 1, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblPhone, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblAddress, FontName = 0, FontStyle = 0 });
            // Fonts are applied on every bind, so a recycled row gets them again along with its
            // new text.
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            // Name is first and last name joined by one space.
            lblName.Text = item.FName + " " + item.LName;
            // Mobile and phone are shown together; either may be empty.
            lblPhone.Text = string.IsNullOrEmpty(item.Phone) ? item.Mobile : item.Mobile + " - " + item.Phone;
            lblAddress.Text = item.Address;

            return view;
        }
    }
}
