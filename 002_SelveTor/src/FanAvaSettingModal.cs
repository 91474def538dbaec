/*
 * Lets the user pick a device status and a print option, stores both as the single row of the
 * FanAvaSetting table, and for status position 2 also stores the device's accounts with their
 * percentage shares in NovinPosAccounts. OnCreateView finds the views, wires the handlers and
 * calls Select_FanAvaSettings to restore the saved row. The status spinner decides, through
 * ButtonType, whether the account button fetches accounts from an external app or opens another
 * app's settings screen. BtnGetAccountInfo_Click starts the external app, OnActivityResult fills
 * NovinPos_Accounts and the list, and btnOk_Click checks the shares, recreates both tables and
 * inserts the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Database;
using Newtonsoft.Json;

namespace SelveTor
{
    [System.ObsoleteAttribute]
    public class FanAvaSettingModal : DialogFragment
    {
        /// <summary>
        /// Decides what btnGetAccountInfo does. Status position 6 gives OpenPasargadSettins and any
        /// other position gives GetAccountInfo. Until a selection sets it, the enum default (value
        /// 0, GetAccountInfo) applies.
        /// </summary>
        private TypeAction ButtonType;

        private Spinner spDeviceStatus = null;
        private Spinner spDevicePrints = null;
        private Button btnOk = null;
        private Button btnCancel = null;
        private Button btnGetAccountInfo = null;
        private TextView txtModalHeader = null;
        private TextView txtTypeReciptType = null;
        private TextView txtDeviceType = null;
        private ListView lvList = null;

        /// <summary>
        /// Holds the accounts last returned by the external app and stays null until
        /// OnActivityResult deserializes a result. btnOk_Click checks shares and inserts accounts
        /// only when this holds a non-empty AdditionalData list.
        /// </summary>
        private PosNovin_AccountResultParams NovinPos_Accounts = null;
        /// <summary>
        /// Built over the same AdditionalData list that btnOk_Click later reads, so the shares are
        /// taken from those objects at save time.
        /// </summary>
        private NovinPosAccountAdapter adapter = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.FanAvaSettings, container, false);

            spDeviceStatus = view.FindViewById<Spinner>(Resource.Id.spDeviceStatus);
            spDevicePrints = view.FindViewById<Spinner>(Resource.Id.spDevicePrints);
            spDevicePrints.ItemSelected += SpDevicePrints_ItemSelected;
            spDeviceStatus.ItemSelected += SpDeviceStatus_ItemSelected;
            btnGetAccountInfo = view.FindViewById<Button>(Resource.Id.btnGetAccountInfo);
            lvList = view.FindViewById<ListView>(Resource.Id.lvList);

            txtModalHeader = view.FindViewById<TextView>(Resource.Id.txtModalHeader);
            txtTypeReciptType = view.FindViewById<TextView>(Resource.Id.txtTypeReciptType);
            txtDeviceType = view.FindViewById<TextView>(Resource.Id.txtDeviceType);


            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnGetAccountInfo.Click += BtnGetAccountInfo_Click;
            btnCancel.Click += btnCancel_Click;
            btnOk.Click += btnOk_Click;

            // Runs only after every view has been found, because it sets the spinner positions and
            // the account button's text.
            Select_FanAvaSettings();

            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            lstControls.Add(new ControlsForFont() { Control = btnGetAccountInfo, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = txtModalHeader, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = btnCancel, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = btnOk, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = txtTypeReciptType, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = txtDeviceType, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            PublicFuncs.SetFontsAndStyle(lstControls);

            return view;
        }

        /// <summary>
        /// Selects the branch taken in BtnGetAccountInfo_Click. Its two values map to status
        /// position 6 and to every other position.
        /// </summary>
        enum TypeAction
        {
            GetAccountInfo = 0,
            OpenPasargadSettins = 1
        }

        private void SpDevicePrints_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            // The spinner's first child is the view showing the current item. Its font is applied
            // again on each selection, so the shown item keeps the Dana font.
            lstControls.Add(new ControlsForFont() { Control = (TextView)((ViewGroup)e.Parent).GetChildAt(0), FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            PublicFuncs.SetFontsAndStyle(lstControls);

        }

        private void SpDeviceStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            lstControls.Add(new ControlsForFont() { Control = (TextView)((ViewGroup)e.Parent).GetChildAt(0), FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            PublicFuncs.SetFontsAndStyle(lstControls);

            // Uses the same position-6 rule as Select_FanAvaSettings, so the button label and
            // action match whether the status was picked by hand or restored from the table.
            if (e.Position == 6)
            {
                btnGetAccountInfo.Text = "تنظیمات پیکربندی پاسارگاد";
                ButtonType = TypeAction.OpenPasargadSettins;
            }
            else
            {
                btnGetAccountInfo.Text = "دریافت حساب های دستگاه";
                ButtonType = TypeAction.GetAccountInfo;
            }
        }

        [ObsoleteAttribute]
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // The title feature is requested before base.OnActivityCreated, which puts the view
            // into the dialog. Window features can only be requested before content is added.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. A null input returns null, and string concatenation then turns
        /// that null into an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both tables are dropped and created again on every save, so earlier settings and
            // accounts are wiped before the new ones are written. If either create fails, nothing
            // is saved.
            // Shares must add up to exactly 100; for example 33.33, 33.33 and 33.34 pass, while
            // three shares of 33 give 99 and are rejected. Empty shares count as 0 and are written
            // back as "0". They are checked before the tables are recreated, so a rejected save
            // keeps the earlier rows.
            if (spDeviceStatus.SelectedItemPosition == 2 && NovinPos_Accounts != null && NovinPos_Accounts.AdditionalData != null && NovinPos_Accounts.AdditionalData.Count > 0)
            {
                // The shares are summed as decimal, so two-place values add up exactly rather than
                // with floating-point drift.
                decimal totalPrecent = 0;
                foreach (var acc in NovinPos_Accounts.AdditionalData)
                {
                    if (string.IsNullOrEmpty(acc.Precent)) acc.Precent = "0";
                    totalPrecent += Convert.ToDecimal(acc.Precent);
                }
                if (totalPrecent != 100)
                {
                    Toast.MakeText(Activity.ApplicationContext, "مجموع درصد سهم ها باید برابر 100 باشد.",
                        ToastLength.Short).Show();
                    return;
                }
            }

            // The settings table is recreated before the accounts table. If the settings create
            // fails, the accounts table is left untouched.
            if (!Create_FanAvaSetting_Table()) return;
            if (!Create_NovinPosAccounts_Table()) return;

            string strErr = "";
            // Both spinner positions are stored as plain integers, and Select_FanAvaSettings feeds
            // them back to SetSelection.
            string strSql = "Insert Into FanAvaSetting Values(" + spDeviceStatus.SelectedItemPosition.ToString() + ", " +
                            spDevicePrints.SelectedItemPosition.ToString() + ")";

            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr))
            {
                Toast.MakeText(Activity.ApplicationContext, "ثبت تنظیمات با خطا مواجه شد.\r\nخطا : " + strErr,
                    ToastLength.Short).Show();
            }
            else
            {
                bool Err = false;
                // Accounts are written only for status position 2. For any other status the
                // just-recreated NovinPosAccounts table stays empty.
                if (spDeviceStatus.SelectedItemPosition == 2)
                {
                    if (NovinPos_Accounts != null && NovinPos_Accounts.AdditionalData != null && NovinPos_Accounts.AdditionalData.Count > 0)
                    {
                        foreach (var acc in NovinPos_Accounts.AdditionalData)
                        {
                            strSql = "Insert Into NovinPosAccounts Values";
                            strSql += "('" + EscapeSql(acc.Index) + "', ";
                            strSql += "'" + EscapeSql(acc.Caption) + "', ";
                            strSql += "'" + EscapeSql(acc.IBAN) + "', ";
                            strSql += "'" + EscapeSql(acc.BankName) + "', ";
                            strSql += "'" + EscapeSql(acc.AccountName) + "', ";
                            // The share is written unquoted, as a number, into the REAL column
                            // Precent.
                            strSql += acc.Precent + ")";

                            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr))
                            {
                                Toast.MakeText(Activity.ApplicationContext, "ثبت اطلاعات حساب " + acc.AccountName + " با خطا مواجه شد.\r\nخطا : " + strErr,
                                    ToastLength.Short).Show();
                                // A failed insert is recorded, but the loop carries on with the
                                // remaining accounts, so each failing account gets its own
                                // message.
                                Err = true;
                            }
                        }
                    }
                }

                // The settings row is already stored at this point, so Read_FanAvaSettings reloads
                // it whether or not an account insert failed. Only the dismissal depends on Err.
                if (!Err) this.Dismiss();
                PublicFuncs.Read_FanAvaSettings();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dismiss();
        }

        private void BtnGetAccountInfo_Click(object sender, EventArgs e)
        {
            // This branch only checks that an app can handle the settings intent action, then
            // starts it with no result expected.
            if (ButtonType == TypeAction.OpenPasargadSettins)
            {
                try
                {
                    //پاسارگاد
                    Intent intent = new Intent("com.fanap.androidpos.TpSettingsActivity");
                    // ResolveActivity returns null when no installed activity handles the action.
                    // In that case a message is shown instead of starting the intent.
                    var ResolvePackageName = intent.ResolveActivity(Dialog.Context.PackageManager);
                    if (ResolvePackageName == null)
                    {
                        Toast.MakeText(Android.App.Application.Context, "برنامه پوزبانک پاسارگاد روی دستگاه نصب نمی باشد.لطفا ابتدا نرم افزار  را نصب کنید.", ToastLength.Long).Show();
                        return;
                    }
                    // Any exception thrown while building or starting this intent is caught and
                    // dropped with no message.
                    StartActivity(intent);
                }
                catch { }
            }
            else
            {
                //پرداخت نوین
                if (spDeviceStatus.SelectedItemPosition != 2)
                {
                    Toast.MakeText(Android.App.Application.Context, "این امکان مخصوص دستگاه های پرداخت نوین می باشد.", ToastLength.Short).Show();
                }
                else
                {
                    // Builds the request as JSON with only a header and a transaction type. It is
                    // passed to the external app as the "Data" string extra.
                    PosNovin_AccountParams PNA = new PosNovin_AccountParams();
                    PNA.AndroidPosMessageHeader = "@@PNA@@";
                    PNA.TransactionType = "10";

                    var Result = Newtonsoft.Json.JsonConvert.SerializeObject(PNA);
                    Bundle extras = new Bundle();
                    extras.PutString("Data", Result.ToString());

                    Intent intent = new Intent("ir.co.pna.pos.view.cart.IAPCActivity");
                    intent.PutExtras(extras);
                    if (intent.ResolveActivity(Dialog.Context.PackageManager) == null)
                    {
                        Toast.MakeText(Android.App.Application.Context, "برنامه پرداخت نوین روی دستگاه نصب نمی باشد.", ToastLength.Long).Show();
                        return;
                    }
                    // The result comes back through OnActivityResult, which reads it without
                    // checking this request code.
                    StartActivityForResult(intent, 1002);
                }
            }
        }

        /// <summary>
        /// Accepts only an OK result that carries a "Result" extra. That extra is deserialized into
        /// NovinPos_Accounts. Every failure path fills strErr, and a single toast at the end
        /// reports it.
        /// </summary>
        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            string strErr = "";

            try
            {
                if (resultCode == Result.Ok && data != null && data.HasExtra("Result"))
                {
                    var ClientResult = data.GetStringExtra("Result");
                    NovinPos_Accounts = JsonConvert.DeserializeObject<PosNovin_AccountResultParams>(ClientResult);
                    // A result with no AdditionalData leaves the list unchanged and reports the
                    // returned Status text.
                    if (NovinPos_Accounts.AdditionalData != null)
                    {
                        //بررسی در دیتابس فعلی
                        string err = "";
                        // The saved accounts are read so that an account returned again keeps the
                        // share stored for it earlier.
                        DataTable DT = DBExecuteCommand.DbInstance.Get_NovinPosAccounts(ref err);
                        // Precent starts as 100 divided by the account count in integer
                        // arithmetic, for example 4 accounts give "25". It is replaced by a saved
                        // row's share when the account's Index matches Index1.
                        string Precent = (100 / NovinPos_Accounts.AdditionalData.Count).ToString();
                        for (int i = 0; i < NovinPos_Accounts.AdditionalData.Count; i++)
                        {
                            if (DT != null && DT.Rows.Count > 0)
                            {
                                // DataTable.Select filters the saved rows by Index1. The Index
                                // value is escaped because it sits inside a quoted filter literal.
                                var qq = (from DataRow qs in DT.Select("Index1='" + EscapeSql(NovinPos_Accounts.AdditionalData[i].Index) + "'") select qs).FirstOrDefault();
                                if (qq != null)
                                    Precent = qq["Precent"].ToString();
                            }
                            NovinPos_Accounts.AdditionalData[i].Precent = Precent;
                        }

                        // A new adapter is built on each result, replacing whatever list was shown
                        // before.
                        adapter = new NovinPosAccountAdapter(this.Activity, NovinPos_Accounts.AdditionalData);
                        lvList.Adapter = adapter;
                        adapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        strErr = "اطلاعات حساب در دستگاه وجود ندارد.\r\n" + NovinPos_Accounts.Status;
                    }
                }
                else strErr = "resultCode:" + resultCode;
            }
            catch (Exception ex)
            {
                strErr = "دریافت اطلاعات حساب های دستگاه با خطا مواجه شد.\r\n" + ex.Message;
            }

            if (!string.IsNullOrEmpty(strErr))
                Toast.MakeText(Android.App.Application.Context, strErr, ToastLength.Long).Show();
        }

        /// <summary>
        /// Empties the settings table by dropping it and creating it again. Any error from the drop
        /// is ignored, and strErr is reset so the message shows only the create error. The return
        /// value tells btnOk_Click whether it may go on.
        /// </summary>
        private bool Create_FanAvaSetting_Table()
        {
            string strErr = "";
            string strSql = "DROP TABLE IF EXISTS FanAvaSetting";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr);

            strErr = "";
            strSql = "CREATE TABLE FanAvaSetting (DeviceStatus INTEGER, DevicePrints INTEGER)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Activity.ApplicationContext, "ایجاد جدول تنظیمات کارتخوان فن آوا با خطا مواجه شد.r\n" + strErr,
                    ToastLength.Long).Show();
                return false;
            }
        }

        /// <summary>
        /// Recreates the accounts table the same way. Its Index1 column holds Add_Items.Index,
        /// which OnActivityResult uses to match saved shares.
        /// </summary>
        private bool Create_NovinPosAccounts_Table()
        {
            string strErr = "";
            string strSql = "DROP TABLE IF EXISTS NovinPosAccounts";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr);

            strErr = "";
            strSql = "CREATE TABLE NovinPosAccounts (Index1 TEXT, Caption TEXT, IBAN TEXT, BankName TEXT, AccountName TEXT, Precent REAL)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(strSql, ref strErr))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Activity.ApplicationContext, "ایجاد جدول اطلاعات حساب ها با خطا مواجه شد.r\n" + strErr,
                    ToastLength.Long).Show();
                return false;
            }
        }

        /// <summary>
        /// Restores the spinners from the first FanAvaSetting row. With no row, the defaults are
        /// kept: status position 0 and prints position 1.
        /// </summary>
        private void Select_FanAvaSettings()
        {
            string strErr = "";
            //حالت های پیش فرض
            spDeviceStatus.SetSelection(0);
            spDevicePrints.SetSelection(1);

            DataTable DT = DBExecuteCommand.DbInstance.Get_FanAvaSetting(ref strErr);
            if (DT != null && DT.Rows.Count > 0)
            {
                try
                {
                    // Stored values come back as text and are converted to int. An error thrown
                    // here or by the lines after it is handled by the catch below.
                    spDeviceStatus.SetSelection(Convert.ToInt32(DT.Rows[0]["DeviceStatus"].ToString()));
                    spDevicePrints.SetSelection(Convert.ToInt32(DT.Rows[0]["DevicePrints"].ToString()));

                    if (spDeviceStatus.SelectedItemPosition == 6)
                    {
                        btnGetAccountInfo.Text = "تنظیمات پیکربندی پاسارگاد";
                        ButtonType = TypeAction.OpenPasargadSettins;
                    }
                    else
                    {
                        btnGetAccountInfo.Text = "دریافت حساب های دستگاه";
                        ButtonType = TypeAction.GetAccountInfo;
                    }
                }
                catch (Exception ex)
                {
                    // On any failure while restoring, both spinners drop to position 0. The prints
                    // spinner therefore ends at 0 rather than the default of 1.
                    Toast.MakeText(Android.App.Application.Context, "خطا در اجرای Select_FanAvaSettings:\n" + ex.Message, ToastLength.Long).Show();
                    spDeviceStatus.SetSelection(0);
                    spDevicePrints.SetSelection(0);
                }
            }
        }
    }


    /// <summary>
    /// Request body serialized into the "Data" extra by BtnGetAccountInfo_Click.
    /// </summary>
    public class PosNovin_AccountParams
    {
        public string AndroidPosMessageHeader { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Response shape read from the "Result" extra. AdditionalData holds the accounts, and Status
    /// is shown when AdditionalData is missing.
    /// </summary>
    public class PosNovin_AccountResultParams
    {
        public string Status { get; set; }
        public string AndroidPosMessageHeader { get; set; }
        public List<Add_Items> AdditionalData { get; set; }
    }

    /// <summary>
    /// One account. Index is matched against the saved Index1 column, and Precent holds the share
    /// as text, which btnOk_Click sums and inserts as a number.
    /// </summary>
    public class Add_Items
    {
        public string Index { get; set; }
        public string Caption { get; set; }
        public string IBAN { get; set; }
        public string BankName { get; set; }
        public string AccountName { get; set; }
        public string Precent { get; set; }
    }

}
