/*
 * Collects a customer's mobile, name and address in a dialog and stores the chosen customer in the
 * shared Params fields for the invoice screen. OnCreateView fills the fields from Params, or from
 * phoneNumber when Params has no phone. Leaving the mobile field looks the number up on the web
 * service and, depending on how many matches come back, shows a message, fills the form, or opens
 * SelectCustomerModal. Save repeats that lookup, inserts or updates the customer when a name is
 * present, writes the result back to Params and to FactorInstance, then closes the dialog.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using SelveTor.Classes;


namespace SelveTor
{
    public class CustomerInfoModal : Android.App.DialogFragment
    {
        /// <summary>
        /// Assigned by the caller; nothing in this class reads it, since the code uses the
        /// fragment's own Activity property instead.
        /// </summary>
        public Activity _activity;
        public EditText txtMobile = null;
        public EditText txtName = null;
        public EditText txtAddress = null;
        public TextView lblTitleMessage = null;
        public TextView txtModalHeader = null;
        public Button btnSave = null;
        /// <summary>
        /// Customer and discount values are held as strings and start at "0" until they are loaded
        /// from Params or from a lookup result, then copied back to Params on save.
        /// </summary>
        public string CustomerNumber = "0";

        public string CustomderDiscountPrecent = "0";
        public string CustomerDiscountAmount = "0";
        public string remainGrants = "0";


        /// <summary>
        /// Must be set by whoever shows the dialog, because btnSave_Click writes the customer name
        /// into its txtCustomerName field.
        /// </summary>
        public FactorActivity FactorInstance = null;


        /// <summary>
        /// Optional number supplied before showing the dialog; it is used only when Params has no
        /// customer phone yet.
        /// </summary>
        public string phoneNumber = "";
        /// <summary>
        /// Holds the matched customer's mobile and phone joined as "mobile-phone", which
        /// Find_FullMobile splits apart again.
        /// </summary>
        public string SelectedCustomerPhone = "";

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container
            , Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.CustomerInfoModal, container, false);

            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancelForm);
            btnCancel.Click += btnCancel_Click;
            btnSave = view.FindViewById<Button>(Resource.Id.btnSaveForm);
            btnSave.Click += btnSave_Click;
            btnSave.Text = "";

            txtMobile = view.FindViewById<EditText>(Resource.Id.txtCustomerMobile);
            txtName = view.FindViewById<EditText>(Resource.Id.txtCustomerName);
            txtAddress = view.FindViewById<EditText>(Resource.Id.txtCustomerAddress);
            lblTitleMessage = view.FindViewById<TextView>(Resource.Id.lblCustomerHeader);
            txtModalHeader = view.FindViewById<TextView>(Resource.Id.txtModalHeader);

            // A phone already stored in Params takes priority over phoneNumber, and phoneNumber is
            // normalised with Fixed_Mobiles before it is shown.
            if (string.IsNullOrEmpty(Params.CustomerPhone) && !string.IsNullOrEmpty(phoneNumber))
            {
                txtMobile.Text = PublicFuncs.Fixed_Mobiles(phoneNumber);
            }
            else
            {
                txtMobile.Text = Params.CustomerPhone;
            }

            // The mobile field's Tag carries the customer id through the form, and btnSave_Click
            // sends it to InsUp_CustomerInfo.
            txtMobile.Tag = Params.CustomerId;
            txtName.Text = Params.CustomerName;
            txtAddress.Text = Params.CustomerAddress;

            CustomerNumber = Params.CustomerNumber;
            CustomerDiscountAmount = Params.CustomerDiscountAmount;
            CustomderDiscountPrecent = Params.CustomerDiscountPrecent;

            // Input fields and the title label use font 0, while both buttons and the header use
            // font 1.
            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            lstControls.Add(new ControlsForFont { Control = txtMobile, FontName = 0, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = txtName, FontName = 0, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = txtAddress, FontName = 0, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = lblTitleMessage, FontName = 0, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = btnSave, FontName = 1, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            lstControls.Add(new ControlsForFont { Control = txtModalHeader, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lstControls);

            btnSave.Enabled = true;
            btnSave.Text = "ثبت مشتری";

            // The focus handler is attached only after RequestFocus, so focusing the field here
            // does not start a lookup.
            txtMobile.RequestFocus();
            txtMobile.SelectAll();
            txtMobile.FocusChange += TxtMobile_FocusChange;
            ShowSoftKeyboard(Activity, view);
            return view;
        }

        /// <summary>
        /// Requests focus, then after a 300 ms delay asks the input method manager to show the
        /// keyboard for the view and to toggle soft input with the Forced flag.
        /// </summary>
        public void ShowSoftKeyboard(Activity activity, View view)
        {
            txtMobile.RequestFocus();
            txtMobile.SelectAll();
            view.RequestFocus();
            new Android.OS.Handler().PostDelayed(new Action(() =>
            {
                var inputMethodManager = activity.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;

                inputMethodManager.ShowSoftInput(view, Android.Views.InputMethods.ShowFlags.Forced);
                inputMethodManager.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
            }), 300);
        }


        /// <summary>
        /// Runs the lookup when the mobile field loses focus, or when it is called with null args,
        /// as btnSave_Click does. The text is converted to English digits and normalised, and an
        /// empty field stops the check without a message. A null result, no match, one match, or
        /// several matches each lead to a different branch below. Any exception is shown as a short
        /// toast.
        /// </summary>
        private void TxtMobile_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            try
            {
                if (e == null || !e.HasFocus)
                {
                    lblTitleMessage.Text = "";
                    lblTitleMessage.SetTextColor(Android.Graphics.Color.Black);
                    txtMobile.Text = PublicFuncs.MakeEnglishNumbers(txtMobile.Text);
                    txtMobile.Text = PublicFuncs.Fixed_Mobiles(txtMobile.Text);
                    if (string.IsNullOrEmpty(txtMobile.Text)) return;

                    bool flag = PublicFuncs.chckPhoneNumber(txtMobile.Text);
                    if (!flag)
                    {
                        lblTitleMessage.Text = "شماره تلفن همراه نامعتبر است. لطفاً فرمت صحیح را وارد نمایید.";
                        lblTitleMessage.SetTextColor(Android.Graphics.Color.Red);
                        return;
                    }
                    WebService.CustomerSimalarItems[] customerSimalarItems = MyService.WebServiceInstance.Pr_Select_Customers_ByPhones(txtMobile.Text);
                    if (customerSimalarItems == null)
                    {
                        lblTitleMessage.Text = "بررسی شماره همراه وارد شده با خطا مواجه شد.";
                        lblTitleMessage.SetTextColor(Android.Graphics.Color.Red);
                    }
                    else if (customerSimalarItems.Length == 0)
                    {
                        lblTitleMessage.Text = "شماره همراه وارد شده وجود ندارد!";
                        // With no match, the Tag is set to "1000" in place of a customer id, and
                        // that value goes to InsUp_CustomerInfo on save.
                        txtMobile.Tag = "1000";
                        txtName.SelectAll();
                    }
                    else if (customerSimalarItems.Length == 1)
                    {
                        txtMobile.Tag = customerSimalarItems[0].t_customerID;
                        txtName.Text = customerSimalarItems[0].t_name + " " + customerSimalarItems[0].t_surname;
                        txtAddress.Text = customerSimalarItems[0].t_country;

                        // Only this single-match branch reads these values and remainGrants from
                        // the result. The other branches leave whatever values were loaded before.
                        CustomerNumber = customerSimalarItems[0].CustomerNumber;
                        CustomderDiscountPrecent = customerSimalarItems[0].DiscountPrecent;
                        CustomerDiscountAmount = customerSimalarItems[0].DiscountAmount;
                        remainGrants = customerSimalarItems[0].RemainGrants;
                        SelectedCustomerPhone = customerSimalarItems[0].t_mobile + "-" + customerSimalarItems[0].t_phone;
                        Find_FullMobile();

                        txtName.SelectAll();
                    }
                    else
                    {
                        // With several matches the user picks one in SelectCustomerModal. It
                        // receives this form as ParentFormInstance so the selection can be written
                        // back.
                        FragmentTransaction transaction = FragmentManager.BeginTransaction();
                        SelectCustomerModal d = new SelectCustomerModal();
                        d.CustomerList = customerSimalarItems;
                        d.Show(transaction, "dialog fragment");
                        d.ParentFormInstance = this;
                    }
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity.ApplicationContext, ex.Message, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Splits SelectedCustomerPhone on "-" and, for each non-empty part that contains the
        /// current mobile text, puts the normalised part in the field. Parts are checked in order,
        /// so when both the mobile and the phone part match, the phone part wins. Any exception is
        /// ignored and the field keeps its text.
        /// </summary>
        public void Find_FullMobile()
        {
            try
            {
                string SortedMobile = txtMobile.Text;
                string[] SelectedNumbers = SelectedCustomerPhone.Split(new[] { "-" }, StringSplitOptions.None);
                foreach (string number in SelectedNumbers)
                {
                    if (!string.IsNullOrEmpty(number) && number.Contains(SortedMobile)) txtMobile.Text = PublicFuncs.Fixed_Mobiles(number);
                }
            }
            catch { }
        }



        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // The no-title feature must be requested before base.OnActivityCreated, which sets the
            // dialog's content, because a window feature cannot be requested once content exists.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }


        /// <summary>
        /// Checks run in a fixed order: mobile and name both empty, then mobile empty, then an
        /// invalid format. Each failure shows a toast and keeps the dialog open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            txtName.Text = txtName.Text.Trim();
            if (string.IsNullOrEmpty(txtMobile.Text) && string.IsNullOrEmpty(txtName.Text))
            {
                Toast.MakeText(Activity.ApplicationContext, "لطفا شماره همراه و یا، نام مشتری را وارد نمایید.", ToastLength.Short).Show();
                return;
            }
            if (string.IsNullOrEmpty(txtMobile.Text))
            {
                Toast.MakeText(Activity.ApplicationContext, "لطفا شماره همراه مشتری را وارد نمایید.", ToastLength.Short).Show();
                return;
            }
            bool flag = PublicFuncs.chckPhoneNumber(txtMobile.Text);
            if (!flag)
            {
                Toast.MakeText(Activity.ApplicationContext, "شماره تلفن همراه نامعتبر است. لطفاً فرمت صحیح را وارد نمایید.", ToastLength.Short).Show();
                return;
            }

            // Passing null args makes the focus handler run its lookup now, so the Tag, name and
            // discount fields are current even if the field never lost focus.
            TxtMobile_FocusChange(txtMobile, null);

            // The web service is called only when both mobile and name are filled. Otherwise the
            // Tag left by the lookup is saved as the id.
            if (!string.IsNullOrEmpty(txtMobile.Text) && !string.IsNullOrEmpty(txtName.Text))
            {
                string SendCustomerID = "0";
                try
                {
                    SendCustomerID = MyService.WebServiceInstance.InsUp_CustomerInfo(txtMobile.Tag.ToString()
                        , txtName.Text, txtMobile.Text, txtAddress.Text);
                }
                catch (System.SystemException ex2)
                {
                    Toast.MakeText(Activity.ApplicationContext, "ثبت اطلاعات مشتری با خطا مواجه شد.\r\n" + ex2.Message, ToastLength.Short).Show();
                    txtName.SelectAll();
                    return;
                }
                // A returned id of "0", or one containing "-", is treated as an error code. The
                // toast shows it and the dialog stays open.
                if (SendCustomerID == "0" || SendCustomerID.Contains("-"))
                {
                    Toast.MakeText(Activity.ApplicationContext, "ثبت اطلاعات مشتری با خطا مواجه شد.\r\nکد خطا : " + SendCustomerID, ToastLength.Short).Show();
                    txtName.SelectAll();
                    return;
                }
                txtMobile.Tag = SendCustomerID;
            }

            Params.CustomerId = txtMobile.Tag.ToString();
            Params.CustomerNumber = CustomerNumber;
            Params.CustomerName = txtName.Text;
            Params.CustomerPhone = txtMobile.Text;
            Params.CustomerAddress = txtAddress.Text;
            Params.CustomerDiscountAmount = CustomerDiscountAmount;
            Params.CustomerDiscountPrecent = CustomderDiscountPrecent;
            // An empty remainGrants becomes 0. Any other value is parsed by ParseDecimalSafe with
            // 0 as the fallback.
            Params.RemainGrant = string.IsNullOrEmpty(remainGrants) ? 0 : SafeParser.ParseDecimalSafe(remainGrants, 0);

            FactorInstance.txtCustomerName.Text = txtName.Text;
            Dismiss();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
