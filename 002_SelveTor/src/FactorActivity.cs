/*
 * Runs the invoice screen: it lists the items held in Params.lstFactorItems, shows their total,
 * and lets the user find or pick a customer before going on to the bill. Params is the shared
 * state between this screen, its dialogs and the bill screen. OnCreate fills the views from
 * Params, BtnSearch_Click and the dialogs write the chosen customer back into Params, and
 * BtnShowBill_Click copies the typed name and comment into Params before starting BillActivity.
 * Calculate_Sum_Amounts rebinds the list and refreshes the total whenever it is called.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Database;
using SelveTor.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelveTor
{
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class FactorActivity : Activity
    {
        /// <summary>
        /// Result of DetectSearchType, which tells BtnSearch_Click whether to send the input to the
        /// web service as a mobile number or as a name.
        /// </summary>
        public enum SearchType
        {
            Name = 0,
            Mobile = 1
        }
        #region Vars
        /// <summary>
        /// Replaced with a new instance on each Calculate_Sum_Amounts call rather than updated in
        /// place.
        /// </summary>
        FactorItemAdapter adapter = null;
        Android.Widget.ListView lvList = null;
        /// <summary>
        /// Public, like txtCustomerName, so code holding this activity can reach the view;
        /// Calculate_Sum_Amounts writes the formatted total here.
        /// </summary>
        public Android.Widget.TextView txtTotalPrice;
        Android.Widget.TextView txtTitle, txtLabel;
        Android.Widget.EditText txtComment;
        /// <summary>
        /// Serves both as the search box and as the display of the selected customer, so its text
        /// can be a search term or "name family - phone".
        /// </summary>
        public Android.Widget.EditText txtCustomerName;
        #endregion
        #region Events

        /// <summary>
        /// Order matters here: the name box is first set from Params.CustomerName, then
        /// Select_Customer_Info may overwrite it, and only then does Calculate_Sum_Amounts set the
        /// real total over the "0" placeholder and rebind the list. Any exception is sent to the
        /// server error log instead of closing the screen.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FactorActivity);

            try
            {
                lvList = FindViewById<Android.Widget.ListView>(Resource.Id.lvList);
                txtTotalPrice = FindViewById<Android.Widget.TextView>(Resource.Id.txtTotalPrice);
                txtTitle = FindViewById<Android.Widget.TextView>(Resource.Id.txtTitle);
                txtLabel = FindViewById<Android.Widget.TextView>(Resource.Id.textView1);
                txtCustomerName = FindViewById<Android.Widget.EditText>(Resource.Id.txtCustomerName);
                txtComment = FindViewById<Android.Widget.EditText>(Resource.Id.txtComment);

                #region Fill Factor Items List
                // Binds the list once here; Calculate_Sum_Amounts, called a few lines below, binds
                // it again from the same Params list.
                adapter = new FactorItemAdapter(this, Params.lstFactorItems);
                lvList.Adapter = adapter;
                adapter.NotifyDataSetChanged();
                #endregion

                txtTotalPrice.Text = "0";

                // Restores what BtnShowBill_Click saved, so returning from the bill screen keeps
                // the typed name and comment.
                txtCustomerName.Text = Params.CustomerName;
                txtComment.Text = Params.FactorComment;

                Select_Customer_Info();
                Calculate_Sum_Amounts();

                Android.Widget.Button btnCustomer = FindViewById<Android.Widget.Button>(Resource.Id.button1);
                Android.Widget.Button btnShowFactorItems = FindViewById<Android.Widget.Button>(Resource.Id.button2);
                Android.Widget.Button btnSearch = FindViewById<Android.Widget.Button>(Resource.Id.button3);
                Android.Widget.Button BtnShowBill = FindViewById<Android.Widget.Button>(Resource.Id.BtnShowBill);
                btnCustomer.Click += BtnCustomer_Click;
                btnShowFactorItems.Click += btnShowFactorItems_Click;
                BtnShowBill.Click += BtnShowBill_Click;
                btnSearch.Click += BtnSearch_Click;

                // change font
                List<ControlsForFont> lstControlsForFont = new List<ControlsForFont>();
                // Each entry pairs a view with a font and style index; the whole list goes to
                // PublicFuncs.SetFontsAndStyle in one call.
                lstControlsForFont.Add(new ControlsForFont { Control = btnShowFactorItems, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = BtnShowBill, FontName = 1, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnCustomer, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtComment, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtCustomerName, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtTotalPrice, FontName = 1, FontStyle = 1 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtTitle, FontName = 1, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtLabel, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnSearch, FontName = 0, FontStyle = 0 });
                PublicFuncs.SetFontsAndStyle(lstControlsForFont);

                btnSearch.RequestFocus();
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "Error On FactorActivity", this, ex);
            }
        }
        /// <summary>
        /// Normalizes the typed text, validates it, and sends it to the web service as either a
        /// mobile number or a name, with the other argument left empty. Zero matches gives a toast,
        /// one match fills the customer fields in Params directly, and two or more open a
        /// PersonList dialog that receives this activity and the full result list.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Text is trimmed, converted by PublicFuncs.Convert_Text_ToArabic and has its
                // digits made English before any check, so the regex tests below see English
                // digits.
                string input = PublicFuncs.Convert_Text_ToArabic(txtCustomerName.Text.Trim());
                input = PublicFuncs.MakeEnglishNumbers(input);
                // For example "ab" is rejected with a toast asking for at least 3 characters, and
                // no request is made.
                if (input.Length < 3)
                {
                    Android.Widget.Toast.MakeText(this, "لطفاً برای جست‌وجو حداقل ۳ کاراکتر وارد نمایید.", Android.Widget.ToastLength.Long).Show();
                    return;
                }
                // Input made only of digits with an optional leading "+" must pass
                // PublicFuncs.chckPhoneNumber, so a digit string such as "12345" stops here
                // instead of being searched as a name.
                if (checkIsDigits(input))
                {
                    if (!PublicFuncs.chckPhoneNumber(input))
                    {
                        Android.Widget.Toast.MakeText(this, "شماره تلفن همراه نامعتبر است. لطفاً فرمت صحیح را وارد نمایید.", Android.Widget.ToastLength.Long).Show();
                        return;
                    }
                }
                string mblNo = "";
                string name = "";
                // Only the matching parameter is filled; for input "Ali" mblNo stays "" and name
                // is "Ali".
                if (DetectSearchType(input) == SearchType.Mobile)
                {
                    mblNo = PublicFuncs.Fixed_Mobiles(input);
                }
                else
                {
                    name = input;
                }
                // A null result is treated as a failed call, distinct from an empty array, which
                // means no person matched.
                var result = MyService.WebServiceInstance.SearchPersonByName(name, mblNo);
                if (result == null)
                {
                    Android.Widget.Toast.MakeText(this, "خطا در جستجوی مشتری .", Android.Widget.ToastLength.Long).Show();
                    return;
                }
                switch (result.Length)
                {
                    case 0:
                        Android.Widget.Toast.MakeText(this, "شخص جستجو شده پیدا نشد!", Android.Widget.ToastLength.Long).Show();
                        break;
                    case 1:
                        Params.CustomerId = result[0].CustomerId;
                        Params.CustomerNumber = result[0].CustomerNumber;
                        Params.CustomerName = result[0].Name;
                        Params.CustomerPhone = result[0].Mobile;
                        Params.CustomerAddress = result[0].Address;
                        Params.CustomerDiscountAmount = result[0].DiscountAmount;
                        Params.CustomerDiscountPrecent = result[0].DiscountPrecent;
                        // Negative remaining grant is stored as 0, so -500 becomes 0 while 300
                        // stays 300.
                        Params.RemainGrant = result[0].RemainGrant < 0 ? 0 : result[0].RemainGrant;
                        txtCustomerName.Text = result[0].Name + " " + result[0].Family + " - " + Params.CustomerPhone;

                        // The dialog's single button is mapped to a null handler, so pressing it
                        // only closes the dialog.
                        Dictionary<string, EventHandler<DialogClickEventArgs>> BtnsListItems = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
                        BtnsListItems.Add("متوجه شدم!", null);
                        PublicFuncs.Builder(this, null, "اطلاعات شخص با موفقیت دریافت شد.", PublicFuncs.BuilderDialogType.Succsess,
                            BtnsListItems, false, "");
                        break;
                    default:
                        // Customer selection is left to the PersonList dialog, which is given this
                        // activity through its FactorActivity field.
                        Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                        PersonList customerInfoModal = new PersonList();
                        customerInfoModal.FactorActivity = this;
                        customerInfoModal.lstPerson = result.ToList();
                        customerInfoModal.Show(ft, "dialog fragment");
                        break;
                }
            }
            catch (Exception ex)
            {
                MyService.WebServiceInstance.AndroidErrorLog("BtnSearch_Click", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// True for an optional "+" followed by one or more digits: "+989..." and "0912" match, "09
        /// 12" and "" do not.
        /// </summary>
        public bool checkIsDigits(string input)
        {
            if (Regex.IsMatch(input, @"^(\+)?\d+$"))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns Mobile only for the four phone shapes below, otherwise Name. For example "09"
        /// followed by nine digits (11 characters) matches the first pattern, and "98" followed by
        /// ten digits matches the third; a ten-digit string starting with 8 falls through to Name.
        /// </summary>
        public SearchType DetectSearchType(string input)
        {
            input = input.Trim();
            if (Regex.IsMatch(input, @"^09\d{9}$") ||     //  Native After Normalization
                Regex.IsMatch(input, @"^9\d{9}$") ||      //  Native After Normalization
                Regex.IsMatch(input, @"^98\d{10}$") ||    //  Native After Normalization
                Regex.IsMatch(input, @"^\+98\d{10}$"))                               //  International After Normalization
            {
                return SearchType.Mobile;
            }
            else
                return SearchType.Name;
        }
        /// <summary>
        /// Loads the default customer from the local database, but only for a new invoice (FactorId
        /// "0") still set to the default customer Id "1000". Errors are swallowed, leaving Params
        /// and the name box unchanged.
        /// </summary>
        private void Select_Customer_Info()
        {
            try
            {
                var errorMessage = "";
                if (Params.FactorId == "0" && Params.CustomerId == "1000")
                {
                    var dtResult = DBExecuteCommand.DbInstance.Get_Customer_Info(Params.CustomerId, ref errorMessage);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        Params.CustomerNumber = dtResult.Rows[0]["Number"].ToString();
                        Params.CustomerPhone = dtResult.Rows[0]["Mobile"].ToString();
                        Params.CustomerName = dtResult.Rows[0]["FName"].ToString() + " " + dtResult.Rows[0]["LName"].ToString();
                        Params.CustomerAddress = dtResult.Rows[0]["Address"].ToString();
                        Params.CustomerDiscountPrecent = dtResult.Rows[0]["DiscountPrecent"].ToString();
                        Params.CustomerDiscountAmount = dtResult.Rows[0]["DiscountAmount"].ToString();
                        txtCustomerName.Text = Params.CustomerName;
                        // The name is kept only in the text box; Params.CustomerName is cleared
                        // here and is later taken from the box by BtnShowBill_Click.
                        Params.CustomerName = "";
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the customer info dialog, passing this activity both as _activity and
        /// FactorInstance so the dialog can reach the screen.
        /// </summary>
        private void BtnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                CustomerInfoModal customerInfoModal = new CustomerInfoModal();
                // When the box holds only digits (optional leading "+"), they are converted to
                // English digits, passed through PublicFuncs.Fixed_Mobiles, written back to the
                // box and handed to the dialog as phoneNumber; any other text is not passed.
                if (Regex.IsMatch(txtCustomerName.Text.Trim(), @"^(\+)?\d+$"))
                {
                    txtCustomerName.Text = PublicFuncs.MakeEnglishNumbers(txtCustomerName.Text);
                    txtCustomerName.Text = PublicFuncs.Fixed_Mobiles(txtCustomerName.Text);
                    customerInfoModal.phoneNumber = txtCustomerName.Text.Trim();
                }
                customerInfoModal._activity = this;
                customerInfoModal.FactorInstance = this;
                customerInfoModal.Show(ft, "dialog fragment");
            }
            catch (Exception ex)
            {
                Android.Widget.Toast.MakeText(this, "Error in show customerInfo.\r\n" + ex.Message, Android.Widget.ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Shows the customer's previous purchase items in a Customer_Reprot_Modal, after ruling
        /// out cases with no real customer chosen.
        /// </summary>
        private void btnShowFactorItems_Click(object sender, EventArgs e)
        {
            try
            {
                // Customer Id "0" returns silently, while the default customer "1000" gets a toast
                // asking the user to choose a customer.
                if (Params.CustomerId == "0") return;

                if (Params.CustomerId == "1000")
                {
                    Android.Widget.Toast.MakeText(this, "لطفا مشتری را انتخاب نمایید.", Android.Widget.ToastLength.Long).Show();
                    return;
                }

                // Null means the call failed and an empty array means no purchase history; each
                // case gets its own toast.
                var results = MyService.WebServiceInstance.Select_Person_LastFactorItems(Params.CustomerId);
                if (results == null)
                {
                    Android.Widget.Toast.MakeText(this, "دریافت سوابق خرید مشتری با خطا مواجه شد.", Android.Widget.ToastLength.Long).Show();
                    return;
                }
                if (results.Length == 0)
                {
                    Android.Widget.Toast.MakeText(this, "سابقه خریدی برای این مشتری ثبت نشده است.", Android.Widget.ToastLength.Long).Show();
                    return;
                }
                else
                {
                    Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                    Customer_Reprot_Modal customer_Reprot_Modal = new Customer_Reprot_Modal();
                    customer_Reprot_Modal.lstReport = results;
                    customer_Reprot_Modal.Show(ft, "dialog fragment");
                }
            }
            catch (Exception ex)
            {
                Android.Widget.Toast.MakeText(this, "Error in show customer report.\r\n" + ex.Message, Android.Widget.ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Refuses to continue when the invoice has no items; otherwise saves the screen's inputs
        /// into Params, runs the tax and then the packaging cost calculations for this activity,
        /// and starts BillActivity.
        /// </summary>
        private void BtnShowBill_Click(object sender, EventArgs e)
        {
            try
            {
                if (Params.lstFactorItems == null || Params.lstFactorItems.Count == 0)
                {
                    Android.Widget.Toast.MakeText(this, "هیچ آیتمی به فاکتور اضافه نشده است.", Android.Widget.ToastLength.Long).Show();
                    return;
                }
                // Saving here lets BillActivity read the name and comment, and lets OnCreate
                // restore them if this screen is recreated.
                Params.CustomerName = txtCustomerName.Text;
                Params.FactorComment = txtComment.Text;
                // An empty name box is billed under a fixed cash-sale label.
                if (string.IsNullOrEmpty(Params.CustomerName))
                {
                    Params.CustomerName = "فروش نقدی";
                }

                // Calculate Tax Amount
                FactorsOperations.CalculateTaxAmountForCustomProduct(this);
                // Calculate Packaging Cost Amount
                FactorsOperations.CalculatePackagingCostAmount_ForCustomProduct(this);
                // Started with the application context rather than this activity as the intent's
                // context.
                Intent mainAct = new Intent(this.ApplicationContext, typeof(BillActivity));
                StartActivity(mainAct);

            }
            catch (Exception ex)
            {
                Android.Widget.Toast.MakeText(this, "Error in ShowBill.\r\n" + ex.Message, Android.Widget.ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Formats the invoice total with the N0 pattern, so 1234567 becomes "1,234,567" under a
        /// culture using commas as group separators, then rebinds the list to a fresh adapter over
        /// Params.lstFactorItems so changes in that list are displayed.
        /// </summary>
        public void Calculate_Sum_Amounts()
        {
            try
            {
                // The total comes from PublicFuncs.Get_Factor_Total_Amount, not from summing the
                // list here.
                txtTotalPrice.Text = string.Format("{0:N0}", PublicFuncs.Get_Factor_Total_Amount());

                #region Fill Factor Items List
                adapter = new FactorItemAdapter(this, Params.lstFactorItems);
                lvList.Adapter = adapter;
                adapter.NotifyDataSetChanged();
                #endregion
            }
            catch (Exception ex)
            {
                Android.Widget.Toast.MakeText(this, "Error in Calculate_Sum_Amounts.\r\n" + ex.Message, Android.Widget.ToastLength.Long).Show();
            }
        }

        #endregion
    }
}
