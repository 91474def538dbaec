/*
 * Settles the unpaid balance of one invoice, or of several invoices whose IDs arrive joined with
 * '-', by recording cash, card-terminal, personal-account, deposit, customer-club and coupon
 * amounts. OnCreate reads the final and already-paid amounts from AmountParams and shows, hides or
 * locks each payment field by user access level. In multi-invoice mode the amount fields become
 * read-only and OnAmountChanged keeps just one method nonzero. btnSave_Click validates the totals,
 * builds the DP_DataPayments array, and either saves it at once through Save_Payments or hands the
 * card amount to the terminal chosen by Params.UsedAndroidPos_Type. Most terminal types reply
 * through OnActivityResult, which stamps device details with SetPosInfo and saves only on success,
 * and CloseActivity and OnDestroy reset the shared selection in Params.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Android.App.Fragment;
using Newtonsoft.Json;
using SelveTor.Classes;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using SelveTor.Novin;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using SelveTor.AppPopupDialog;
using Android.Text;

namespace SelveTor
{
    /// <summary>
    /// The activity is locked to portrait and is not a launcher entry. It implements the BillModal
    /// listener interface so that the coupon and customer-club dialogs opened from here can report
    /// the chosen amount back through OnTotaolAmountEntered.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FactorPaymentActivity : Activity, BillModal.IOnTotaolAmountEnteredListener
    {
        /// <summary>
        /// This is assigned only in OnCreate when UsedAndroidPos_Type is 1. btnSave_Click checks it
        /// for null before calling Purchase and shows an error dialog instead of sending the amount
        /// when it is missing.
        /// </summary>
        private SDKManager sdkManager = null;
        /// <summary>
        /// This holds the launch intent resolved in OnCreate for terminal type 3. It stays null
        /// when that package has no launch intent, and IsAvailable then returns false, so the save
        /// path shows a toast rather than starting anything.
        /// </summary>
        private Intent TargetIntent = null;

        //---مبالغ
        private long FactorAmount = 0;
        /// <summary>
        /// FactorAmount is the invoice's final amount and PayAmount is what has already been paid
        /// against it. Every remainder in this class is FactorAmount - PayAmount. For example, a
        /// final amount of 500000 with 200000 already paid leaves 300000 to settle.
        /// </summary>
        private long PayAmount = 0;

        //----اقلام فاکتور
        WebService.FactorPayment_Items[] DP_DataPayments = null;

        //---كنترلها-------
        private TextView txtCash, txtPOS, txtFactorNumber, txtFinalAmount;
        /// <summary>
        /// Kept as a field because btnSave_Click reads Enabled to ignore taps while an earlier save
        /// is still running, disables it during the save and re-enables it in the finally block.
        /// </summary>
        private Button btnSave;
        private TextView txtRemainAmount;
        private TextView TV_Items;
        /// <summary>
        /// These are declared as TextView but are cast to EditText with 'as' throughout. Number
        /// formatting, read-only switching and amount parsing only take effect when the layout
        /// supplies EditText views, because a failed cast yields null.
        /// </summary>
        private TextView txtDepositAccount, txtPersonalAccount, txtCoupon, txtCustomerClub;
        private ImageButton btnResetCustomerClub, btnResetCoupon, btnResetPersonalAccount, btnResetDepositAccount;
        private Button btnCustomerClub, btnCoupon, btnPersonalAccount, btnDepositAccount;
        /// <summary>
        /// The visibility of each optional row is the switch that decides whether that method
        /// counts in VisiblePaymentsTotal, can be enabled, and produces a payment item in
        /// btnSave_Click.
        /// </summary>
        private LinearLayout layCustomerClub, layPaymentHeader, layCoupon, layPersonalAccount, layDepositAccount;
        private LinearLayout ColumnsHeader; private ListView ListViews;
        private LinearLayout linearLayout7;
        private TextView lblTotalPrice1, lblTotalPrice2, lblTotalPrice3;
        private TextView txtTitle;
        /// <summary>
        /// Set once, near the end of OnCreate, from IsMultiFactor. Each multi-invoice rule
        /// (read-only fields, exclusive method, blocked club and coupon) returns early when this is
        /// false.
        /// </summary>
        private bool _isMulti;
        /// <summary>
        /// Raised around programmatic writes so that OnAmountChanged ignores the TextChanged events
        /// they fire. Without it, ClearAllExcept writing "0" into the other fields would re-enter
        /// OnAmountChanged for each of them.
        /// </summary>
        private bool _internalChange;
        /// <summary>
        /// Holds each field's original KeyListener, keyed by view Id, so that SetReadOnly can
        /// restore typing later. Only the first listener saved for an Id is kept, so a second
        /// read-only call cannot overwrite it with the null that the first call installed.
        /// </summary>
        private readonly Dictionary<int, Android.Text.Method.IKeyListener> _keyListeners = new Dictionary<int, Android.Text.Method.IKeyListener>();

        //---------كانتر-------------
        private NumberTextWatcher _wCash, _wPos, _wDeposit, _wPersonal;

        /// <summary>
        /// Builds the screen in a fixed order: it binds views and click handlers, copies the
        /// amounts, applies access levels, prepares the terminal connection and then picks the
        /// single or multi-invoice layout. _isMulti is only set after those branches, so
        /// ApplyMultiReadOnly and SetupPaymentRules have to stay at the end.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.FactorPayment);

            // An exception while binding views or applying access levels is sent to
            // ErrorLog.SaveErrorLogOnServer and execution carries on to the terminal setup and the
            // layout branches below.
            try
            {
                txtFactorNumber = FindViewById<TextView>(Resource.Id.txtFactorNumber);
                txtFinalAmount = FindViewById<TextView>(Resource.Id.txtFinalAmount);
                txtRemainAmount = FindViewById<TextView>(Resource.Id.txtRemainAmount);
                linearLayout7 = FindViewById<LinearLayout>(Resource.Id.linearLayout7);
                lblTotalPrice1 = FindViewById<TextView>(Resource.Id.lblTotalPrice1);
                lblTotalPrice2 = FindViewById<TextView>(Resource.Id.lblTotalPrice2);
                lblTotalPrice3 = FindViewById<TextView>(Resource.Id.lblTotalPrice3);
                txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);

                // The amounts are copied from AmountParams only once. Later changes to
                // AmountParams are not seen by the fill buttons or IsPaymentMatchingRemaining.
                // btnSave_Click alone reads AmountParams again after Fill_Factor_InfoForPayment.
                FactorAmount = AmountParams.FactorFinalAmount;
                PayAmount = AmountParams.FactorPayAmount;

                txtFactorNumber.Text = Params.FactorNumber;
                txtFinalAmount.Text = PublicFuncs.Money_separator(AmountParams.FactorFinalAmount.ToString());

                // Shows the remainder with thousands separators. For example, 500000 - 200000
                // becomes the text for 300000 after Money_separator.
                txtRemainAmount.Text = PublicFuncs.Money_separator((FactorAmount - PayAmount).ToString());

                txtCash = FindViewById<TextView>(Resource.Id.txtCash);
                txtPOS = FindViewById<TextView>(Resource.Id.txtPOS);
                txtDepositAccount = FindViewById<TextView>(Resource.Id.txtDepositAccount);
                txtPersonalAccount = FindViewById<TextView>(Resource.Id.txtPersonalAccount);
                txtCoupon = FindViewById<TextView>(Resource.Id.txtCoupon);
                txtCustomerClub = FindViewById<TextView>(Resource.Id.txtCustomerClub);
                btnResetCustomerClub = FindViewById<ImageButton>(Resource.Id.btnResetCustomerClub);
                btnResetCoupon = FindViewById<ImageButton>(Resource.Id.btnResetCoupon);
                btnResetPersonalAccount = FindViewById<ImageButton>(Resource.Id.btnResetPersonalAccount);
                btnResetDepositAccount = FindViewById<ImageButton>(Resource.Id.btnResetDepositAccount);
                btnCustomerClub = FindViewById<Button>(Resource.Id.btnCustomerClub);
                btnCoupon = FindViewById<Button>(Resource.Id.btnCoupon);
                btnPersonalAccount = FindViewById<Button>(Resource.Id.btnPersonalAccount);
                btnDepositAccount = FindViewById<Button>(Resource.Id.btnDepositAccount);
                var btnResetCash = FindViewById<ImageButton>(Resource.Id.btnResetCash);
                var btnResetPOS = FindViewById<ImageButton>(Resource.Id.btnResetPos);
                var btnCash = FindViewById<Button>(Resource.Id.btnCash);
                var btnPos = FindViewById<Button>(Resource.Id.btnPos);
                var btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
                btnSave = FindViewById<Button>(Resource.Id.btnSave);

                btnResetCustomerClub.Click += BtnResetCustomerClub_Click;
                btnResetCoupon.Click += BtnResetCoupon_Click;
                btnResetPersonalAccount.Click += BtnResetPersonalAccount_Click;
                btnResetDepositAccount.Click += BtnResetDepositAccount_Click;
                layCustomerClub = FindViewById<LinearLayout>(Resource.Id.layCustomerClub);
                layPaymentHeader = FindViewById<LinearLayout>(Resource.Id.layPaymentHeader);
                layCoupon = FindViewById<LinearLayout>(Resource.Id.layCoupon);
                layPersonalAccount = FindViewById<LinearLayout>(Resource.Id.layPersonalAccount);
                layDepositAccount = FindViewById<LinearLayout>(Resource.Id.layDepositAccount);
                ColumnsHeader = FindViewById<LinearLayout>(Resource.Id.ColumnsHeader); 
                ListViews = FindViewById<ListView>(Resource.Id.ListView1);

                TV_Items = FindViewById<TextView>(Resource.Id.TV_Items);

                // All four optional rows start hidden, and the access-level checks further down
                // reveal each row on its own.
                layCustomerClub.Visibility = layCoupon.Visibility = layPersonalAccount.Visibility = layDepositAccount.Visibility = Android.Views.ViewStates.Gone;

                btnResetCash.Click += BtnResetCash_Click;
                btnResetPOS.Click += BtnResetPos_Click;
                btnCash.Click += BtnCash_Click;
                btnPos.Click += BtnPos_Click;
                btnCancel.Click += btnCancel_Click;
                btnSave.Click += btnSave_Click;
                TV_Items.Click += TV_Items_Click;

                //------------end----------------------------
                btnCustomerClub.Click += BtnCustomerClub_Click;
                btnCoupon.Click += BtnCoupon_Click;

                btnDepositAccount.Click += BtnDepositAccount_Click;
                btnPersonalAccount.Click += BtnPersonalAccount_Click;

                // "0" is the value the rest of the class treats as an unused method. The item
                // count in btnSave_Click compares the cash and POS text with "0" literally.
                txtPOS.Text = "0";
                txtCash.Text = "0";

                // Cash requires access level 6 and POS requires level 7, checked with the second
                // argument false. A field without the level is disabled, and
                // SetAllPaymentInputsEnabled re-applies the same two checks whenever it reopens
                // fields.
                if (!PublicFuncs.Check_UserAccessLevel(6, false))
                {
                    txtCash.Enabled = false;
                }
                if (!PublicFuncs.Check_UserAccessLevel(7, false))
                {
                    txtPOS.Enabled = false;
                }

                // Only club and coupon are reformatted with Money_separator on focus change. Cash,
                // POS, deposit and personal are formatted while typing by the NumberTextWatcher
                // instances attached below.
                txtCustomerClub.FocusChange += TxtCustomerClub_FocusChange;
                txtCoupon.FocusChange += TxtCoupon_FocusChange;

                // Each 'as' cast yields null when the view is not an EditText, and every step in
                // this block checks for null before using the result.
                var cash = txtCash as Android.Widget.EditText;
                var pos = txtPOS as Android.Widget.EditText;
                var deposit = txtDepositAccount as Android.Widget.EditText;
                var personal = txtPersonalAccount as Android.Widget.EditText;
                var coupon = txtCoupon as Android.Widget.EditText;
                var club = txtCustomerClub as Android.Widget.EditText;

                // ClassNumber as the raw input type brings up a numeric keyboard while leaving the
                // view's other text settings as they are.
                if (cash != null) cash.SetRawInputType(Android.Text.InputTypes.ClassNumber);
                if (pos != null) pos.SetRawInputType(Android.Text.InputTypes.ClassNumber);
                if (deposit != null) deposit.SetRawInputType(Android.Text.InputTypes.ClassNumber);
                if (personal != null) personal.SetRawInputType(Android.Text.InputTypes.ClassNumber);
                if (coupon != null) coupon.SetRawInputType(Android.Text.InputTypes.ClassNumber);
                if (club != null) club.SetRawInputType(Android.Text.InputTypes.ClassNumber);

                // همون فرمت‌دهی مبلغ، برای کنترل‌هایی که EditText هستن
                if (cash != null)
                {
                    // The watchers are stored in fields so that OnDestroy can detach exactly these
                    // instances from their views.
                    _wCash = new NumberTextWatcher(cash, true);
                    cash.AddTextChangedListener(_wCash);
                }

                if (pos != null)
                {
                    _wPos = new NumberTextWatcher(pos, true);
                    pos.AddTextChangedListener(_wPos);
                }

                if (deposit != null)
                {
                    _wDeposit = new NumberTextWatcher(deposit, true);
                    deposit.AddTextChangedListener(_wDeposit);
                }

                if (personal != null)
                {
                    _wPersonal = new NumberTextWatcher(personal, true);
                    personal.AddTextChangedListener(_wPersonal);
                }

                // Levels 48 to 51 reveal the customer-club, coupon, personal-account and deposit
                // rows. Club and coupon are shown disabled at "0" because their amounts arrive
                // only through the BillModal dialog callback, while personal and deposit stay
                // editable.
                if (PublicFuncs.Check_UserAccessLevel(48))
                {
                    layCustomerClub.Visibility = ViewStates.Visible;
                    txtCustomerClub.Text = "0";
                    txtCustomerClub.Enabled = false;
                }
                if (PublicFuncs.Check_UserAccessLevel(49))
                {
                    layCoupon.Visibility = ViewStates.Visible;
                    txtCoupon.Text = "0";
                    txtCoupon.Enabled = false;
                }
                if (PublicFuncs.Check_UserAccessLevel(50))
                {
                    layPersonalAccount.Visibility = ViewStates.Visible;
                    txtPersonalAccount.Text = "0";
                }
                if (PublicFuncs.Check_UserAccessLevel(51))
                {
                    layDepositAccount.Visibility = ViewStates.Visible;
                    txtDepositAccount.Text = "0";
                }

                // Without level 43, cash and POS lose focusability and long-click, which blocks
                // typing and pasting. The fill buttons can still write their text.
                if (!PublicFuncs.Check_UserAccessLevel(43))
                {
                    txtPOS.LongClickable = txtPOS.Focusable = txtCash.LongClickable = txtCash.Focusable = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, this.GetType().Name, this, ex);
            }

            //--- آماده سازی کارتخوان
            try
            {
                // The terminal is prepared by type. Type 1 gets the SDK instance, type 3 resolves
                // the external package's launch intent, and type 4 registers a broadcast receiver
                // through RegistryParsian. The other types build their intents at save time.
                if (Params.UsedAndroidPos_Type == 1)
                    sdkManager = SDKManager.GetInstance(this);
                else if (Params.UsedAndroidPos_Type == 3)
                {
                    PackageManager pManager = ApplicationContext.PackageManager;
                    TargetIntent = pManager.GetLaunchIntentForPackage("ir.parsmobiledesign.pmdinterface");
                }
                else if (Params.UsedAndroidPos_Type == 4) //پارسیان
                    RegistryParsian();
            }
            catch (Exception ex)
            {
                // A failure here only shows a toast. The screen stays usable, and the save path
                // reports the missing connection when the card amount is sent.
                Toast.MakeText(this, "ارتباط با کارتخوان فن آوا با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
            }

            // This is either a single invoice ID or the '-' joined list of selected IDs, as chosen
            // by GetSelectedFactorIds.
            string FactorId = GetSelectedFactorIds();

            // Single mode loads the invoice items and offers the item-list toggle. Multi mode
            // hides the item list and its toggle, and shows the payment header instead.
            if (!IsMultiFactor())
            {
                Fill_Factor_Info(FactorId);

                txtTitle.Text = "تسویه فاکتور";
                TV_Items.Text = "برای نمایش آیتمهای فاکتور کلیک کنید";
                TV_Items.Enabled = true;
                layPaymentHeader.Visibility = ViewStates.Gone;
            }
            else
            {
                //------بیش از یک فاکتور-------
                txtTitle.Text = "تسویه گروهی فاکتورها";

                // In multi mode the same three header views are relabeled to show the selected
                // invoice numbers, the total of the selected invoices and the overall remainder,
                // filled from Params.FactorNumber and AmountParams above.
                lblTotalPrice3.Text = "باقی‌مانده کل";
                lblTotalPrice2.Text = "مبلغ کل فاکتورهای انتخابی";
                lblTotalPrice1.Text = "شماره فاکتورهای انتخابی";

                TV_Items.Enabled = false;
                linearLayout7.Visibility = ViewStates.Gone;
                TV_Items.Visibility = ColumnsHeader.Visibility = ListViews.Visibility = ViewStates.Gone;
                layPaymentHeader.Visibility = ViewStates.Visible;
            }

            // The invoice number and amount fields are display-only in both modes.
            SerEnabeledControl(false);
            // This runs after either branch, so the item list always starts collapsed and the
            // toggle text always invites the user to expand it.
            TV_Items.Text = "برای نمایش آیتمهای فاکتور کلیک کنید";
            ColumnsHeader.Visibility = ListViews.Visibility = ViewStates.Gone;
            // _isMulti must be set before the next two calls, because both of them return
            // immediately while it is false.
            _isMulti = IsMultiFactor();
            ApplyMultiReadOnly();
            SetupPaymentRules();

        }
        /// <summary>
        /// Applies multi-invoice restrictions only. The club and coupon buttons get a message
        /// handler in place of the dialog opener, and the four remaining fields are tied together
        /// by HookExclusivePayments.
        /// </summary>
        private void SetupPaymentRules()
        {
            if (!_isMulti) return; // تسویهٔ تک‌فاکتوری: رفتار فعلی کاملاً حفظ می‌شود

            // در تسویهٔ چند فاکتوری، باشگاه مشتریان و بن خرید در دسترس نیستند؛
            // هندلر کلیک این دو دکمه با پیام عدم امکان جایگزین می‌شود.
            btnCustomerClub.Click -= BtnCustomerClub_Click;
            btnCoupon.Click -= BtnCoupon_Click;
            btnCustomerClub.Click += (s, e) => ShowNotAllowedMulti("باشگاه مشتریان");
            btnCoupon.Click += (s, e) => ShowNotAllowedMulti("بن خرید");
            // Android does not raise Click on a disabled button, so the message handlers above
            // only show their text if something re-enables these buttons.
            btnCustomerClub.Enabled = false;
            btnCoupon.Enabled = false;

            // This is hooked after the fields were made read-only, so in multi mode the text
            // changes it reacts to come from the fill and reset buttons.
            HookExclusivePayments();

        }

        /// <summary>
        /// Shows a long toast naming the blocked method. It is used by the replacement click
        /// handlers and by OnAmountChanged.
        /// </summary>
        private void ShowNotAllowedMulti(string methodTitle)
        {
            Toast.MakeText(this,
                "در تسویه چند فاکتور، استفاده از «" + methodTitle + "» امکان‌پذیر نیست.\n" +
                "لطفاً یکی از روش‌های نقدی، کارتخوان، حساب شخص یا واریز به حساب را انتخاب کنید.",
                ToastLength.Long).Show();
        }
        /// <summary>
        /// Makes a field fully non-editable or restores it. Null is ignored. On the first lock for
        /// a view its listener is saved under et.Id, and a repeat lock keeps that saved listener.
        /// Unlocking puts it back, so lock, lock, unlock still ends with typing restored.
        /// </summary>
        private void SetReadOnly(EditText et, bool readOnly)
        {
            if (et == null) return;

            if (readOnly)
            {
                if (!_keyListeners.ContainsKey(et.Id))
                    _keyListeners[et.Id] = et.KeyListener;     // keyListener اصلی را ذخیره می‌کنیم

                // Removing the key listener stops hardware and soft-keyboard input. The Null raw
                // input type and the focus flags stop a touch from opening the keyboard at all.
                et.KeyListener = null;                          // تایپ سخت‌افزاری و صفحه‌کلید را می‌بندد
                et.SetRawInputType(InputTypes.Null);            // لمس برای باز کردن کیبورد هم بسته می‌شود
                et.Focusable = false;
                et.FocusableInTouchMode = false;
                et.LongClickable = false;
                et.SetTextIsSelectable(false);
            }
            else
            {
                if (_keyListeners.TryGetValue(et.Id, out var kl)) et.KeyListener = kl;
                // Unlocking restores the numeric raw input type and the focus and long-click flags
                // that OnCreate gave these fields.
                et.SetRawInputType(InputTypes.ClassNumber);     // همان تنظیم اولیهٔ این EditText ها
                et.Focusable = true;
                et.FocusableInTouchMode = true;
                et.LongClickable = true;

            }

        }

        /// <summary>
        /// In multi mode all six amount fields are locked against typing. Amounts can then only be
        /// set by the fill and reset buttons, which assign Text directly and are not affected by
        /// the missing key listener.
        /// </summary>
        private void ApplyMultiReadOnly()
        {
            if (!_isMulti) return;

            SetReadOnly(txtCash as EditText, true);
            SetReadOnly(txtPOS as EditText, true);
            SetReadOnly(txtPersonalAccount as EditText, true);
            SetReadOnly(txtDepositAccount as EditText, true);
            SetReadOnly(txtCustomerClub as EditText, true);
            SetReadOnly(txtCoupon as EditText, true);

        }

        /// <summary>
        /// Hooks the TextChanged event of cash, POS, personal and deposit. Club and coupon are not
        /// hooked here. Every text change on the four fields, including those from the fill
        /// buttons, the reset buttons and the watchers' reformatting, ends up in OnAmountChanged.
        /// </summary>
        private void HookExclusivePayments()
        {
            if (!_isMulti) return;

            (txtCash as EditText).TextChanged += (s, e) => OnAmountChanged(txtCash as EditText);
            (txtPOS as EditText).TextChanged += (s, e) => OnAmountChanged(txtPOS as EditText);
            (txtPersonalAccount as EditText).TextChanged += (s, e) => OnAmountChanged(txtPersonalAccount as EditText);
            (txtDepositAccount as EditText).TextChanged += (s, e) => OnAmountChanged(txtDepositAccount as EditText);
        }

        /// <summary>
        /// Keeps a single method active in multi mode. For example, if cash is filled with 300,000,
        /// the other fields are set to "0", all inputs are disabled and cash alone is re-enabled.
        /// Resetting cash to "0" then finds no nonzero method and reopens every field the user's
        /// access allows.
        /// </summary>
        private void OnAmountChanged(EditText changed)
        {

            if (!_isMulti) return;
            if (_internalChange) return;
            if (changed == null) return;

            // Commas are stripped before parsing, and empty, "0" or non-numeric text gives 0, so a
            // field cleared to "0" takes the branch below.
            long val = ParseAmount(changed);

            // کاربر فیلدی را خالی / صفر کرده
            if (val <= 0)
            {
                // اگر هیچ روشی دیگر هم فعال نمانده، همه را دوباره باز کن تا کاربر از نو انتخاب کند
                if (CountNonZeroMethods() == 0)
                    SetAllPaymentInputsEnabled(true);
                // When a field drops to zero but another method still holds an amount, the current
                // enabled state is left as it is.
                return;
            }

            // مبلغ وارد شده روی یک فیلد غیرمجاز؟ هر مبلغی یعنی ورود به فیلد حساس
            if (_isMulti && (changed == txtCustomerClub as EditText || changed == txtCoupon as EditText))
            {
                // The field is reset under the guard so that the write does not re-enter this
                // method. The message then names whichever of the two fields was changed.
                _internalChange = true;
                changed.Text = "0";
                _internalChange = false;
                ShowNotAllowedMulti(changed == txtCustomerClub as EditText ? "باشگاه مشتریان" : "بن خرید");
                return;
            }

            // مبلغ معتبر => بقیهٔ روش‌ها پاک و این یکی را زنده نگه دار
            _internalChange = true;
            // The guard is raised so that each "0" written by ClearAllExcept is ignored instead of
            // re-entering this method once per field.
            ClearAllExcept(changed);
            _internalChange = false;

            // All inputs are disabled first and then the changed field alone is re-enabled.
            // Passing false makes every field disabled whatever its access level.
            SetAllPaymentInputsEnabled(false);
            changed.Enabled = true;

        }

        /// <summary>
        /// Writes "0" into each of the six fields except the one to keep, which is matched by
        /// reference. Each write fires TextChanged, which is why OnAmountChanged raises
        /// _internalChange around this call.
        /// </summary>
        private void ClearAllExcept(EditText keep)
        {
            void Clear(EditText et) { if (et != null && et != keep) et.Text = "0"; }
            Clear(txtCash as EditText);
            Clear(txtPOS as EditText);
            Clear(txtPersonalAccount as EditText);
            Clear(txtDepositAccount as EditText);
            Clear(txtCustomerClub as EditText);
            Clear(txtCoupon as EditText);
        }

        /// <summary>
        /// Passing true still respects access levels 6 and 7 for cash and POS and row visibility
        /// for the other fields. For example, with true but no level 7, POS stays disabled. Club
        /// and coupon are never enabled in multi mode.
        /// </summary>
        private void SetAllPaymentInputsEnabled(bool enabled)
        {
            // با توجه به دسترسی ها
            (txtCash as EditText).Enabled = enabled && PublicFuncs.Check_UserAccessLevel(6, false);
            (txtPOS as EditText).Enabled = enabled && PublicFuncs.Check_UserAccessLevel(7, false);
            (txtPersonalAccount as EditText).Enabled = enabled && layPersonalAccount.Visibility == ViewStates.Visible;
            (txtDepositAccount as EditText).Enabled = enabled && layDepositAccount.Visibility == ViewStates.Visible;
            // در تسویه چند فاکتوری، همیشه قفل می‌مانند (چه مجوز داشته باشند چه نداشته باشند)
            (txtCustomerClub as EditText).Enabled = enabled && !_isMulti && layCustomerClub.Visibility == ViewStates.Visible;
            (txtCoupon as EditText).Enabled = enabled && !_isMulti && layCoupon.Visibility == ViewStates.Visible;

        }

        /// <summary>
        /// Counts the six fields holding a positive amount, whatever their row visibility. The
        /// multi-invoice save requires exactly one. For example, cash at 100,000 plus personal at
        /// 50,000 gives 2 and the save is refused.
        /// </summary>
        private int CountNonZeroMethods()
        {
            int n = 0;
            if (ParseAmount(txtCash as EditText) > 0) n++;
            if (ParseAmount(txtPOS as EditText) > 0) n++;
            if (ParseAmount(txtPersonalAccount as EditText) > 0) n++;
            if (ParseAmount(txtDepositAccount as EditText) > 0) n++;
            if (ParseAmount(txtCustomerClub as EditText) > 0) n++;
            if (ParseAmount(txtCoupon as EditText) > 0) n++;
            return n;
        }
        /// <summary>
        /// A Params.FactorId other than "0" means one invoice was opened and its ID is returned.
        /// Otherwise the joined list in Params.FactorIds is returned, or "0" when that is null. For
        /// example, FactorId "0" with FactorIds "12-15" returns "12-15".
        /// </summary>
        private string GetSelectedFactorIds()
        {
            // اگر تنها یک فاکتور باز شده باشد → همان مسیر قبلی
            if (Params.FactorId != "0")
                return Params.FactorId;        // همان رفتار قبلی (ذخیره تک‌فاکتوری)

            // در غیر این صورت، همه شناسه‌های جمع‌شده را برگردان
            return Params.FactorIds ?? "0";
        }

        /// <summary>
        /// The selection counts as multi when the ID text contains '-'. For example, "12-15" is
        /// multi and "12" is single.
        /// </summary>
        private bool IsMultiFactor()
        {
            var ids = GetSelectedFactorIds();
            return !string.IsNullOrWhiteSpace(ids) && ids.Contains("-");
        }
        /// <summary>
        /// Returns the first ID of the selection for the terminal request. For example, "12-15"
        /// gives "12", a single "12" gives "12", and empty or "0" gives "0".
        /// </summary>
        private string GetPrimaryFactorId()
        {
            var ids = GetSelectedFactorIds();
            if (string.IsNullOrWhiteSpace(ids) || ids == "0") return "0";
            // برای ورودی کارتخوان: شناسهٔ اولین فاکتور
            return ids.Split('-')[0];
        }
        /// <summary>
        /// Switches the invoice number, final amount and remainder fields together.
        /// </summary>
        private void SerEnabeledControl(bool Enabeled)
        {
            txtFactorNumber.Enabled = Enabeled;
            txtFinalAmount.Enabled = Enabeled;
            txtRemainAmount.Enabled = Enabeled;
        }

        /// <summary>
        /// Cash and POS always count toward the total, and each optional field counts only while
        /// its row is visible. For example, cash 100,000 and POS 200,000 with a hidden deposit row
        /// holding 50,000 give 300,000. Since TV_Items_Click hides these rows while the item list
        /// is open, their amounts drop out of the total until the list is collapsed again.
        /// </summary>
        private long VisiblePaymentsTotal()
        {
            long total = PublicFuncs.ParseAmount(txtCash as EditText)
                       + PublicFuncs.ParseAmount(txtPOS as EditText);
            if (layPersonalAccount.Visibility == ViewStates.Visible) total += PublicFuncs.ParseAmount(txtPersonalAccount as EditText);
            if (layDepositAccount.Visibility == ViewStates.Visible) total += PublicFuncs.ParseAmount(txtDepositAccount as EditText);
            if (layCustomerClub.Visibility == ViewStates.Visible) total += PublicFuncs.ParseAmount(txtCustomerClub as EditText);
            if (layCoupon.Visibility == ViewStates.Visible) total += PublicFuncs.ParseAmount(txtCoupon as EditText);
            return total;
        }

        /// <summary>
        /// This compares the sum of cash, POS and the visible optional fields with the balance. True means
        /// save without asking. A shortfall asks Yes/No, and an excess always returns false.
        /// </summary>
        private async Task<bool> IsPaymentMatchingRemaining() // آیا جمع دریافت‌ها با باقیمانده فاکتور برابر است؟
        {
            long totalPaid = VisiblePaymentsTotal();

            // The remainder uses the amounts copied in OnCreate, not a fresh read of AmountParams.
            long remain = FactorAmount - PayAmount; // FactorAmount = AmountParams.FactorFinalAmount و PayAmount = AmountParams.FactorPayAmount

            if (totalPaid == remain)
                return true;  // دقیقاً برابر است؛ نیازی به پیام نیست

            string unit = PublicFuncs.GetStrMonyUnit(); // تومان یا ریال بر اساس تنظیم

            if (totalPaid < remain)
            {
                long diff = remain - totalPaid;
                // The shortfall is shown with thousands separators. For example, a remainder of
                // 300000 with 250000 entered shows 50,000. The awaited dialog lets the save go on
                // only when the positive button is chosen.
                var res = await AppPopupDialog.AppPopupDialog.ShowAsync(this, AppDialogType.Warning,
                    "هشدار",
                    $"مبلغ واردشده {diff:#,0} {unit} از مبلغ باقیمانده فاکتور کمتر است." // کمتر
                                                                                                   + "آیا از ثبت دریافت مطمئن هستید؟",
                    AppDialogButtons.YesNo("بله", "خیر"),
                    true);

                return res == AppDialogResult.Positive; // اگر بله بود، ثبت شود؛ وگرنه نه
            }

            // totalPaid > remain
            long over = totalPaid - remain;
            // The excess dialog has an OK button only, and the method returns false afterwards
            // whatever the user does.
            await AppPopupDialog.AppPopupDialog.ShowAsync(this, AppDialogType.Warning,
                "هشدار",
                $"مبلغ واردشده {over:#,0} {unit} از مبلغ باقیمانده فاکتور بیشتر است.", // بیشتر
                AppDialogButtons.Ok("باشه"),
                true);

            return false; // بازمی‌گردد تا اصلاح شود
        }

        #region Events
        /// <summary>
        /// Requires access level 52. It toggles between the invoice item list and the optional
        /// payment rows. Opening the list hides the rows but keeps their text. Collapsing it shows
        /// each row again by its access level and disables club and coupon again.
        /// </summary>
        private void TV_Items_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel(52, true)) return;

            if (ColumnsHeader.Visibility == ViewStates.Gone && ListViews.Visibility == ViewStates.Gone)
            {
                // The text keeps a zero-width non-joiner between the two words so they render as
                // in the other labels.
                TV_Items.Text = "برای نمایش سایر\u200C روشهای پرداخت کلیک کنید";
                ColumnsHeader.Visibility = ViewStates.Visible; ListViews.Visibility = ViewStates.Visible;
                layCustomerClub.Visibility = layCoupon.Visibility = layPersonalAccount.Visibility = layDepositAccount.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                TV_Items.Text = "برای نمایش آیتمهای فاکتور کلیک کنید";
                ColumnsHeader.Visibility = ListViews.Visibility = ViewStates.Gone;

                if (PublicFuncs.Check_UserAccessLevel(48))
                {
                    layCustomerClub.Visibility = ViewStates.Visible;
                    txtCustomerClub.Enabled = false;
                }
                if (PublicFuncs.Check_UserAccessLevel(49))
                {
                    layCoupon.Visibility = ViewStates.Visible;
                    txtCoupon.Enabled = false;
                }
                if (PublicFuncs.Check_UserAccessLevel(50))
                {
                    layPersonalAccount.Visibility = ViewStates.Visible;
                }
                if (PublicFuncs.Check_UserAccessLevel(51))
                {
                    layDepositAccount.Visibility = ViewStates.Visible;
                }
            }
        }

        private void BtnPersonalAccount_Click(object sender, EventArgs e)
        {
            // The local ParseAmount reads all five other fields, whatever their row visibility.
            long Coupon = ParseAmount(txtCoupon as EditText);
            long Cash = ParseAmount(txtCash as EditText);
            long CustomerClub = ParseAmount(txtCustomerClub as EditText);
            long DepositAccount = ParseAmount(txtDepositAccount as EditText);
            long POS = ParseAmount(txtPOS as EditText);
            long sumAll = Coupon + Cash + CustomerClub + DepositAccount + POS;
            // Fills personal with the remainder left after the other five methods. For example,
            // with final 500000, paid 200000 and cash 100000, this gives 500000 - (200000 +
            // 100000) = 200000, shown as 200,000. If the others already exceed the remainder, the
            // result is negative and is written as it is.
            txtPersonalAccount.Text = PublicFuncs.Money_separator((FactorAmount - (PayAmount + sumAll)).ToString());
        }
        private void BtnDepositAccount_Click(object sender, EventArgs e)
        {
            long Coupon = ParseAmount(txtCoupon as EditText);
            long Cash = ParseAmount(txtCash as EditText);
            long CustomerClub = ParseAmount(txtCustomerClub as EditText);
            long PersonalAccount = ParseAmount(txtPersonalAccount as EditText);
            long POS = ParseAmount(txtPOS as EditText);
            long sumAll = Coupon + Cash + CustomerClub + PersonalAccount + POS;
            // Same calculation as the personal-account fill, with deposit as the target and
            // personal counted among the others.
            txtDepositAccount.Text = PublicFuncs.Money_separator((FactorAmount - (PayAmount + sumAll)).ToString());
        }

        private void BtnResetDepositAccount_Click(object sender, EventArgs e)
        {
            txtDepositAccount.Text = "0";
        }

        private void BtnCoupon_Click(object sender, EventArgs e)
        {
            // The dialog is shown through a fragment transaction, and the chosen amount comes back
            // through OnTotaolAmountEntered.
            Android.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();

            BillModal dialog = new BillModal(this);
            dialog.Show(transaction, "dialog fragment");
            // ModalType is assigned after Show has been called on the dialog.
            dialog.ModalType = 4;

        }

        private void BtnCustomerClub_Click(object sender, EventArgs e)
        {
            // The customer-club dialog is not opened when Params.RemainGrant is 0, and a short
            // toast explains why.
            if (Params.RemainGrant == 0)
            {
                Toast.MakeText(ApplicationContext, "برای این مشتری امتیازی ثبت نشده است.", ToastLength.Short).Show();
                return;
            }
            Android.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();
            BillModal dialog = new BillModal(this);
            dialog.Show(transaction, "dialog fragment");
            dialog.ModalType = 3;
        }

        private void TxtPersonalAccount_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // Reformats the current text with Money_separator. The handler runs on both gaining
            // and losing focus.
            txtPersonalAccount.Text = PublicFuncs.Money_separator(txtPersonalAccount.Text);
        }

        private void TxtDepositAccount_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtDepositAccount.Text = PublicFuncs.Money_separator(txtDepositAccount.Text);
        }

        private void TxtCoupon_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtCoupon.Text = PublicFuncs.Money_separator(txtCoupon.Text);
        }


        private void TxtCustomerClub_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtCustomerClub.Text = PublicFuncs.Money_separator(txtCustomerClub.Text);
        }

        private void BtnResetPersonalAccount_Click(object sender, EventArgs e)
        {
            txtPersonalAccount.Text = "0";
        }


        private void BtnResetCoupon_Click(object sender, EventArgs e)
        {
            txtCoupon.Text = "0";
        }

        private void BtnResetCustomerClub_Click(object sender, EventArgs e)
        {
            txtCustomerClub.Text = "0";
        }
        private void TxtPOS_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtPOS.Text = PublicFuncs.Money_separator(txtPOS.Text);
        }

        private void TxtCash_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            txtCash.Text = PublicFuncs.Money_separator(txtCash.Text);
        }


        private void Fill_Factor_Info(string FactorId)
        {
            WebService.FactorItem_Items[] items = null;

            try
            {
                // A web-service exception only shows a toast, and items stays null so that the
                // branch below reports the failure.
                items = MyService.WebServiceInstance.Get_FactorItems(FactorId);
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "Error in fill Fill_Factor_Info.\r\n" + ex.Message, ToastLength.Long).Show();
            }

            // A null result is logged through AndroidErrorLog and shown in an error dialog, and
            // the list, adapter and discount values are left untouched.
            if (items == null)
            {
                MyService.WebServiceInstance.AndroidErrorLog("Fill_Factor_Info", "Factor Items Is Null", "");
                PublicFuncs.Builder(this, null, "دریافت آیتم های فاکتور با خطا مواجه شد.", PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
            else
            {
                PublicFuncs.Create_ParamsInstance();
                // The shared list is emptied before filling, so items from an earlier invoice
                // never mix with this one.
                Params.lstFactorItems.Clear();
                // A failure on any single item logs it, shows a dialog and returns. Items added
                // before it stay in the shared list, but the adapter is not bound and the discount
                // is not computed.
                foreach (var item in items)
                {
                    try
                    {
                        Classes.DataItems.FactorProductItems productItem = new Classes.DataItems.FactorProductItems();
                        // Each numeric field is parsed through SafeParser with 0 passed as the
                        // fallback.
                        productItem.Id = SafeParser.ParseLongSafe(item.Id, 0);
                        productItem.GroupId = SafeParser.ParseLongSafe(item.GroupId, 0);
                        productItem.GroupName = item.GroupName;
                        productItem.ProductId = SafeParser.ParseLongSafe(item.ProductId, 0);
                        productItem.ProductName = item.ProductName;
                        productItem.Count = SafeParser.ParseFloatSafe(item.Count, 0, true);
                        productItem.Price = SafeParser.ParseLongSafe(item.OnePrice, 0);
                        // The line total is Count times the unit price, computed in decimal with the
                        // fraction cut off. For example, 2.5 × 40000 gives 100000.
                        productItem.TotalPrice = (long)((decimal)productItem.Count * productItem.Price);
                        productItem.RemainCount = 0;
                        productItem.DiscountPrecent = SafeParser.ParseFloatSafe(item.DiscountPrecent, 0, true);
                        productItem.StorageId = item.StorageId;
                        productItem.ItemComment = item.ItemComment;
                        productItem.TaxPrecent = SafeParser.ParseFloatSafe(item.Tax, 0, true);
                        productItem.PackagingCostPrecent = SafeParser.ParseFloatSafe(item.PackagingCostPrecent, 0, true);
                        productItem.PackagingCostAmount = SafeParser.ParseLongSafe(item.PackagingCostAmount, 0);

                        Params.lstFactorItems.Add(productItem);
                    }
                    catch (Exception ex)
                    {
                        MyService.WebServiceInstance.AndroidErrorLog("Fill_Factor_Info - Exception", ex.Message, "");
                        PublicFuncs.Builder(this, null, "نمایش آیتم های فاکتور با خطا مواجه شد.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
                        return;
                    }
                }
                // The adapter is bound to the shared Params list, so the ListView shows exactly
                // the items collected above.
                var mAdapter = new Classes.Adapters.FactorProductItemsAdapter(this, Params.lstFactorItems);
                ListViews.Adapter = mAdapter;
                mAdapter.NotifyDataSetChanged();

                //---فرمولاسیون ماده 147-------------------
                long TotalPrice = 0;
                // This total is the base for the percentage part of the system discount below.
                TotalPrice = PublicFuncs.Get_Factor_Total_Amount();

                // Fixed discount amounts plus the combined percentage of the total, with the
                // fraction cut off. For example, a total of 1000000, percentages 5 and 2, and
                // fixed amounts 10000 and 0 give 10000 + 70000 = 80000.
                long Factor_Discount_SystemGenerated = AmountParams.DiscountAmount + AmountParams.CustomerDiscountAmount + ((long)((TotalPrice * (AmountParams.DiscountPrecent + AmountParams.CustomerDiscountPrecent)) / 100.00));
                long Factor_Total_Discount = PublicFuncs.Get_Factor_Total_Discount();
                // The sale discount is what remains of the invoice's total discount after item
                // discounts and the system discount. For example, 120000 - (30000 + 80000) =
                // 10000.
                AmountParams.SellDiscountAmount = Convert.ToInt64(Params.FactorTotalDiscountAmount) - (Factor_Total_Discount + Factor_Discount_SystemGenerated);
                //---------------end----------------------
                txtCash.Text = "0";
                // Cash and POS are reset after loading so that no earlier entry carries into the
                // new invoice.
                txtPOS.Text = "0";
            }
        }

        private void BtnResetCash_Click(object sender, EventArgs e)
        {
            txtCash.Text = "0";
        }

        private void BtnResetPos_Click(object sender, EventArgs e)
        {
            txtPOS.Text = "0";
        }

        private void BtnCash_Click(object sender, EventArgs e)
        {
            // The button does nothing while cash is disabled, for example without access level 6,
            // or while its text is empty.
            if (txtCash.Enabled == true)
            {
                if (!string.IsNullOrEmpty(txtCash.Text))
                {
                    long Coupon = ParseAmount(txtCoupon as EditText);
                    long POS = ParseAmount(txtPOS as EditText);
                    long CustomerClub = ParseAmount(txtCustomerClub as EditText);
                    long DepositAccount = ParseAmount(txtDepositAccount as EditText);
                    long PersonalAccount = ParseAmount(txtPersonalAccount as EditText);
                    long sumAll = Coupon + POS + CustomerClub + DepositAccount + PersonalAccount;
                    // Fills cash with the remainder left after the other five methods. For
                    // example, with final 500000, paid 200000 and POS 150000, cash becomes
                    // 150,000. In multi mode this write fires OnAmountChanged, which zeroes the
                    // other fields and leaves cash as the only enabled input.
                    txtCash.Text = PublicFuncs.Money_separator((FactorAmount - (PayAmount + sumAll)).ToString());
                }
                else
                    return;
            }
        }

        private void BtnPos_Click(object sender, EventArgs e)
        {
            if (txtPOS.Enabled == true)
            {
                if (!string.IsNullOrEmpty(txtPOS.Text))
                {
                    long Coupon = ParseAmount(txtCoupon as EditText);
                    long Cash = ParseAmount(txtCash as EditText);
                    long CustomerClub = ParseAmount(txtCustomerClub as EditText);
                    long DepositAccount = ParseAmount(txtDepositAccount as EditText);
                    long PersonalAccount = ParseAmount(txtPersonalAccount as EditText);
                    long sumAll = Coupon + Cash + CustomerClub + DepositAccount + PersonalAccount;
                    // Same remainder fill as for cash, with POS as the target and cash counted
                    // among the others.
                    txtPOS.Text = PublicFuncs.Money_separator((FactorAmount - (PayAmount + sumAll)).ToString());
                }
                else
                    return;
            }
        }

        /// <summary>
        /// Runs the save as a chain of gates: the multi rules, the remainder dialog, reloading the
        /// invoice payment info, the total checks, at least one nonzero method, building the items,
        /// and then a direct save or a terminal hand-off. Any failed gate returns without saving.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Ignores taps while a previous save is still running, since the button is disabled
            // further down until the finally block.
            if (!btnSave.Enabled) return;
            // Multi-invoice saves need exactly one nonzero method, and that method cannot be
            // customer club or coupon.
            if (_isMulti)
            {
                // فقط یک روش پرداخت مجاز است
                if (CountNonZeroMethods() != 1)
                {
                    AppPopupDialog.AppPopupDialog.Show(this, AppDialogType.Warning,
                        "هشدار",
                        "در تسویه چند فاکتور فقط یک روش پرداخت مجاز است. لطفاً یکی از روش‌ها را انتخاب کنید.",
                        AppDialogButtons.Ok("باشه"), true, null);
                    return;
                }
                // باشگاه مشتریان و بن خرید در تسویه چند فاکتوری حذف هستند
                if (ParseAmount(txtCustomerClub as EditText) > 0 || ParseAmount(txtCoupon as EditText) > 0)
                {
                    AppPopupDialog.AppPopupDialog.Show(this, AppDialogType.Warning,
                        "هشدار",
                        "در تسویه چند فاکتور استفاده از باشگاه مشتریان و بن خرید مجاز نیست.",
                        AppDialogButtons.Ok("باشه"), true, null);
                    return;
                }
            }

            // Awaits the remainder dialog. An exact match continues at once, a shortfall continues
            // only after Yes, and an excess stops here.
            if (!await IsPaymentMatchingRemaining())
                return;
            try
            {
                // The invoice info for payment is loaded from the single ID when one invoice is
                // open, or from the joined ID list otherwise. This is the same choice
                // GetSelectedFactorIds makes. Without it nothing is saved.
                if (!PublicFuncs.Fill_Factor_InfoForPayment((Params.FactorId == "0"
                                    ? Params.FactorIds
                                    : Params.FactorId)))
                    return;

                // The total is checked against AmountParams as it stands after
                // Fill_Factor_InfoForPayment. If the payments exceed that remainder, the remainder
                // field is updated before the warning so the user sees the current value.
                long total = VisiblePaymentsTotal();

                if (total > AmountParams.FactorFinalAmount - AmountParams.FactorPayAmount)
                {
                    txtRemainAmount.Text = PublicFuncs.Money_separator((AmountParams.FactorFinalAmount - AmountParams.FactorPayAmount).ToString());
                    AppPopupDialog.AppPopupDialog.Show(this, AppDialogType.Warning,
                        "هشدار",
                        "جمع مبالغ پرداختی نباید از مبلغ باقیمانده فاکتور بیشتر باشد.",
                        AppDialogButtons.Ok("باشه"), true, null);
                    return;
                }

                // The finally block re-enables the button on every exit from the try, including
                // early returns. For external terminal apps that means once the intent has been
                // started, not when the payment completes.
                btnSave.Enabled = false;

                // Empty cash or POS text is normalised to "0" so that the literal "0" comparisons
                // below treat it as unused.
                if (string.IsNullOrEmpty(txtCash.Text)) txtCash.Text = "0";
                if (string.IsNullOrEmpty(txtPOS.Text)) txtPOS.Text = "0";

                // A second excess check against the amounts copied in OnCreate, reported as a
                // toast.
                if (total > (FactorAmount - PayAmount))
                {
                    Toast.MakeText(this, "جمع مبالغ نباید از مبلغ باقیمانده فاکتور بیشتر باشد.", ToastLength.Long).Show();
                    return; // ===>
                }

                // At least one method must hold a nonzero amount. An optional method counts only
                // while its row is visible.
                if (PublicFuncs.ParseAmount(txtCash as EditText) == 0 &&
                    PublicFuncs.ParseAmount(txtPOS as EditText) == 0 &&
                    (layPersonalAccount.Visibility != ViewStates.Visible || PublicFuncs.ParseAmount(txtPersonalAccount as EditText) == 0) &&
                    (layDepositAccount.Visibility != ViewStates.Visible || PublicFuncs.ParseAmount(txtDepositAccount as EditText) == 0) &&
                    (layCustomerClub.Visibility != ViewStates.Visible || PublicFuncs.ParseAmount(txtCustomerClub as EditText) == 0) &&
                    (layCoupon.Visibility != ViewStates.Visible || PublicFuncs.ParseAmount(txtCoupon as EditText) == 0))
                {
                    Toast.MakeText(this, "برای ثبت سند دریافت باید حداقل یکی از روش های پرداخت را انتخاب و مبلغ را وارد نمائید.", ToastLength.Long).Show();
                    return; // ===>
                }

                //----محاسبه تعداد-------------
                int Count = 0;
                // Count uses the same conditions as the item blocks below, so the array is filled
                // exactly. For example, cash "100,000", POS "0" and a visible personal row with
                // "50,000" give 2. Cash and POS are compared as text, so formatted text other than
                // "0" counts.
                if (txtCash.Text != "0") Count += 1;
                if (txtPOS.Text != "0") Count += 1;
                if (layPersonalAccount.Visibility == ViewStates.Visible && txtPersonalAccount != null && !String.IsNullOrEmpty(txtPersonalAccount.Text.Trim()) && txtPersonalAccount.Text.Trim() != "0") Count += 1;
                if (layDepositAccount.Visibility == ViewStates.Visible && txtDepositAccount != null && !String.IsNullOrEmpty(txtDepositAccount.Text.Trim()) && txtDepositAccount.Text.Trim() != "0") Count += 1;
                if (layCustomerClub.Visibility == ViewStates.Visible && txtCustomerClub != null && !String.IsNullOrEmpty(txtCustomerClub.Text.Trim()) && txtCustomerClub.Text.Trim() != "0") Count += 1;
                if (layCoupon.Visibility == ViewStates.Visible && txtCoupon != null && !String.IsNullOrEmpty(txtCoupon.Text.Trim()) && txtCoupon.Text.Trim() != "0") Count += 1;
                //---------------end----------------

                DP_DataPayments = null;
                // Index starts at -1 and is increased before each write, which places items in the
                // order cash, POS, personal, deposit, club, coupon.
                DP_DataPayments = new WebService.FactorPayment_Items[Count];
                // This stays "0" unless a POS item is added, and that decides below whether a
                // terminal is involved at all.
                string PayAmountByPos = "0";
                int Index = -1;
                //----------
                if (txtCash.Text != "0")
                {
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item1 = new WebService.FactorPayment_Items();
                    DP_Item1.Id = "0";
                    DP_Item1.OrderId = Params.FactorId;
                    // Amount is the field text with commas removed, for example "100,000" becomes
                    // "100000". OrderId takes Params.FactorId, which is "0" in multi mode.
                    // Save_Payments passes the ID list to the web service separately.
                    DP_Item1.Amount = txtCash.Text.Replace(",", "");
                    DP_Item1.Date = DateTime.Now;
                    DP_Item1.Method = "Cash";
                    // Cash items always carry "0" as CashDrawer.
                    DP_Item1.CashDrawer = "0";
                    DP_Item1.UserId = Params.UserId;
                    DP_Item1.Comment = "";
                    DP_DataPayments[Index] = DP_Item1;
                }
                //-----------------
                if (txtPOS.Text != "0")
                {
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item2 = new WebService.FactorPayment_Items();
                    DP_Item2.Id = "0";
                    DP_Item2.OrderId = Params.FactorId;
                    DP_Item2.Amount = txtPOS.Text.Replace(",", "");
                    DP_Item2.Date = DateTime.Now;
                    DP_Item2.Method = "Eftpos";
                    // POS and deposit items carry Params.BankId as CashDrawer, or "1" when BankId
                    // is "0".
                    if (Params.BankId == "0") DP_Item2.CashDrawer = "1";
                    else DP_Item2.CashDrawer = Params.BankId;
                    DP_Item2.UserId = Params.UserId;
                    DP_Item2.Comment = "";
                    PayAmountByPos = DP_Item2.Amount;
                    DP_DataPayments[Index] = DP_Item2;
                    // When Params.MoneyUnit is "1", the amount sent to the terminal is ten times
                    // the saved amount, for example "150000" becomes "1500000". The saved item
                    // keeps the unmultiplied value.
                    if (Params.MoneyUnit == "1")
                        PayAmountByPos = (Convert.ToInt64(DP_Item2.Amount) * 10).ToString();
                    else PayAmountByPos = DP_Item2.Amount;
                }
                //-----------------
                if (layPersonalAccount.Visibility == ViewStates.Visible && txtPersonalAccount != null && !String.IsNullOrEmpty(txtPersonalAccount.Text.Trim()) && txtPersonalAccount.Text.Trim() != "0")
                {
                    // Personal, deposit, club and coupon items are added only when their row is
                    // visible and the trimmed text is neither empty nor "0", matching the count
                    // above.
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item3 = new WebService.FactorPayment_Items();
                    DP_Item3.Id = "0";
                    DP_Item3.OrderId = Params.FactorId;
                    DP_Item3.Amount = txtPersonalAccount.Text.Replace(",", "");
                    DP_Item3.Date = DateTime.Now;
                    DP_Item3.Method = "PersonalAccount";
                    DP_Item3.CashDrawer = "0";
                    DP_Item3.UserId = Params.UserId;
                    DP_Item3.Comment = "";
                    DP_DataPayments[Index] = DP_Item3;
                }
                //---------------
                if (layDepositAccount.Visibility == ViewStates.Visible && txtDepositAccount != null && !String.IsNullOrEmpty(txtDepositAccount.Text.Trim()) && txtDepositAccount.Text.Trim() != "0")
                {
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item4 = new WebService.FactorPayment_Items();
                    DP_Item4.Id = "0";
                    DP_Item4.OrderId = Params.FactorId;
                    DP_Item4.Amount = txtDepositAccount.Text.Replace(",", "");
                    DP_Item4.Date = DateTime.Now;
                    DP_Item4.Method = "DepositToAccount";
                    if (Params.BankId == "0") DP_Item4.CashDrawer = "1";
                    else DP_Item4.CashDrawer = Params.BankId;
                    DP_Item4.UserId = Params.UserId;
                    DP_Item4.Comment = "";
                    DP_DataPayments[Index] = DP_Item4;
                }
                //---------------
                if (layCustomerClub.Visibility == ViewStates.Visible && txtCustomerClub != null && !String.IsNullOrEmpty(txtCustomerClub.Text.Trim()) && txtCustomerClub.Text.Trim() != "0")
                {
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item5 = new WebService.FactorPayment_Items();
                    DP_Item5.Id = "0";
                    DP_Item5.OrderId = Params.FactorId;
                    DP_Item5.Amount = txtCustomerClub.Text.Replace(",", "");
                    DP_Item5.Date = DateTime.Now;
                    DP_Item5.Method = "CustomerClubGrant";
                    DP_Item5.CashDrawer = "0";
                    DP_Item5.UserId = Params.UserId;
                    DP_Item5.Comment = "";
                    DP_DataPayments[Index] = DP_Item5;
                }
                //---------------
                if (layCoupon.Visibility == ViewStates.Visible && txtCoupon != null && !String.IsNullOrEmpty(txtCoupon.Text.Trim()) && txtCoupon.Text.Trim() != "0")
                {
                    Index += 1;
                    WebService.FactorPayment_Items DP_Item6 = new WebService.FactorPayment_Items();
                    DP_Item6.Id = "0";
                    DP_Item6.OrderId = Params.FactorId;
                    DP_Item6.Amount = txtCoupon.Text.Replace(",", "");
                    DP_Item6.Date = DateTime.Now;
                    DP_Item6.Method = "Coupon";
                    // The coupon's CashDrawer carries the ID stored in Tag by
                    // OnTotaolAmountEntered. If no coupon was chosen through the dialog, Tag is
                    // null, ToString throws, and the outer catch reports it in a dialog.
                    DP_Item6.CashDrawer = txtCoupon.Tag.ToString();  // شناسه کوپن
                    DP_Item6.UserId = Params.UserId;
                    DP_Item6.Comment = "";
                    DP_DataPayments[Index] = DP_Item6;
                }

                // The first item's device fields start empty, and SetPosInfo overwrites them after
                // a successful terminal payment.
                if (DP_DataPayments != null && DP_DataPayments.Length > 0)
                {
                    //-----اطلاعات سمت سرور-----------------
                    DP_DataPayments[0].PosDeviceModel = "";
                    // Only the first payment item carries device details, whatever method it
                    // holds.
                    DP_DataPayments[0].TerminalIdDevice = "";
                    //-------------------------------------
                }

                //---------
                if (Params.UsedAndroidPos_Type == Android_PosType.None || PayAmountByPos == "0")
                {
                    // With no terminal integration or no card amount, the items are saved directly
                    // and the screen closes on success. On failure it stays open with
                    // Save_Payments' toast.
                    if (Save_Payments())
                        CloseActivity();
                    return;
                }
                //------------------------
                if (PayAmountByPos != "0")
                {
                    // Type 1 pays through the SDK with a callback object, so its result does not
                    // pass through OnActivityResult.
                    if (Params.UsedAndroidPos_Type == 1)
                    {
                        //---------اتصال به کارتخوان فن آوا------------
                        try
                        {
                            if (sdkManager == null)
                            {
                                PublicFuncs.Builder(this, null,
                                    "اتصال به کارتخوان فن آوا برقرار نمی باشد.\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                                return; // ===>
                            }

                            sdkManager.Purchase(this, "100", PayAmountByPos, new MyFactorPaymentCallback(this));
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, "اتصال به دستگاه کارتخوان فن آوا برای ارسال مبلغ انجام نشد\r\n" + ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }
                    else if (Params.UsedAndroidPos_Type == 2)
                    {
                        //---------اتصال به کارتخوان نوین------------
                        string ReqJson = PublicFuncs.Get_RequestText_ForNovinPos(PayAmountByPos, this);
                        // An empty request means no request text could be built for this amount,
                        // and the save stops without starting the terminal.
                        if (string.IsNullOrEmpty(ReqJson))
                            return;  // ====>
                        try
                        {
                            Bundle bund = new Bundle();
                            bund.PutString("Data", ReqJson);
                            Intent intent = new Intent("ir.co.pna.pos.view.cart.IAPCActivity");
                            intent.PutExtras(bund);
                            // Request code 1002 is matched in OnActivityResult.
                            StartActivityForResult(intent, 1002);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, "اتصال به دستگاه کارتخوان نوین برای ارسال مبلغ انجام نشد\r\n" + ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }
                    else if (Params.UsedAndroidPos_Type == 3)
                    {
                        //---------اتصال به کارتخوان نگین------------
                        try
                        {
                            // Uses the intent resolved in OnCreate and checks that some activity
                            // can handle it before adding the amount and action. The reply arrives
                            // with request code 666.
                            if (IsAvailable(TargetIntent))
                            {
                                TargetIntent.PutExtra("amount", PayAmountByPos); //پرداخت عادی
                                TargetIntent.PutExtra("PurchaseID", "100");
                                TargetIntent.PutExtra("action", "Purchase");
                                TargetIntent.SetFlags(0);
                                StartActivityForResult(TargetIntent, 666);
                            }
                            else
                            {
                                Toast.MakeText(this, "اتصال به کارتخوان نگین برقرار نمی باشد.", ToastLength.Long).Show();
                                return; // ===>
                            }
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, "اتصال به دستگاه کارتخوان نگین برای ارسال مبلغ انجام نشد\r\n" + ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }
                    else if (Params.UsedAndroidPos_Type == 4)
                    {
                        //---------اتصال به کارتخوان پارسیان-------------
                        try
                        {
                            // Stores this activity in Params.MyFactorPayment for code outside this
                            // class. StartActivity is used without a request code, so
                            // OnActivityResult never sees the result of this type.
                            Params.MyFactorPayment = this;
                            Params.MyBill = null;
                            Intent intent = new Intent();
                            intent.SetAction("com.pec.smartpos.cpsdk");
                            intent.PutExtra(ParsianDeviceSettingClass.TransactionType.transactionType, ParsianDeviceSettingClass.TransactionType.Sale);
                            intent.PutExtra(ParsianDeviceSettingClass.TAGS.CompanyName, "Bradeto");
                            intent.PutExtra(ParsianDeviceSettingClass.TAGS.AM, PayAmountByPos);
                            intent.PutExtra(ParsianDeviceSettingClass.TAGS.SC, "100095");
                            intent.PutExtra("paymentType", "CARD");
                            StartActivity(intent);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, "راه اندازی سرویس پرداخت پارسیان با خطا مواجه شد.\r\nلطفا دستگاه را مجددا راه اندازی نمایید.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------

                    }
                    else if (Params.UsedAndroidPos_Type == 5)
                    {

                        //---------اتصال به کارتخوان سداد-------------
                        try
                        {
                            Intent intent = new Intent("ir.sadadpsp.apos.TXN");
                            intent.PutExtra("type", 3);
                            intent.PutExtra("amount", PayAmountByPos);
                            // Sale_id takes the first selected ID, so a multi-invoice payment is
                            // tagged with its first invoice.
                            var primaryFactorId = GetPrimaryFactorId();
                            long resNum;
                            // res_num is the invoice number when it parses as a long, otherwise
                            // the current Unix time in seconds. For example, "1043" gives 1043,
                            // while text with letters falls back to the clock.
                            if (!long.TryParse(Params.FactorNumber, out resNum))
                                resNum = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                            intent.PutExtra("res_num", resNum);
                            intent.PutExtra("Sale_id", primaryFactorId);
                            // Request code 667 is shared with type 10, and one OnActivityResult
                            // branch handles both.
                            StartActivityForResult(intent, 667);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------


                    }
                    else if (Params.UsedAndroidPos_Type == 6)
                    {
                        //---------اتصال به کارتخوان پاسارگاد------------ step 1
                        try
                        {
                            Context mContext = ApplicationContext;
                            // The amount travels inside a nested bundle under the key DATA.
                            Intent SendIntent = new Intent().SetAction("com.fanap.androidpos.TpActivity");
                            Bundle mBundle = new Bundle();
                            mBundle.PutString("AMOUNT", PayAmountByPos);
                            SendIntent.PutExtra("DATA", mBundle);

                            SendIntent.SetType("text/plain");
                            ComponentName componentName = SendIntent.ResolveActivity(mContext.PackageManager);
                            // ResolveActivity returns null when no installed app handles the
                            // intent, and an error dialog is shown instead of starting it.
                            if (componentName == null)
                            {
                                PublicFuncs.Builder(this, null, "برنامه پوزبانک پاسارگاد روی دستگاه نصب نمی باشد.لطفا ابتدا نرم افزار  را نصب کنید.", PublicFuncs.BuilderDialogType.Error, null, true, "");
                                return;
                            }

                            // The reply arrives with request code 668. Its success branch records
                            // Params.PackNumber as the terminal detail.
                            StartActivityForResult(SendIntent, 668);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------

                    }

                    else if (Params.UsedAndroidPos_Type == 7)
                    {
                        //---------اتصال به کارتخوان سامان کیش------------ step 1
                        try
                        {
                            var intent = new Intent();
                            // A fresh random UUID serves as the reservation number for each
                            // attempt, so retries never reuse one.
                            var uuid = Java.Util.UUID.RandomUUID();
                            var randomUUIDString = uuid.ToString();
                            intent.PutExtra("TransType", 1);
                            intent.PutExtra("Amount", PayAmountByPos);
                            intent.PutExtra("ResNum", randomUUIDString);
                            intent.PutExtra("AppId", "1");

                            // The explicit component means only that one activity can receive the
                            // request. The reply arrives with request code 669.
                            ComponentName cm = new ComponentName("ir.sep.android.smartpos", "ir.sep.android.smartpos.ThirdPartyActivity");

                            intent.SetComponent(cm);
                            StartActivityForResult(intent, 669);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------  
                    }
                    else if (Params.UsedAndroidPos_Type == 8)
                    {
                        //---------اتصال به کارتخوان آسان پرداخت------------ step 1
                        try
                        {
                            var serviceProvider = new AsanPardakht.PosServiceProvider(ApplicationContext);
                            Java.Util.Random rand = new Java.Util.Random();
                            DateTime currentDateTime = DateTime.Now;
                            // TimeZone is the current offset formatted with "-zzz" with the colon
                            // removed, and it is appended to the timestamp assigned below.
                            string TimeZone = currentDateTime.ToString("-zzz").Replace(":", "");

                            // am parses the card amount with long.Parse and pi converts
                            // Params.FactorNumber with Convert.ToInt32. Text that is not numeric
                            // throws, and the catch below reports it.
                            AsanPardakht.AsanPardakht_Class asan = new AsanPardakht.AsanPardakht_Class
                            {
                                hi = 2014, //int کد سرویس
                                hti = rand.NextLong(), //long شماره ترمینال پذیرنده
                                hrt = currentDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss.fff") + TimeZone,
                                hoc = 1502, //ورود داده های بانک و پذیرنده
                                am = long.Parse(PayAmountByPos), //long مبلغ
                                pi = Convert.ToInt32(Params.FactorNumber), //int شماره فاکتور
                                Is = "", //string امضای درگاه
                                hak = "YOUR_ASANPARDAKHT_HOST_APP_KEY",
                                hav = Params.AppVersion
                            };
                            // The transaction object is serialised with Json.NET and passed to
                            // StartTransaction, which returns a pending intent.
                            string Json = JsonConvert.SerializeObject(asan);
                            var pending = Params.AsanPardakhtPos.StartTransaction(1502, Json, "hostSign", 2014, "fa");
                            // The pending intent's sender is started for result with request code
                            // 670.
                            StartIntentSenderForResult(pending.IntentSender, 670, null, 0, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                        }
                        //--------------------end-----------------------  
                    }
                    else if (Params.UsedAndroidPos_Type == 9)
                    {
                        //---------اتصال به کارتخوان نوین P3------------
                        try
                        {
                            string ReqJson = PublicFuncs.Get_RequestText_ForNovinPos(PayAmountByPos, this);
                            if (string.IsNullOrEmpty(ReqJson)) return; //===>

                            Intent intent = new Intent("ir.co.pna.pos.view.cart.IAPCActivity");
                            // Unlike type 2, the package is set explicitly, so only that app can
                            // take the request. Both types share request code 1002 and one result
                            // branch.
                            intent.SetPackage("ir.co.pna.pos");
                            Bundle bund = new Bundle();
                            bund.PutString("Data", ReqJson);
                            intent.PutExtras(bund);
                            StartActivityForResult(intent, 1002);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, "اتصال به دستگاه کارتخوان نوین برای ارسال مبلغ انجام نشد\r\n" + ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }
                    else if (Params.UsedAndroidPos_Type == 10)
                    {
                        //---------اتصال به کارتخوان سداد P3-------------
                        try
                        {
                            Intent intent = new Intent("ir.sadadpsp.apos.TXN");
                            intent.PutExtra("type", 3);
                            intent.PutExtra("amount", PayAmountByPos);
                            // res_num here is Params.FactorNumber converted with Convert.ToInt32,
                            // which throws on non-numeric text. Sale_id is Params.FactorId, which
                            // is "0" in multi mode.
                            intent.PutExtra("res_num", (long)Convert.ToInt32(Params.FactorNumber));
                            intent.PutExtra("Sale_id", Params.FactorId);
                            StartActivityForResult(intent, 667);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }
                    else if (Params.UsedAndroidPos_Type == 11)
                    {
                        //---------اتصال به کارتخوان بهپرداخت P3-------------
                        try
                        {
                            string Request = PublicFuncs.Get_RequestText_ForBehPardakht(PayAmountByPos);
                            // An empty request stops the save without starting the terminal. The
                            // reply arrives with request code 671.
                            if (string.IsNullOrEmpty(Request)) return;
                            Intent intent = new Intent("com.bpmellat.merchant");
                            intent.PutExtra("PaymentData", Request);
                            StartActivityForResult(intent, 671);
                        }
                        catch (Exception ex)
                        {
                            PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
                            return; // ===>
                        }
                        //--------------------end-----------------------
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while building items or starting a terminal is shown in an error
                // dialog with Params.ErrorInBradetoOrder appended.
                PublicFuncs.Builder(this, null, ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
            finally
            {
                btnSave.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseActivity();
        }

        /// <summary>
        /// Returns false for a null intent or when no installed activity matches it, and true
        /// otherwise.
        /// </summary>
        public static bool IsAvailable(Intent intent)
        {
            if (intent == null)
                return false;
            var list = Application.Context.PackageManager.QueryIntentActivities(intent, 0);
            if (list.Count == 0)
                return false;
            return true;
        }

        #endregion

        /// <summary>
        /// Sends DP_DataPayments together with the selected ID text, choosing the multi or single
        /// web-service call by the same '-' test as IsMultiFactor. It returns the service result,
        /// or false after toasting and logging an exception. It is called directly by btnSave_Click
        /// and after a successful terminal reply.
        /// </summary>
        public bool Save_Payments()
        {
            bool result = true;
            try
            {
                string FactorId = GetSelectedFactorIds();
                if (IsMultiFactor())
                    result = MyService.WebServiceInstance.Save_Factor_Payments_Multi(DP_DataPayments, FactorId);
                else
                    result = MyService.WebServiceInstance.Save_Factor_Payments(DP_DataPayments, FactorId);

                // The success toast is short and the failure toast is long.
                Toast.MakeText(this, result ? "ثبت دریافتی ها با موفقیت انجام شد." : "ثبت مبالغ با خطا مواجه شد.", result ? ToastLength.Short : ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                MyService.WebServiceInstance.AndroidErrorLog("Save_Payments", ex.Message, ex.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Clears the shared item list and the selected IDs and invoice number, then returns
        /// through PublicFuncs.ReturenActivity. Any exception here is swallowed, so later steps are
        /// skipped silently.
        /// </summary>
        public void CloseActivity()
        {
            try
            {
                Params.lstFactorItems.Clear();
                Params.FactorId = Params.FactorNumber = "0";
                PublicFuncs.ReturenActivity(this);
                // FactorIds is set to "0-" after returning, the same value OnDestroy writes.
                Params.FactorIds = "0-";
            }
            catch
            {
            }
        }

        public void SetPosInfo(string terminalId)
        {
            try
            {
                // Returns early only when there are no payment items and no terminal type. Any
                // other failure, such as a null array with a terminal type set, throws at the
                // index below and is swallowed by the empty catch.
                if (DP_DataPayments == null && Params.UsedAndroidPos_Type == Android_PosType.None) return;

                string Model = "";


                // Each known terminal type maps to its own model label, and any other value is
                // stored as "UnKnown".
                switch (Params.UsedAndroidPos_Type)
                {
                    case 1:
                        Model = "FanAva";
                        break;
                    case 2:
                        Model = "Novin";
                        break;
                    case 3:
                        Model = "Negin";
                        break;
                    case 4:
                        Model = "Parsian";
                        break;
                    case 5:
                        Model = "Sadad";
                        break;
                    case 6:
                        Model = "Pasargad";
                        break;
                    case 7:
                        Model = "SamanKish";
                        break;
                    case 8:
                        Model = "AsanPardakht";
                        break;
                    case 9:
                        Model = "Novin - P3";
                        break;
                    case 10:
                        Model = "Sadad - P10";
                        break;
                    case 11:
                        Model = "BehPardakht - P3";
                        break;
                    default:
                        Model = "UnKnown";
                        break;
                }

                // Only the first payment item is stamped, matching the empty values set in
                // btnSave_Click.
                DP_DataPayments[0].PosDeviceModel = Model;
                DP_DataPayments[0].TerminalIdDevice = terminalId;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Detaches the watchers added in OnCreate, then resets the shared selection so that the
        /// next launch does not reuse these invoice IDs.
        /// </summary>
        protected override void OnDestroy()
        {
            (txtCash as EditText)?.RemoveTextChangedListener(_wCash);
            (txtPOS as EditText)?.RemoveTextChangedListener(_wPos);
            (txtDepositAccount as EditText)?.RemoveTextChangedListener(_wDeposit);
            (txtPersonalAccount as EditText)?.RemoveTextChangedListener(_wPersonal);

            base.OnDestroy();

            Params.FactorId = "0";
            Params.FactorIds = "0-";
        }

        //----دريافت اطلاعات از دستگاه کارتخوان ---------- جواب بعد ارسال مبلغ 
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            //================
            // requestCode= 666 = Sepehr Taksim (Negin Pos)
            // requestCode= 667 = Sadad Payane-mell E
            // requestCode= 668 = Pasargad Pos
            // requestCode= 1002 = Novin-Pos
            // requestCode= 669 = Saman Kish
            // requestCode= 670 = Asanpardakht
            // requestCode= 671 = BehPardakht
            //================
            base.OnActivityResult(requestCode, resultCode, data);

            // Message starts as the bad-data text and is cleared only on success, so any reply
            // that reaches no success or failure branch still shows it. paied is 1 for success,
            // negative for the various failures and -100 for exceptions.
            string Message = "اطلاعات دریافتی از دستگاه کارتخوان صحیح نیست.";
            int paied = 0;

            try
            {
                // A null Intent skips all parsing and leaves paied at 0, so the default message is
                // toasted and nothing is saved.
                if (data != null)
                {
                    //----موفقیت آمیز--------------
                    if (requestCode == 666)
                    {
                        // The result code enum is converted to its integer value, and only a reply
                        // whose action extra is "Purchase" is examined.
                        int result = (int)System.Enum.Parse(resultCode.GetType(), resultCode.ToString());
                        string action = data.GetStringExtra("action");
                        if (action == "Purchase")
                        {
                            if (result == 0)// پرداخت با موفقیت انجام گرديد
                            {
                                paied = 1;
                                Message = "";
                                try
                                {
                                    // A missing terminalNo extra is recorded as an empty string.
                                    string terminalId = data.GetStringExtra("terminalNo") ?? string.Empty;
                                    SetPosInfo(terminalId);
                                }
                                catch { }
                            }

                            else if (result == -1)
                            {
                                paied = -1;

                                Message = "برقراری ارتباط با کارتخوان برای پرداخت با خطا مواجه شد.\r\n" + data.GetStringExtra("message")
                                    + "\r\n" + string.Format("کد خطای دریافتی : {0}", result);
                            }
                            else if (result == -2)
                            {
                                paied = -2;
                                Message = "پرداخت مبلغ توسط کاربر لغو شد.\r\n" + string.Format("کد دریافتی : {0}", result);
                            }
                            else if (result == -3)
                            {
                                paied = -3;
                                Message = "پرداخت مبلغ با خطا مواجه شد.\r\n" + data.GetStringExtra("errorDescription")
                                    + "\r\n" + string.Format("کد خطای دریافتی : {0}", result);
                            }
                            else
                            {
                                // Any code other than 0, -1, -2 and -3 is kept as it is in paied
                                // and reported as unknown.
                                paied = result;
                                Message = "پرداخت مبلغ با خطا مواجه شد.\r\nخطای نامشخص - " + result.ToString();
                            }
                        }
                    }
                    //----موفقیت آمیز--------------
                    else if (requestCode == 1002)
                    {
                        // Only a result code of -1 with a Result extra is parsed. Any other reply
                        // leaves the default message.
                        if ((int)resultCode == -1 && data.HasExtra("Result"))
                        {
                            string result = data.GetStringExtra("Result");
                            PosNovin_ResultParams posNovinResult = JsonConvert.DeserializeObject<PosNovin_ResultParams>(result);
                            if (posNovinResult != null)
                            {
                                // Status is compared case-insensitively with "ok". On failure, the
                                // description and the status are added to the message.
                                if (posNovinResult.Status.ToLower() == "ok")
                                {
                                    paied = 1;
                                    Message = "";
                                    try
                                    {
                                        SetPosInfo(posNovinResult.TerminalID);
                                    }
                                    catch (Exception)
                                    { }
                                }
                                else
                                {
                                    paied = -1;
                                    Message = "پرداخت با خطا مواجه شد.\r\nDescription: " + posNovinResult.Description + "\r\n";
                                    if (!string.IsNullOrEmpty(posNovinResult.Status.ToString()))
                                        Message += "Status: " + posNovinResult.Status.ToString();
                                }
                            }
                            else
                            {
                                paied = -2;
                                Message = "پرداخت با خطا مواجه شد.\r\nنتیجه پرداخت از کارتخوان دریافت نشد.";
                            }
                        }
                    }
                    //----موفقیت آمیز--------------
                    else if (requestCode == 667)
                    {
                        try
                        {
                            // The result extra is lowercased, success is the text "succeed", and
                            // the terminal_id extra is lowercased before it is stored. A missing
                            // result extra makes ToLower throw, which the catch below turns into
                            // -100.
                            string result = data.GetStringExtra("result").ToLower();
                            if (!string.IsNullOrEmpty(result))
                            {
                                if (result == "succeed")
                                {
                                    paied = 1;
                                    Message = "";
                                    try
                                    {
                                        SetPosInfo(data.GetStringExtra("terminal_id").ToLower());
                                    }
                                    catch (Exception)
                                    { }
                                }
                                else
                                {
                                    paied = -1;
                                    // The terminal's own message is preferred, and otherwise a
                                    // PublicFuncs lookup by the result text supplies one.
                                    if (data.Extras.ContainsKey("message"))
                                        Message = data.GetStringExtra("message");
                                    else
                                        Message = PublicFuncs.Sadad_GetMesage(result);

                                    Message += "\r\n";
                                    Message += !string.IsNullOrEmpty(result)
                                        ? "Result: " + result
                                        : "";
                                }
                            }
                        }
                        catch
                        {
                            paied = -100;
                            Message = "پرداخت با خطا مواجه شد. کد : " + resultCode.ToString();
                        }
                    }
                    //----موفقیت آمیز--------------
                    else if (requestCode == 668)
                    {
                        // Success requires result code -1 and a true STATUS in the DATA bundle.
                        // The terminal detail recorded is Params.PackNumber.
                        if ((int)resultCode == -1)
                        {
                            Bundle bundle1 = data.GetBundleExtra("DATA");
                            bool bool1 = bundle1.GetBoolean("STATUS");
                            if (bool1)
                            {
                                paied = 1;
                                Message = "";
                                try
                                {
                                    SetPosInfo(Params.PackNumber);
                                }
                                catch (Exception)
                                { }
                            }
                            else
                            {
                                paied = -1;
                                Message = "پرداخت با خطا مواجه شد.\r\n";
                                Message += "STATUS = False";
                            }
                        }
                        else
                        {
                            // Any other result code is reported together with its value.
                            paied = -2;
                            Message = "پرداخت با خطا مواجه شد.\r\nنتیجه پرداخت از کارتخوان دریافت نشد." + "\r\nکدخطای دریافتی: resultCode= " + resultCode.ToString();
                        }
                    }
                    else if (requestCode == 669)
                    {
                        if ((int)resultCode == -1)
                        {
                            // State defaults to -1 when the extra is missing, so only an explicit
                            // 0 counts as success. The terminal ID is read as an int and stored as
                            // text.
                            int state = data.GetIntExtra("State", -1);
                            if (state == 0)
                            {
                                paied = 1;
                                Message = "";
                                try
                                {
                                    int terminalId = data.GetIntExtra("TerminalId", -1);
                                    SetPosInfo(terminalId.ToString());
                                }
                                catch
                                { }
                            }
                            else
                            {
                                paied = -1;
                                Message = $"پرداخت با خطا مواجه شد.\n\rstate: {state}";
                            }
                        }
                        else if (resultCode == Result.Canceled)
                        {
                            // A cancelled reply gets -3 and its own message, and other non-OK
                            // codes get -2.
                            paied = -3;
                            Message = "پرداخت توسط کاربر متوقف شد.";
                        }
                        else
                        {
                            paied = -2;
                            Message = "پرداخت با خطا مواجه شد.\r\nنتیجه پرداخت از کارتخوان دریافت نشد." + "\r\n کدخطای دریافتی: resultCode=" + resultCode.ToString();
                        }
                    }
                    else if (requestCode == 670)
                    {
                        //---------اتصال به کارتخوان آسان پرداخت--------------
                        if ((int)resultCode == -1)
                        {
                            var status_code = data.Extras.Get("status_code"); // کد بازگشت تراکنش
                            var status_message = data.Extras.Get("status_message"); // پیام خطا - در صورت ناموفق بودن تراکنش مقدار این کلید تهی خواهد بود
                            // status_code "0" is success, and any other code is turned into a
                            // message by a status-code lookup with the code appended.
                            if (status_code.ToString() == "0")
                            {
                                paied = 1;
                                Message = "";
                                try
                                {
                                    SetPosInfo(Params.PackNumber);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                Message = AsanPardakht.AsanPardakht_StatusCodeMessage.GetMessage(status_code.ToString());
                                Message += "\r\nStatusCode:" + status_code.ToString();
                                paied = -2;
                            }

                        }
                        else
                        {
                            // A non-OK result code from the pending intent is reported as a
                            // general failure.
                            paied = -3;
                            Message = "عملیات پرداخت با خطا مواجه شد.";
                        }
                        //--------------------end-----------------------
                    }
                    else if (requestCode == 671)
                    {
                        if ((int)resultCode == -1)
                        {
                            // The PaymentResult extra is parsed as JSON with Json.NET, and
                            // resultCode 0 means success. Any other code is turned into an error
                            // message with the code and any description appended.
                            var paymentResult = JsonConvert.DeserializeObject<BehPardakht.PaymentResult>(data.Extras.Get("PaymentResult").ToString());
                            if (paymentResult != null)
                            {
                                if (paymentResult.resultCode == 0)
                                {
                                    paied = 1;
                                    Message = "";
                                    try
                                    {
                                        SetPosInfo(paymentResult.terminalID);
                                    }
                                    catch
                                    { }
                                }
                                else
                                {
                                    paied = -2;
                                    Message = "عملیات  با خطا مواجه شد.";
                                    Message = "\r\n" + BehPardakht.BehPardakhtErrorHandler.GetErrorMessage(paymentResult.resultCode);
                                    Message += "\r\nResultCode:" + paymentResult.resultCode.ToString();
                                    if (!string.IsNullOrEmpty(paymentResult.resultDescription))
                                    {
                                        Message += "\r\nresultDescription:" + paymentResult.resultDescription;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-OK result code is reported together with its value.
                            paied = -3;
                            Message = "عملیات  با خطا مواجه شد.";
                            Message += "\r\nresultCode: " + resultCode.ToString();
                        }
                    }
                    else
                        MyService.WebServiceInstance.AndroidErrorLog("OnActivityResult", "requestCode IS = " + requestCode.ToString(), "Result.Canceled :" + Result.Canceled.ToString());
                } //if (data != null)
            }
            catch (Exception ex)
            {
                // Any exception while reading a reply becomes -100, with the exception text and
                // the result code in the message.
                paied = -100;
                Message = "پرداخت با خطا مواجه شد.\r\n" + ex.Message + "\r\nکدخطای دریافتی: " + resultCode.ToString();
            }

            // Only a successful payment is saved. If Save_Payments fails, the screen stays open
            // with its toast so that the payment can be saved again.
            if (paied == 1)
            {
                if (Save_Payments())
                    CloseActivity();        // برگشت به صفحه تسویه فاکتور
            }

            // The toast uses the application context and runs for failures and for the default
            // bad-data text, never after a success whose message was cleared.
            if (!string.IsNullOrEmpty(Message))
                Toast.MakeText(ApplicationContext, Message, ToastLength.Long).Show();
        }
        /// <summary>
        /// Registers a receiver for the "com.pec.ThirdCompany" action once per process.
        /// Params.ParsianRegister is set only after RegisterReceiver succeeds, so a failed attempt
        /// is retried on the next OnCreate.
        /// </summary>
        private void RegistryParsian()
        {
            if (Params.ParsianRegister == false)
            {
                try
                {
                    IntentFilter filter = new IntentFilter();
                    filter.AddAction("com.pec.ThirdCompany");
                    ParsianSetting mMyResultReceiver = new ParsianSetting();
                    RegisterReceiver(mMyResultReceiver, filter);
                    Params.ParsianRegister = true;

                }
                catch (Exception ex)
                {
                    PublicFuncs.Builder(this, null, "آماده سازی دستگاه پارسیان، جهت اتصال به دستگاه کارتخوان با خطا مواجه شد\n\r" + Params.ErrorInBradetoOrder + "\n\r" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
                }
            }
        }

        /// <summary>
        /// Returns 0 for a null field, blank text or "0". Otherwise it strips commas and parses,
        /// giving 0 for anything that is not a valid long. For example, "1,250,000" gives 1250000
        /// and "12a" gives 0. The catch logs through ErrorLog.SaveErrorLogOnServer and returns 0.
        /// </summary>
        private long ParseAmount(EditText textBox)
        {
            try
            {
                return (textBox != null && !string.IsNullOrWhiteSpace(textBox.Text) && textBox.Text != "0") ?
                       (long.TryParse(textBox.Text.Replace(",", ""), out long value) ? value : 0) : 0;
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "ParseAmount", this, ex);
                return 0;
            }
        }
        /// <summary>
        /// Receives the amount chosen in a BillModal dialog. methodeType 1 targets the coupon field
        /// and any other value targets customer club. The amount is capped at the remainder left by
        /// the other methods. For example, final 500000, paid 100000 and cash 250000 leave 150000,
        /// so a coupon of 200,000 is written as 150,000.
        /// </summary>
        void BillModal.IOnTotaolAmountEnteredListener.OnTotaolAmountEntered(string totalAmount, string couponItemsId, int methodeType)
        {
            // حالت‌های مقدار می‌تونند "123,456" باشن، پس پاک‌سازی
            var raw = (totalAmount ?? "0").Replace(",", "").Trim();
            // Unparsable or negative amounts become 0, which later writes "0" into the target
            // field, since the minimum of 0 and a positive remainder is 0.
            if (!long.TryParse(raw, out var total) || total <= 0) total = 0;

            // اگر کوپن است، ID ذخیره شود؛ در غیر این صورت بدون تغییر
            if (methodeType == 1 && !string.IsNullOrEmpty(couponItemsId))
                txtCoupon.Tag = couponItemsId;

            // پرداخت‌های فعلی هر مودالی که باز شود
            long Cash = PublicFuncs.ParseAmount(txtCash as EditText);
            // Every field is read so that the other methods' total can be built, leaving out the
            // target field's own value.
            long POS = PublicFuncs.ParseAmount(txtPOS as EditText);
            long DepositAccount = PublicFuncs.ParseAmount(txtDepositAccount as EditText);
            long PersonalAccount = PublicFuncs.ParseAmount(txtPersonalAccount as EditText);
            long Coupon = PublicFuncs.ParseAmount(txtCoupon as EditText);
            long CustomerClub = PublicFuncs.ParseAmount(txtCustomerClub as EditText);

            // جمع پرداخت‌های روش‌های دیگر
            long paidOthers = Cash + POS + DepositAccount + PersonalAccount
                              + (methodeType == 1 ? CustomerClub : Coupon);

            // For the coupon the others include customer club, and for customer club they include
            // the coupon.
            long remaining = FactorAmount - PayAmount - paidOthers;

            if (remaining <= 0)
            {
                // اگر چیزی باقی نمونده صفرش کن
                if (methodeType == 1) txtCoupon.Text = "0";
                else txtCustomerClub.Text = "0";
                // When nothing is left to pay, the target field is reset to "0" whatever amount
                // was entered.
                return;
            }

            // اگر از باقیمانده بیشتر واردکرده، با باقیمانده پرش کن پایین
            long allowed = Math.Min(total, remaining);

            // The capped amount is written with thousands separators into the coupon or club field
            // according to methodeType.
            if (methodeType == 1) txtCoupon.Text = PublicFuncs.Money_separator(allowed.ToString());
            else txtCustomerClub.Text = PublicFuncs.Money_separator(allowed.ToString());
        }
    }
}
