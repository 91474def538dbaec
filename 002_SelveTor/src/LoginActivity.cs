/*
 * Runs the login screen: a digit keypad builds a password, a spinner lists users fetched from the
 * web service, and the OK button logs the chosen user in and opens HomeActivity. OnCreate may
 * first open the settings or serial dialogs, then reads printer settings from the local database
 * and, when the printer is enabled, connects to it over Bluetooth. Printer events come back
 * through handleMessage and are shown as toasts. Users and the spinner are filled together by
 * FillUsers, and btnok_Click relies on their positions matching.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.Home;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace SelveTor
{
    [Activity(Label = "SelveTor", MainLauncher = false, NoHistory = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : Activity
    {
        /// <summary>
        /// Values of Message.What sent by the printer driver to handleMessage; each matches one
        /// case there.
        /// </summary>
        private const int MESSAGE_STATE_CHANGE = 1;
        private const int MESSAGE_DEVICE_STATUS = 2;
        private const int MESSAGE_DEVICE_NAME = 4;
        private const int MESSAGE_TOAST = 5;

        /// <summary>
        /// Set only when Check_Bluetooth gets as far as looking up the device adapter.
        /// </summary>
        private BluetoothAdapter mBluetoothAdapter = null;
        /// <summary>
        /// Printer connection created by Check_Bluetooth; stays null when printing is off or
        /// Bluetooth is unavailable, which OnResume checks.
        /// </summary>
        private Com.RT_Printer.BluetoothPrinter.BLUETOOTH.BluetoothPrintDriver mChatService = null;
        Button btn1 = null;
        TextView txtPassword;
        Spinner Spinner_Users;
        /// <summary>
        /// Filled by FillUsers in the same order as the spinner entries, so a spinner position
        /// indexes this array directly.
        /// </summary>
        SelveTor.WebService.AndroidOrderUsers[] Users = null;
        /// <summary>
        /// Wires the keypad, OK, clear and version views, then runs the startup steps: optional
        /// settings dialog, optional serial dialog, Check_Bluetooth,
        /// PublicFuncs.Read_FanAvaSettings and FillUsers. Exceptions are sent to the server error
        /// log.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LoginActivity);
            try
            {
                // The font is loaded from the app's assets and applied in bold to the header and
                // password field only.
                var typefaceF = Android.Graphics.Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/Dana-FaNum-Light.ttf");
                TextView tv = FindViewById<TextView>(Resource.Id.HeaderText);
                TextView Tv_Version = FindViewById<TextView>(Resource.Id.Tv_Version);
                Tv_Version.Text = "نسخه برنامه: " + Params.AppVersion;
                txtPassword = FindViewById<TextView>(Resource.Id.txtPassword);
                txtPassword.Text = "";
                Spinner_Users = FindViewById<Spinner>(Resource.Id.Sp_Users);

                btn1 = FindViewById<Button>(Resource.Id.btns1);
                Button btn2 = FindViewById<Button>(Resource.Id.btns2);
                Button btn3 = FindViewById<Button>(Resource.Id.btns3);
                Button btn4 = FindViewById<Button>(Resource.Id.btns4);
                Button btn5 = FindViewById<Button>(Resource.Id.btns5);
                Button btn6 = FindViewById<Button>(Resource.Id.btns6);
                Button btn7 = FindViewById<Button>(Resource.Id.btns7);
                Button btn8 = FindViewById<Button>(Resource.Id.btns8);
                Button btn9 = FindViewById<Button>(Resource.Id.btns9);
                Button btn0 = FindViewById<Button>(Resource.Id.btns0);
                // All ten digit buttons share one handler, which appends the button's own text to
                // the password.
                btn1.Click += btns_Click;
                btn2.Click += btns_Click;
                btn3.Click += btns_Click;
                btn4.Click += btns_Click;
                btn5.Click += btns_Click;
                btn6.Click += btns_Click;
                btn7.Click += btns_Click;
                btn8.Click += btns_Click;
                btn9.Click += btns_Click;
                btn0.Click += btns_Click;
                Spinner_Users.ItemSelected += Sp_Users_ItemSelected;

                ImageButton btnok = FindViewById<ImageButton>(Resource.Id.btnok);
                ImageButton btnback = FindViewById<ImageButton>(Resource.Id.btnback);
                btnok.Click += btnok_Click;
                btnback.Click += btnback_Click;
                tv.SetTypeface(typefaceF, Android.Graphics.TypefaceStyle.Bold);
                txtPassword.SetTypeface(typefaceF, Android.Graphics.TypefaceStyle.Bold);

                Tv_Version.Click += TV_Version_Click;

                // FillUsers returns early while Show_Setting_Modal is true, so users are loaded
                // again from Setting_DialogDismissed once this dialog closes.
                if (Params.Show_Setting_Modal)
                {
                    Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                    SettingModal customerInfoModal = new SettingModal();
                    customerInfoModal.Show(ft, "dialog fragment");
                    customerInfoModal.DialogDismissed += Setting_DialogDismissed;
                }

                if (Params.Show_Serial_Modal)
                {
                    Android.App.FragmentTransaction tran1 = this.FragmentManager.BeginTransaction();
                    SerialModal Serial = new SerialModal();
                    Serial.Show(tran1, "dialog fragment");
                }

                // Runs before FillUsers, so the printer connection is attempted whether or not the
                // user list loads.
                Check_Bluetooth();
                PublicFuncs.Read_FanAvaSettings();
                FillUsers();
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "LoginActivity in OnCreate", this, ex);
            }
        }
        /// <summary>
        /// Reloads the user list after the settings dialog closes; it only fetches if
        /// Show_Setting_Modal is now false.
        /// </summary>
        private void Setting_DialogDismissed(object sender, EventArgs e)
        {
            FillUsers();
        }
        /// <summary>
        /// Restyles the closed spinner's shown item, its first child view, with white text and font
        /// index 0 each time a user is picked.
        /// </summary>
        private void Sp_Users_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((TextView)((ViewGroup)e.Parent).GetChildAt(0)).SetTextColor(Android.Graphics.Color.White);
            List<ControlsForFont> lstControlsForFont = new List<ControlsForFont>();
            lstControlsForFont.Add(new ControlsForFont { Control = (TextView)((ViewGroup)e.Parent).GetChildAt(0), FontName = 0, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lstControlsForFont);
        }
        private void TV_Version_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "نام دستگاه:" + Build.Model, ToastLength.Long).Show();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Restarts the printer driver on each resume when it exists and its State reads 0.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (mChatService != null)
            {
                if (mChatService.State == 0)
                    mChatService.Start();
            }
        }
        /// <summary>
        /// Ignores senders that are not Buttons; each digit press appends to the text, so pressing
        /// 1 then 2 gives "12".
        /// </summary>
        private void btns_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
            {
                txtPassword.Text += b.Text;
            }
        }
        /// <summary>
        /// Login runs in three stages: an activation check when Params.System_Active is false, a
        /// required password, and PublicFuncs.Login for the user chosen in the spinner. A failed
        /// login clears the password; success waits two seconds and then starts HomeActivity. As an
        /// async void handler it keeps all its work inside the outer try.
        /// </summary>
        [Obsolete]
        private async void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                #region Check_Need_Active
                if (Params.System_Active == false)
                {
                    string[] resultInfo = new string[4];
                    bool Res = false;
                    try
                    {
                        // resultInfo is filled by position: index 0 is the pack number, 1 the
                        // customer code, 2 the system code and 3 the database name, all stored in
                        // Params.
                        Res = MyService.WebServiceInstance.Check_Need_Active(AppIdProvider.GetOrCreateAppId(), ref resultInfo);
                        Params.PackNumber = resultInfo[0];
                        Params.CustomerCode = resultInfo[1];
                        Params.SystemCode = resultInfo[2];
                        Params.DBName = resultInfo[3];
                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(this, "بررسی سریال فعال‌سازی\r\n\r\n" + ex.Message, ToastLength.Long).Show();
                        MyService.WebServiceInstance.AndroidErrorLog("Check_Need_Active-btnok_Click", ex.Message, ex.StackTrace);
                        return;
                    }
                    // An inactive app opens the serial dialog and stops the login there.
                    if (Res == false)
                    {
                        Toast.MakeText(this, "ابتدا باید برنامه خود را فعال کنید.", ToastLength.Short).Show();
                        Android.App.FragmentTransaction tran1 = this.FragmentManager.BeginTransaction();
                        SerialModal Serial = new SerialModal();
                        Serial.Show(tran1, "dialog fragment");
                        return;
                    }
                }
                #endregion Check_Need_Active

                if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    Toast.MakeText(this, "رمز کاربری انتخاب شده را وارد نمایید.", ToastLength.Long).Show();
                }
                else
                {
                    // Valid only because FillUsers built the spinner from Users in the same order;
                    // the spinner position is the array index.
                    var UserIdSelceted = Users[Spinner_Users.SelectedItemPosition].Id;
                    if (PublicFuncs.Login(txtPassword.Text, this, UserIdSelceted) == false)
                    {
                        txtPassword.Text = "";
                        return;
                    }

                    // The two-second wait runs before HomeActivity starts, and the method returns
                    // to the UI loop while waiting.
                    await Task.Delay(2000);
                    Intent mainAct = new Intent(this.ApplicationContext, typeof(HomeActivity));
                    StartActivity(mainAct);
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Clears the whole password instead of removing one digit.
        /// </summary>
        private void btnback_Click(object sender, EventArgs e)
        {
            txtPassword.Text = "";
        }
        /// <summary>
        /// Reads printer settings from the local database into Params and connects to the printer
        /// only when the stored PrinterStatus is "0". A missing row, any other status or a read
        /// error leaves printing off; Bluetooth errors during connection are swallowed.
        /// </summary>
        private void Check_Bluetooth()
        {
            bool BondStatus = false; string baseErrorMessage = "";
            try
            {
                var Result = DBExecuteCommand.DbInstance.Get_PrinterSetting(ref baseErrorMessage);
                if (Result == null || Result.Rows.Count == 0)
                {
                    BondStatus = false;
                }
                else
                {
                    // "0" is the enabled value: it sets Params.PrinterStatus true, while any other
                    // value sets it false.
                    if (Result.Rows[0]["PrinterStatus"].ToString() != "0")
                    {
                        Params.PrinterStatus = false;
                        BondStatus = false;
                    }
                    else
                    {
                        Params.PrinterStatus = true;
                        BondStatus = true;
                    }
                    // A non-numeric PrintType throws into the catch below and disables the
                    // connection, though PrinterStatus has already been set by then.
                    Params.PrintType = Convert.ToInt32(Result.Rows[0]["PrintType"].ToString());
                    Params.PrinterAddress = Result.Rows[0]["PrinterAddress"].ToString();
                }
            }
            catch
            {
                BondStatus = false;
            }

            // Without a Bluetooth adapter, or with Bluetooth off, the method shows a toast and
            // returns without connecting; when off, it also asks the system to enable Bluetooth
            // with request code 2.
            if (BondStatus)
            {
                try
                {
                    mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                    if (mBluetoothAdapter == null)
                    {
                        Toast.MakeText(this, "دستگاه شما دارای بلوتوث نمی باشد.", ToastLength.Long).Show();
                        return;
                    }
                    if (!mBluetoothAdapter.IsEnabled)
                    {
                        Toast.MakeText(this, "لطفا بلوتوث دستگاه خود را روشن کنید.", ToastLength.Long).Show();
                        var Intent = new Intent(BluetoothAdapter.ActionRequestEnable);
                        StartActivityForResult(Intent, 2);
                        return;
                    }

                    // Driver messages are handed to handleMessage through this Handler, then the
                    // printer is reached by the address stored in Params.PrinterAddress.
                    mChatService = new Com.RT_Printer.BluetoothPrinter.BLUETOOTH.BluetoothPrintDriver(this, new Handler(handleMessage));
                    BluetoothDevice device = mBluetoothAdapter.GetRemoteDevice(Params.PrinterAddress);
                    mChatService.Connect(device);
                }
                catch { }
            }
        }
        /// <summary>
        /// Turns printer driver messages into toasts; MESSAGE_STATE_CHANGE is received but shows
        /// nothing.
        /// </summary>
        void handleMessage(Message msg)
        {
            switch (msg.What)
            {
                case MESSAGE_STATE_CHANGE:
                    break;
                case MESSAGE_DEVICE_STATUS:
                    String ShowMsg = null;
                    byte[] status = (byte[])msg.Obj;
                    // Byte 2 of the status array holds error flags: 0 means no error, otherwise
                    // each checked bit picks a message.
                    if (status[2] == 0x00)
                    {
                        ShowMsg = "NO ERROR!         ";
                    }
                    else
                    {
                        // Checks run in order and each overwrites the last, so with bits 0x04 and
                        // 0x40 both set only the overheat message is shown; a nonzero byte with
                        // none of the checked bits leaves ShowMsg null.
                        if ((status[2] & 0x02) == 0x02)
                            ShowMsg = "ERROR: No printer connected!";
                        if ((status[2] & 0x04) == 0x04)
                            ShowMsg = "ERROR: No paper!  ";
                        if ((status[2] & 0x08) == 0x08)
                            ShowMsg = "ERROR: Voltage is too low!  ";
                        if ((status[2] & 0x40) == 0x40)
                            ShowMsg = "ERROR: Printer Over Heat!  ";
                    }

                    // Bytes 0 and 1 form a big-endian value in tenths of a volt: 0 and 120 give
                    // 120 / 10.0 = 12.0 V.
                    float voltage = (float)((status[0] * 256 + status[1]) / 10.0);
                    Toast.MakeText(this, ShowMsg+" --- Battery voltage："+voltage.ToString()+" V", ToastLength.Short).Show();
                    break;

                case MESSAGE_DEVICE_NAME:
                    Toast.MakeText(this, "اتصال به چاپگر " + msg.Data.GetString("device_name")+" برقرار شد.", ToastLength.Short).Show();
                    break;

                // Two known driver messages are matched case-insensitively and replaced with
                // Persian text; other non-empty text is shown as received.
                case MESSAGE_TOAST:
                    string error = msg.Data.GetString("toast");
                    if (error.ToLower() == "device connection was lost")
                        error = "اتصال به چاپگر قطع شد.\r\nدر حال اتصال مجدد ...";
                    else if (error.ToLower() == "unable to connect device")
                        error = "اتصال به چاپگر برقرار نشد.\r\nلطفا مجددا نرم افزار را اجرا نمائید.";

                    if(!string.IsNullOrEmpty(error))
                        Toast.MakeText(this, error, ToastLength.Short).Show();
                    break;
            }
        }
        /// <summary>
        /// Fetches users from the web service and fills the spinner with their names in array
        /// order. An empty or failed result shows a toast and sends an entry to the web service
        /// error log.
        /// </summary>
        private void FillUsers()
        {
            try
            {
                // Skipped while the settings dialog is pending; Setting_DialogDismissed calls this
                // again.
                if(Params.Show_Setting_Modal) return;

                Users = MyService.WebServiceInstance.GetAndroidOrderUsers();
                if (Users == null || Users.Length == 0)
                {
                    Toast.MakeText(this, "خطا در خواندن اطلاعات کاربران.", ToastLength.Short).Show();
                    MyService.WebServiceInstance.AndroidErrorLog("FillUsers", "GetAndroidOrderUsers Is Null Or Empty", "");
                    return;
                }
                List<string> lstUsers = new List<string>();
                foreach (var item in Users)
                {
                    lstUsers.Add(item.Name);
                }
                // Names are bound in the same order as Users, which keeps btnok_Click's index
                // lookup correct.
                var adapter = new ArrayAdapter<string>(this, Resource.Layout.spinnerItem, lstUsers);
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                Spinner_Users.Adapter = adapter;
            }
            catch (Exception ex)
            {
                MyService.WebServiceInstance.AndroidErrorLog("FillUsers", ex.Message, ex.StackTrace);
                Toast.MakeText(this, "خطای پیش بینی نشده ای رخ داده است\r\n" + ex.Message, ToastLength.Short).Show();
                return;
            }
        }

    }
}
