using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using SelveTor.InvoiceOperationList;
using SelveTor.WebService;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Open invoices of a table for one action: number, customer and, for payment, the amount
    /// still to pay. In multi-select mode each row has a checkbox, and every change of the
    /// selection raises SelectionChanged.
    /// </summary>
    public class InvoiceOperationAdapter : BaseAdapter<CheckTableInvoiceAfterSelect>
    {
        Activity context;
        List<CheckTableInvoiceAfterSelect> lstList;
        bool IsMulti;
        InvoiceAction InvoiceActionType;
        /// <summary>
        /// Positions of the checked rows.
        /// </summary>
        HashSet<int> Selected = new HashSet<int>();

        public event Action SelectionChanged;

        public InvoiceOperationAdapter(Activity _context, List<CheckTableInvoiceAfterSelect> items, bool isMulti, InvoiceAction action)
        {
            this.context = _context;
            this.lstList = items;
            this.IsMulti = isMulti;
            this.InvoiceActionType = action;
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override CheckTableInvoiceAfterSelect this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            var item = this[position];
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.ctrl_InvoiceOperationItem, parent, false);

            CheckBox chSelect = view.FindViewById<CheckBox>(Resource.Id.chSelect_InvoiceOperation);
            TextView lblFactorNumber = view.FindViewById<TextView>(Resource.Id.lblFactorNumber_InvoiceOperation);
            TextView lblCustomerName = view.FindViewById<TextView>(Resource.Id.lblCustomerName_InvoiceOperation);
            TextView lblRemain = view.FindViewById<TextView>(Resource.Id.lblRemain_InvoiceOperation);

            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblFactorNumber, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblCustomerName, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblRemain, FontName = 0, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            lblFactorNumber.Text = item.FactorNumber;
            lblCustomerName.Text = item.CustomerFullName;
            lblRemain.Text = PublicFuncs.Money_separator(item.TotalToPayAmounts.ToString());
            lblRemain.Visibility = InvoiceActionType == InvoiceAction.PayFactor ? ViewStates.Visible : ViewStates.Gone;

            // The handler is detached while the recycled checkbox gets this row's position and
            // state, so setting them is not taken as a user change.
            chSelect.CheckedChange -= ChSelect_CheckedChange;
            chSelect.Visibility = IsMulti ? ViewStates.Visible : ViewStates.Gone;
            chSelect.Tag = position;
            chSelect.Checked = Selected.Contains(position);
            chSelect.CheckedChange += ChSelect_CheckedChange;

            return view;
        }

        private void ChSelect_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            int position = (int)((CheckBox)sender).Tag;
            if (e.IsChecked) Selected.Add(position);
            else Selected.Remove(position);
            SelectionChanged?.Invoke();
        }

        public void ToggleByPosition(int position)
        {
            if (!Selected.Remove(position))
                Selected.Add(position);
            NotifyDataSetChanged();
            SelectionChanged?.Invoke();
        }

        public void ToggleAll(bool isChecked)
        {
            Selected.Clear();
            if (isChecked)
                Selected.UnionWith(Enumerable.Range(0, lstList.Count));
            NotifyDataSetChanged();
            SelectionChanged?.Invoke();
        }

        /// <summary>
        /// FactorId of the checked rows, in list order.
        /// </summary>
        public IList<string> GetSelectedIds()
        {
            return Selected.OrderBy(x => x).Select(x => lstList[x].FactorId).ToList();
        }

        /// <summary>
        /// Sum of the amounts still to pay on the checked rows.
        /// </summary>
        public decimal GetSelectedRemainingSum()
        {
            return Selected.Sum(x => lstList[x].TotalToPayAmounts);
        }
    }
}
