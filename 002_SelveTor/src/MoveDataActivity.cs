/*
 * Shows one of two sets of menu rows, chosen by a launch mode passed as an int intent extra: the
 * OpenStroge, ProductsManagement and PriceChecker rows, or the Printer, FanAva and DeActive rows.
 * OnCreate inflates the layout, looks up the views and applies fonts. It wires the button handlers
 * only if CreateDB succeeds, and otherwise disables every button. It then builds the two view
 * groups and calls ApplyModeToUi, which OnNewIntent calls again when a new intent arrives. Each
 * click handler first checks a numeric access level through PublicFuncs.Check_UserAccessLevel and
 * returns early if that fails, then opens a dialog fragment or another activity.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.Saadad;
using RTBluetoothSDKBinding;
using System;
using System.Collections.Generic;

namespace SelveTor
{
    /// <summary>
    /// NoHistory = false keeps the activity on the back stack, so screens started from here return
    /// to it on Back; the orientation is locked to portrait.
    /// </summary>
    [Activity(MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MoveDataActivity: Activity
    {
        public ParsianSetting Setting;
        /// <summary>
        /// Key for the mode extra. The value is the SettingLaunchMode cast to int, written by Start
        /// and read back in OnCreate and OnNewIntent.
        /// </summary>
        public const string EXTRA_MODE = "EXTRA_HOME_MODE";

        /// <summary>
        /// Current mode. OnNewIntent uses it as the default, so an intent without the extra leaves
        /// the mode unchanged.
        /// </summary>
        private SettingLaunchMode _mode;
        /// <summary>
        /// Both groups are null until OnCreate fills them, so ApplyModeToUi must not run before
        /// that. line4 is looked up but belongs to neither group, so its visibility stays as the
        /// layout sets it.
        /// </summary>
        private IEnumerable<View> _operationGroup;
        private IEnumerable<View> _settingsGroup;

        LinearLayout layoutPrinter, layoutFanAva, layoutOpenStroge, layoutProductsManagement, layoutPriceChecker , layoutDeActive;
        LinearLayout line4, line5, line6, line6b, line7 , line8;
        TextView txtTitle;

        Button btnPriceChecker, btnProductsManagement, btnOpenStroge, btnFanAvaSettings, btnPrinterSettings , btnDeActive;

        public static int iTotalPay;

        /// <summary>
        /// Packs the mode into the intent as an int, the type that OnCreate and OnNewIntent read
        /// back with GetIntExtra.
        /// </summary>
        public static void Start(Context context, SettingLaunchMode mode)
        {
            var intent = new Intent(context, typeof(MoveDataActivity));
            intent.PutExtra(EXTRA_MODE, (int)mode);
            context.StartActivity(intent);
        }


        /// <summary>
        /// Hides both groups before showing one, so a view placed in both groups ends up visible.
        /// Every mode other than FromOperation selects the settings group. For example,
        /// FromOperation shows layoutOpenStroge, line6, line6b, layoutProductsManagement, line7 and
        /// layoutPriceChecker, and hides layoutPrinter, line5, layoutFanAva, line8 and
        /// layoutDeActive. The title text is switched to match.
        /// </summary>
        private void ApplyModeToUi(SettingLaunchMode mode)
        {
            var isOperation = mode == SettingLaunchMode.FromOperation;

            SetGroupVisibility(_operationGroup, false);
            SetGroupVisibility(_settingsGroup, false);

            var targetGroup = isOperation ? _operationGroup : _settingsGroup;
            SetGroupVisibility(targetGroup, true);

            txtTitle.Text = isOperation ? "بخش عملیات" : "بخش تنظیمات";
        }

        /// <summary>
        /// Null entries are skipped because FindViewById returns null for an id missing from the
        /// inflated layout. Gone, unlike Invisible, also frees the space the row took.
        /// </summary>
        private void SetGroupVisibility(IEnumerable<View> group, bool visible)
        {
            var newVisibility = visible ? ViewStates.Visible : ViewStates.Gone;
            foreach (var v in group)
                if (v != null)
                    v.Visibility = newVisibility;
        }


        /// <summary>
        /// Runs when an existing instance receives a new intent. The activity's Intent property is
        /// not replaced here, so the mode is read from the new intent directly and the rows are
        /// switched without recreating the views.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            _mode = (SettingLaunchMode)intent.GetIntExtra(EXTRA_MODE, (int)_mode);

            ApplyModeToUi(_mode);
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be set before any FindViewById call below, or every lookup returns
            // null.
            SetContentView(Resource.Layout.Stroge_MoveDataLayout);

            // Any exception during setup is sent to ErrorLog.SaveErrorLogOnServer. The steps after
            // the failing one are skipped, so the screen can be left with some handlers or groups
            // unset.
            try
            {
                // With no extra, the screen opens as from the operations menu.
                _mode = (SettingLaunchMode)Intent.GetIntExtra(EXTRA_MODE, (int)SettingLaunchMode.FromOperation);

                btnPrinterSettings = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnPrinter);
                btnFanAvaSettings = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnFanAva);
                btnOpenStroge = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnOpenStroge);
                btnProductsManagement = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnProductsManagement);
                btnPriceChecker = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnPriceChecker);
                txtTitle = FindViewById<TextView>(Resource.Id.Stroge_MoveData_txtBoardTitle);
                btnDeActive = FindViewById<Button>(Resource.Id.Stroge_MoveData_btnDeActive);

                line4 = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line4);
                line5 = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line5);
                line6 = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line6);
                line6b = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line66);
                line7 = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line7);
                line8 = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_line8);

                layoutPrinter = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutPrinter);
                layoutFanAva = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutFanAva);
                layoutOpenStroge = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutOpenStroge);
                layoutProductsManagement = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutProductsManagement);
                layoutPriceChecker = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutPriceChecker);
                layoutDeActive = FindViewById<LinearLayout>(Resource.Id.Stroge_MoveData_layoutDeActive);
                
                // Every button and the title get the same font settings through
                // PublicFuncs.SetFontsAndStyle.
                List<ControlsForFont> controlList = new List<ControlsForFont>();
                controlList.Add(new ControlsForFont { Control = btnPrinterSettings, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = btnFanAvaSettings, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = btnOpenStroge, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = btnProductsManagement, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = btnPriceChecker, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = txtTitle, FontName = 0, FontStyle = 1 });
                controlList.Add(new ControlsForFont { Control = btnDeActive, FontName = 0, FontStyle = 1 });
                PublicFuncs.SetFontsAndStyle(controlList);

                // CreateDB shows its own error toast on failure. In that case no handler is
                // attached and the buttons are disabled instead.
                if (CreateDB())
                {
                    btnPrinterSettings.Click += btnPrinterSettings_Click;
                    btnFanAvaSettings.Click += BtnFanAvaSettings_Click;
                    btnOpenStroge.Click += btnOpenStroge_Click;
                    btnProductsManagement.Click += BtnProductsManagement_Click;
                    btnPriceChecker.Click += BtnPriceChecker_Click;
                    btnDeActive.Click += BtnDeActive_Click;
                }
                else
                {
                    btnPrinterSettings.Enabled = false;
                    btnFanAvaSettings.Enabled = false;
                    btnOpenStroge.Enabled = false;
                    btnProductsManagement.Enabled = false;
                    btnPriceChecker.Enabled = false;
                    btnDeActive.Enabled = false;
                }

                // Row layouts and their separator lines are grouped so that one call can show or
                // hide a whole section.
                _operationGroup = new[]
                {
                layoutOpenStroge,line6, line6b,layoutProductsManagement,line7,layoutPriceChecker,
                };

                _settingsGroup = new[]
                {
                layoutPrinter, line5, layoutFanAva,line8,layoutDeActive,
                };
                ApplyModeToUi(_mode);


                // new Handler() binds to the looper of the current thread, here the UI thread, and
                // is passed to the saadad constructor. Both are kept in the fields declared at the
                // end of the class.
                handler = new Handler();
                saadad = new Saadad.saadad(handler);



            }
            catch (Exception exp)
            {
                ErrorLog.SaveErrorLogOnServer(exp.Message, "MoveDataActivity", this, exp);
            }
        }

        private void BtnSendAmountToPos_Click(object sender, EventArgs e)
        {
            // Gets the launch intent of another installed package and adds the amount and a target
            // activity name as string extras. It is started from the application context rather
            // than from this activity.
            Intent intent = Application.Context.PackageManager.GetLaunchIntentForPackage("com.tech.pay");
            intent.PutExtra("amount", "800000");
            intent.PutExtra("packageName", "com.example.intenttechpay.PaymentActivity");
            Application.Context.StartActivity(intent);
        }

        void BtnDeActive_Click(object sender, EventArgs e)
        {
            // Access level 46 guards deactivation; nothing happens if the check fails.
            if (!PublicFuncs.Check_UserAccessLevel(46, true))
                return;

            // Keys are the dialog button captions. The first runs DeActive and the second has no
            // handler.
            Dictionary<string, EventHandler<DialogClickEventArgs>> buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
            buttons.Add("بله", DeActive);
            buttons.Add("خیر", null);

            // Build.Model puts the device model into the confirmation text.
            string strMessage = "نام دستگاه: " + Build.Model + "\n\rکاربر گرامی آیا برای غیرفعال‌سازی نرم افزار مطمئن هستید؟";

            PublicFuncs.Builder(this, null, strMessage, PublicFuncs.BuilderDialogType.question, buttons, true, "غیرفعالسازی");
        }

        /// <summary>
        /// Calls the InActiveSystem web method synchronously with Params.PackNumber and
        /// Params.SystemCode, so the UI waits until it returns. A null or empty reply counts as
        /// success, and FinishAffinity then closes this activity together with the ones below it in
        /// the task. Any other reply is shown as error text. An exception's message is appended to
        /// a fixed failure text.
        /// </summary>
        private void DeActive(object sender, EventArgs e)
        {
            try
            {
                string errMsg = MyService.WebServiceInstance.InActiveSystem(Params.PackNumber, Params.SystemCode);
                if (string.IsNullOrEmpty(errMsg))
                {
                    var activity = this;
                    activity.FinishAffinity();
                }
                else
                    Toast.MakeText(ApplicationContext, errMsg, ToastLength.Long).Show();
            }
            catch (Exception exp1)
            {
                Toast.MakeText(Android.App.Application.Context, "غیر فعال‌سازی نرم افزار با خطا مواجه شد." + exp1.Message, ToastLength.Long).Show();
            }
        }

        void BtnPriceChecker_Click(object sender, EventArgs e)
        {
            // Access level 23. The price checker opens only on screens at least 600 dp in both
            // dimensions, and only after PublicFuncs.SetLogo succeeds; its error text comes back
            // through strErr.
            if (!PublicFuncs.Check_UserAccessLevel(23, true))
                return;
            
            if (IsTabletSize(this))
            {
                string strErr = "";
                if (PublicFuncs.SetLogo(ref strErr))
                {
                    Intent intent = new Intent(this, typeof(PriceCheck.SplashPriceChecker));
                    StartActivity(intent);
                }
                else
                {
                    Toast.MakeText(ApplicationContext, strErr, ToastLength.Long).Show();
                }

            }
            else
            {
                PublicFuncs.Builder(this, null, "کاربر محترم، دستگاه شما قادر به استفاده از این امکان از نرم افزار نمی باشد", PublicFuncs.BuilderDialogType.Warning);
            }
          
        }

        /// <summary>
        /// Converts pixels to dp by dividing by the density factor, then requires both sides to
        /// reach 600 dp. For example, 1200×1920 px at density 2.0 gives 600×960 dp, so the result
        /// is true. 1080×1920 px at density 2.625 gives about 411×731 dp, so the result is false.
        /// </summary>
        public static bool IsTabletSize(Activity activity)
        {

            DisplayMetrics displayMetrics = activity.Resources.DisplayMetrics;
            float widthDpi = displayMetrics.WidthPixels / displayMetrics.Density;
            float heightDpi = displayMetrics.HeightPixels / displayMetrics.Density;

            // Check if the screen size is tablet-sized (at least 600 dp)
            int minWidthDp = 600;
            int minHeightDp = 600;

            return widthDpi >= minWidthDp && heightDpi >= minHeightDp ;
        }

        void BtnProductsManagement_Click(object sender, EventArgs e)
        {
            // Access level 22. A UserId that is null, empty or "0" counts as no signed-in user, so
            // a UserLogin dialog opens instead of ProductsManagement.
            if (!PublicFuncs.Check_UserAccessLevel(22, true))
                return;
            if (string.IsNullOrEmpty(Params.UserId) || Params.UserId == "0")
            {
                Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                UserLogin userlogin = new UserLogin();
                userlogin.Show(ft, "dialog fragment");
            }
            else
            {
                Intent intent = new Intent(this, typeof(ProductsManagement));
                StartActivity(intent);
            }
        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }

        void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            // Access level 19. Printer setup needs Bluetooth. With no adapter, a toast reports it.
            // With Bluetooth off, the system enable prompt opens with request code 2. Only with
            // Bluetooth on does PrinterSettingModal open.
            if (!PublicFuncs.Check_UserAccessLevel(19, true))
                return;

            BluetoothAdapter btAdapter = BluetoothAdapter.DefaultAdapter;

            if (btAdapter == null)
            {
                // Device does not support Bluetooth
                Toast.MakeText(this, "Bluetooth is not available", ToastLength.Long).Show();
            }
            else if (!btAdapter.IsEnabled)
            {
                Intent enableBtIntent = new Intent(Android.Bluetooth.BluetoothAdapter.ActionRequestEnable);
                StartActivityForResult(enableBtIntent, 2);
            }
            else
            {
                Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                PrinterSettingModal calculationModal = new PrinterSettingModal();
                calculationModal.Show(ft, "dialog fragment");
            }
        }

        void BtnFanAvaSettings_Click(object sender, EventArgs e)
        {
            // Access level 20; the FanAva settings dialog then opens with no further check.
            if (!PublicFuncs.Check_UserAccessLevel(20, true))
                return;

            Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
            FanAvaSettingModal calculationModal = new FanAvaSettingModal();
            calculationModal.Show(ft, "dialog fragment");
        }

        void btnOpenStroge_Click(object sender, EventArgs e)
        {
            // Access level 21.
            if (!PublicFuncs.Check_UserAccessLevel(21, true))
                return;

            Create_StoreHandling_Table();
        }

        /// <summary>
        /// Returns whether DbInstance.CreateDB succeeded. On failure it shows the error text that
        /// call filled in as a toast.
        /// </summary>
        bool CreateDB()
        {
            string strErr = "";
            
            if (!DBExecuteCommand.DbInstance.CreateDB(ref strErr))
            {
                Toast.MakeText(ApplicationContext, strErr, ToastLength.Long).Show();
                return false;
            }
            return true;
        }

        void Create_StoreHandling_Table()
        {

            string strErr = "";

            // Params.TableClicked is a shared flag that stops a second call, for example a double
            // tap opening two screens. This method only sets it, so later calls return at once
            // while it remains true.
            if ( Params.TableClicked) return;
            Params.TableClicked = true;

            // With no store handling row yet (a null or empty table), the UserWarehouse dialog
            // opens; otherwise StrogeActivity starts. strErr is filled but not shown on this path.
            System.Data.DataTable dt = DBExecuteCommand.DbInstance.Get_StoreHandelingInfo(ref strErr);
            if(dt == null ||  dt.Rows.Count == 0)
            {
                Android.App.FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                UserWarehouse customerInfoModal = new UserWarehouse();
                customerInfoModal.Show(ft, "dialog fragment");
            }
            else
            {
                Intent intent = new Intent(this.ApplicationContext, typeof(StrogeActivity));
                StartActivity(intent);
            }
            
        }

        /// <summary>
        /// Assigned in OnCreate; this handler is the one given to the saadad instance.
        /// </summary>
        private Handler handler = null;
        private saadad saadad = null;

        private void SendSMS()
        {

           
        }
    }
}
