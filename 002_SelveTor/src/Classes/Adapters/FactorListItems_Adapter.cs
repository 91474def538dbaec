/*
 * Binds factor rows to an Android list, with a selection checkbox on each row. GetView inflates or
 * reuses a row, fills its text views, hides or shows columns according to a
 * FactorListColumnsVisibility object, and colours the row from its remaining balance and table
 * status. The checkbox selection is kept outside the adapter, in the shared
 * Params.FactorId_SelectedToAddTable collection of factor Id strings. GetView reads that
 * collection to restore each box, so the selection survives scrolling and row reuse.
 * ChSelectFactor_CheckedChange writes to it, and finds the row through the position that GetView
 * stores in the checkbox Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveTor.WebService;
using Android.Widget;
using Android.App;
using Android.Views;
using SelveTor.Classes.ColumnsVisibilityModel;


namespace SelveTor.Classes.Adapters
{
    class FactorListItems_Adapter : BaseAdapter<AndroidFactorList>
    {
        Activity context;
        /// <summary>
        /// Snapshot of the rows taken at construction; both GetView and the checkbox handler index
        /// into it by position.
        /// </summary>
        List<AndroidFactorList> lstList;
        bool FactorVisibel = false;
        private FactorListColumnsVisibility _visibility;

        public FactorListItems_Adapter(Activity _context, IEnumerable<AndroidFactorList> _list, bool Visibel , FactorListColumnsVisibility visibility)
        {
            this.context = _context;
            this.lstList = _list.ToList();
            FactorVisibel = Visibel;
            // With no visibility object a default is created, whose flags are all true, so every
            // column is shown.
            _visibility = visibility ?? new FactorListColumnsVisibility();
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override AndroidFactorList this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            AndroidFactorList item = this[position];
            View view;
            if (convertView == null)
            {
                // Only a new row is inflated; a recycled row keeps its old text, visibility and
                // colours until each is overwritten below.
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.fragment_factor_list_item, parent, false);
            }
            else
            {
                view = convertView;
            }

            //-----Declare view Layout  Controls   /Assign to Layout

            Android.Widget.TextView Txt1, tv_FactorNumber, tv_CustomerName, tvFinalAmount , tvDatetime, tv_TotalPrice , tv_DiscountAmount, tv_TaxAmount, tv_UserNAme , tv_RemainAccount;
            Android.Widget.CheckBox checkBox;
            Android.Views.View TableStatusView;
            tv_FactorNumber = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_FactorNumber);
            Txt1 = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_FactorType);
            tv_CustomerName = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_customerName);
            tvFinalAmount = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_finalPrice);
            TableStatusView = view.FindViewById<Android.Views.View>(Resource.Id.view_factorListItem_TableStatus);
            checkBox = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.chSelectFactor);
            tvDatetime = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_persianDatetime);
            tv_TotalPrice = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_totalPrice);
            tv_DiscountAmount = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_discountAmount);
            tv_TaxAmount = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_taxAmount);
            tv_UserNAme = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_userName);
            tv_RemainAccount = view.FindViewById<Android.Widget.TextView>(Resource.Id.txt_factorListItem_remain);

            // The handler is detached before Checked is set. Otherwise restoring the state of a
            // recycled row would fire the handler and add or remove an Id the user never touched.
            // Removing before adding also keeps one subscription per checkbox, however often the
            // view is reused.
            checkBox.CheckedChange -= ChSelectFactor_CheckedChange;
            // The position is boxed into Tag and unboxed by the handler to find this row's item in
            // lstList.
            checkBox.Tag = position;
            // A box is ticked only if the shared collection exists and holds this row's Id as a
            // string; a null collection shows every box unticked.
            checkBox.Checked = Params.FactorId_SelectedToAddTable != null && Params.FactorId_SelectedToAddTable.Contains(item.Id.ToString());
            checkBox.CheckedChange += ChSelectFactor_CheckedChange;



            if (FactorVisibel == true)
                Txt1.Visibility = Android.Views.ViewStates.Visible;
            else
                Txt1.Visibility = Android.Views.ViewStates.Gone;

            //---Assign item data to view Layout 
            Txt1.Text = item.FactorTypeText;
            tv_FactorNumber.Text = item.FactorNumber;
            tv_CustomerName.Text = item.CustomerFullName;
            // Amounts go to Money_separator as strings: FinalAmount and RemainAccount directly,
            // the other three through ToString.
            tvFinalAmount.Text = PublicFuncs.Money_separator(item.FinalAmount);
            tvDatetime.Text = item.PersianDateTime;
            tv_TotalPrice.Text = PublicFuncs.Money_separator(item.TotalAmount.ToString());
            tv_DiscountAmount.Text = PublicFuncs.Money_separator(item.DiscountAmount.ToString());
            tv_TaxAmount.Text = PublicFuncs.Money_separator(item.TaxAmount.ToString());
            tv_UserNAme.Text = item.UserName;
            tv_RemainAccount.Text = PublicFuncs.Money_separator(item.RemainAccount);

            

            //-----Show Or Hide
            tv_FactorNumber.Visibility = _visibility.ShowFactorNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_CustomerName.Visibility = _visibility.ShowCustomerName ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tvFinalAmount.Visibility = _visibility.ShowFinalAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            Txt1.Visibility = _visibility.ShowTableNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

            tvDatetime.Visibility = _visibility.ShowPersianDateTime ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_TotalPrice.Visibility = _visibility.ShowTotalPrice ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_DiscountAmount.Visibility = _visibility.ShowDiscountAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_TaxAmount.Visibility = _visibility.ShowTaxAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_UserNAme.Visibility = _visibility.ShowUserName ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

            // The checkbox follows the ShowFactorNumber flag, so hiding the factor number also
            // hides selection.
            checkBox.Visibility = _visibility.ShowFactorNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            tv_RemainAccount.Visibility = _visibility.ShowRemaining ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;




            // The balance is compared as the exact string "0". Any other text, such as "0.00" or
            // an empty string, takes the white branch.
            if (item.RemainAccount == "0")
            {
                // Every view gets a background in both branches, so a recycled row does not keep
                // the previous row's green or white.
                Txt1.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_FactorNumber.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_CustomerName.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tvFinalAmount.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                TableStatusView.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                checkBox.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_RemainAccount.SetBackgroundColor(Android.Graphics.Color.LightGreen);

                tv_TotalPrice.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_DiscountAmount.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_TaxAmount.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tv_UserNAme.SetBackgroundColor(Android.Graphics.Color.LightGreen);
                tvDatetime.SetBackgroundColor(Android.Graphics.Color.LightGreen);
            }
            else
            {
                Txt1.SetBackgroundColor(Android.Graphics.Color.White);
                tv_FactorNumber.SetBackgroundColor(Android.Graphics.Color.White);
                tv_CustomerName.SetBackgroundColor(Android.Graphics.Color.White);
                tvFinalAmount.SetBackgroundColor(Android.Graphics.Color.White);
                TableStatusView.SetBackgroundColor(Android.Graphics.Color.White);
                checkBox.SetBackgroundColor(Android.Graphics.Color.White);
                tv_RemainAccount.SetBackgroundColor(Android.Graphics.Color.White);

                tv_TotalPrice.SetBackgroundColor(Android.Graphics.Color.White);
                tv_DiscountAmount.SetBackgroundColor(Android.Graphics.Color.White);
                tv_TaxAmount.SetBackgroundColor(Android.Graphics.Color.White);
                tv_UserNAme.SetBackgroundColor(Android.Graphics.Color.White);
                tvDatetime.SetBackgroundColor(Android.Graphics.Color.White);
            }
            // This runs after the balance colouring, so a TableStatus of 1 turns the status strip
            // red even on a fully paid row.
            if (item.TableStatus == 1)
                TableStatusView.SetBackgroundColor(Android.Graphics.Color.Red);
            
            return view;


        }
        /// <summary>
        /// Keeps the shared selection in step with a checkbox the user toggles; GetView suppresses
        /// calls caused by restoring state.
        /// </summary>
        private void ChSelectFactor_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var btn = (CheckBox)sender;
            int pos = (int)btn.Tag;
            AndroidFactorList item = lstList[pos];
            // On check, the row's Id string is added to the shared collection; nothing here guards
            // against adding the same Id twice.
            if (e.IsChecked)
            {
                Params.FactorId_SelectedToAddTable.Add(item.Id.ToString());
            }
            else
            {
                // On uncheck, the Id is removed if present; if it is absent or the collection is
                // null, the shared collection is set to null, which GetView then shows as every
                // box unticked.
                if (Params.FactorId_SelectedToAddTable != null && Params.FactorId_SelectedToAddTable.Contains(item.Id.ToString()))
                    Params.FactorId_SelectedToAddTable.Remove(item.Id.ToString());
                else
                    Params.FactorId_SelectedToAddTable = null;
            }
        }
    }
}
