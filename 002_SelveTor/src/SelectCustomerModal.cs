/*
 * Lists customers from CustomerList and copies the tapped one into the CustomerInfoModal held in
 * ParentFormInstance. The caller must set both public fields before the dialog is shown, because
 * OnCreateView calls FillGrid. FillGrid maps each CustomerSimalarItems into a CustomerItems for
 * the adapter. Tapping a row selects it and confirms at once, so there is no separate OK step.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using SelveTor.WebService;
using System;
using System.Collections.Generic;

namespace SelveTor
{
    [Obsolete]
    public class SelectCustomerModal : DialogFragment
    {
        /// <summary>
        /// Set by the caller before showing; the dialog writes the chosen customer's data into this
        /// form.
        /// </summary>
        public CustomerInfoModal ParentFormInstance = null;
        public CustomerSimalarItems[] CustomerList = null;

        CustomerItems SelectedCustomer = null;
        CustomerItemAdapter adapter;
        List<CustomerItems> lstCustomers = null;

        ListView lvList;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.Customers_SelectLayout, container, false);
            Button btnCancel = view.FindViewById<Button>(Resource.Id.modalCustomer_btnCancel);
            btnCancel.Click += btnCancel_Click;
            lvList = view.FindViewById<ListView>(Resource.Id.Customers_listView);
            lvList.ItemClick += lvList_ItemClick;
            FillGrid();
            return view;
        }

        void lvList_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // The tapped position indexes lstCustomers directly, since the adapter was built from
            // that same list in the same order.
            SelectedCustomer = lstCustomers[e.Position];
            btnOk_Click(null, null);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        void FillGrid()
        {
            try
            {
                // The selection is cleared on each fill. A null CustomerList shows an error toast
                // and leaves an empty list. strErr is never filled here, so the toast carries only
                // the fixed text.
                SelectedCustomer = null;
                string strErr = "";
                lstCustomers = new List<CustomerItems>();

                if (CustomerList == null)
                {
                    Toast.MakeText(Activity.ApplicationContext, "خواندن اطلاعات اشخاص با خطا مواجه شد.\r\n" + strErr, ToastLength.Long).Show();
                }
                else
                {
                    foreach (CustomerSimalarItems item in CustomerList)
                    {
                        CustomerItems myItem = new CustomerItems();
                        myItem.Id = item.t_customerID;
                        myItem.Number = item.CustomerNumber;
                        myItem.FName = item.t_name;
                        myItem.LName = item.t_surname;
                        // CompanyName is left empty and Address is taken from t_country.
                        myItem.CompanyName = "";
                        myItem.Address = item.t_country;
                        myItem.Phone = item.t_phone;
                        myItem.Mobile = item.t_mobile;
                        myItem.DiscountPrecent = item.DiscountPrecent;
                        myItem.DiscountAmount = item.DiscountAmount;
                        myItem.RemainGrants = item.RemainGrants;
                        lstCustomers.Add(myItem);
                    }
                }

                adapter = new CustomerItemAdapter(Activity, lstCustomers);
                lvList.Adapter = adapter;
                adapter.NotifyDataSetChanged();
            }
            catch (Exception exp)
            {
                Toast.MakeText(Activity.ApplicationContext, "Error in fill customers.\r\n" + exp.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Copies the selection into the parent form. The customer id goes into txtMobile.Tag, the
        /// name is first and last name joined by a space, and the phone field is mobile and phone
        /// joined by a dash, as in "A-B". Find_FullMobile runs after these fields are set; then the
        /// save button is enabled and the name text is selected. With nothing selected, a toast
        /// asks for a choice and the dialog stays open.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            if (SelectedCustomer != null)
            {
                ParentFormInstance.txtMobile.Tag = SelectedCustomer.Id;
                ParentFormInstance.txtName.Text = SelectedCustomer.FName + " " + SelectedCustomer.LName;
                ParentFormInstance.txtAddress.Text = SelectedCustomer.Address;
                ParentFormInstance.CustomerNumber = SelectedCustomer.Number;
                ParentFormInstance.CustomderDiscountPrecent = SelectedCustomer.DiscountPrecent;
                ParentFormInstance.CustomerDiscountAmount = SelectedCustomer.DiscountAmount;
                ParentFormInstance.SelectedCustomerPhone = SelectedCustomer.Mobile + "-" + SelectedCustomer.Phone;
                ParentFormInstance.Find_FullMobile();
                ParentFormInstance.btnSave.Enabled = true;
                ParentFormInstance.btnSave.Text = "ثبت مشتری";
                ParentFormInstance.remainGrants = SelectedCustomer.RemainGrants;
                ParentFormInstance.txtName.SelectAll();
                Dismiss();
            }
            else
            {
                Toast.MakeText(Activity.ApplicationContext, "ابتدا یکی از مشتریان را انتخاب کنید", ToastLength.Long).Show();
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
