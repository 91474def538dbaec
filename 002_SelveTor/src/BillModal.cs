/*
 * A dialog fragment that lets the cashier add a service charge, a delivery fee, a discount,
 * customer-club points or a purchase voucher to the current bill, with the behaviour chosen by the
 * integer ModalType. OnCreateView inflates one shared layout and, for each mode, shows or hides
 * rows, sets titles, length limits and input types, then focuses the field that mode needs. Modes
 * 0 to 2 write their results straight into the shared AmountParams totals and ask BillInstance to
 * refresh. Modes 3 and 4 pass an amount back through the listener interface instead. ModalType and
 * BillInstance are read during view creation and in the click handlers, so they must be set before
 * the dialog is shown.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using static Android.Views.View;


namespace SelveTor
{
    /// <summary>
    /// Dialog for adding an amount to the bill. One layout serves five modes, and the public
    /// ModalType field selects which controls are visible and what the OK button does.
    /// </summary>
    [Obsolete]
    public class BillModal : DialogFragment
    {
        /// <summary>
        /// Receives the entered amount in modes 3 and 4 and from the add-all-grant button. It may
        /// be null, and every call goes through ?. so a missing listener only skips the callback.
        /// </summary>
        IOnTotaolAmountEnteredListener _listener;
        EditText txtPrecent = null;
        EditText txtAmount = null;
        EditText txtTotalAmount = null;
        Button btnOk;
        Button btnAddAllRemainGrantToFactor;
        NumberTextWatcher _amount;
        /// <summary>
        /// Selects the mode: 0 service charge, 1 delivery fee, 2 discount, 3 customer club, and any
        /// other value the voucher flow. It is read in OnCreateView, so it has to be assigned
        /// before the dialog is shown.
        /// </summary>
        public int ModalType = 0;
        /// <summary>
        /// The bill being edited. The discount calculation reads its total from here, and
        /// confirming in modes 0 to 2 updates its coupon list and refreshes its amounts.
        /// </summary>
        public BillActivity BillInstance = null;
        EditText txtDiscountCode = null;
        TextView TVDiscountCode = null;
        LinearLayout layDiscountCode = null;
        LinearLayout layTotalAmount = null;
        LinearLayout layAddAllRemainGrantToFactor = null;
        TextView TVDiscountInfo = null;
        TextView TVTotalAmount = null;
        /// <summary>
        /// The coupon discount as a whole-number string. BtnCalculateDisCode_Click sets it, and
        /// btnOk_Click adds it to SellDiscountAmount; it stays "0" when no coupon was calculated.
        /// </summary>
        public string FinalDiscountAmount = "0";
        /// <summary>
        /// Filled by reference from the coupon web-service call. It is the key used to stop the
        /// same coupon being applied twice to one bill.
        /// </summary>
        public string CouponNumber = "";

        public BillModal(IOnTotaolAmountEnteredListener listener = null)
        {
            _listener = listener;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {


            // Builds the layout once for every mode, then customises it per mode inside the try
            // block. Any failure there is reported in an error dialog instead of crashing the app.
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.BuyPlus, container, false);
            try
            {
                TVDiscountCode = view.FindViewById<TextView>(Resource.Id.TVDiscountCode);
                txtDiscountCode = view.FindViewById<EditText>(Resource.Id.txtDiscountCode);

                TextView lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);

                TextView lblAmount = view.FindViewById<TextView>(Resource.Id.lblAmount);
                TextView lblTotalAmount = view.FindViewById<TextView>(Resource.Id.lblTotalAmount);

                btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
                btnAddAllRemainGrantToFactor = view.FindViewById<Button>(Resource.Id.btnAddAllRemainGrantToFactor);
                Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
                Button btnCalc = view.FindViewById<Button>(Resource.Id.btnCalc);

                layDiscountCode = view.FindViewById<LinearLayout>(Resource.Id.layDiscountCode);
                layTotalAmount = view.FindViewById<LinearLayout>(Resource.Id.layTotalAmount);
                layAddAllRemainGrantToFactor = view.FindViewById<LinearLayout>(Resource.Id.layAddAllRemainGrantToFactor);
                TVDiscountInfo = view.FindViewById<TextView>(Resource.Id.TVDiscountInfo);
                TVTotalAmount = view.FindViewById<TextView>(Resource.Id.TVTotalAmount);

                txtPrecent = view.FindViewById<EditText>(Resource.Id.editText1);
                txtAmount = view.FindViewById<EditText>(Resource.Id.editText2);
                txtTotalAmount = view.FindViewById<EditText>(Resource.Id.editText3);

                // Default state before the mode-specific branches: the discount-code controls, the
                // info line and the club-only rows are hidden, and each branch turns on what it
                // needs. TVDiscountInfo starts Invisible, not Gone, and btnOk_Click uses that
                // state to tell whether a discount code has been checked yet.
                TVDiscountCode.Visibility = ViewStates.Invisible;
                txtDiscountCode.Visibility = ViewStates.Invisible;
                TVDiscountInfo.Visibility = ViewStates.Invisible;
                layTotalAmount.Visibility = ViewStates.Gone;
                layAddAllRemainGrantToFactor.Visibility = ViewStates.Gone;
                btnAddAllRemainGrantToFactor.Click += BtnAddAllRemainGrantToFactor_Click;
                // The watcher adds thousands separators to txtAmount, which is why every later
                // read of this field strips commas before parsing.
                _amount = new NumberTextWatcher(txtAmount, true);
                _amount.EnableCommaFormatting = true;
                txtAmount.AddTextChangedListener(_amount);

                if (ModalType == 0)
                {
                    layDiscountCode.Visibility = ViewStates.Gone;
                    lblTitle.Text = "افزودن حق سرویس";
                    // Percent fields are limited to three characters, enough for values up to 100.
                    PublicFuncs.ApplyMaxLengthTo(txtPrecent, 3);
                }
                else if (ModalType == 1)
                {
                    layDiscountCode.Visibility = ViewStates.Gone;
                    lblTitle.Text = "افزودن هزینه پیک";
                    PublicFuncs.ApplyMaxLengthTo(txtPrecent, 3);
                }
                else if (ModalType == 2)
                {
                    lblTitle.Text = "افزودن تخفیف";
                    TVDiscountCode.Visibility = ViewStates.Visible;
                    txtDiscountCode.Visibility = ViewStates.Visible;
                    PublicFuncs.ApplyMaxLengthTo(txtPrecent, 3);
                }
                else if (ModalType == 3)
                {
                    // Customer-club mode. txtPrecent shows the remaining points read-only,
                    // txtAmount takes the points to spend, and txtTotalAmount shows their money
                    // value, which TxtAmount_TextChanged recalculates on each edit.
                    PublicFuncs.ApplyMaxLengthTo(txtPrecent, 20);
                    PublicFuncs.ApplyMaxLengthTo(txtAmount, 19);
                    PublicFuncs.ApplyMaxLengthTo(txtTotalAmount, 20);
                    lblTitle.Text = "باشگاه مشتریان";
                    lblAmount.Text = "امتیاز مشتری";

                    layAddAllRemainGrantToFactor.Visibility = ViewStates.Visible;
                    // Whole numbers only, because points are compared against RemainGrant and
                    // converted to money.
                    txtAmount.InputType = InputTypes.ClassNumber;
                    txtPrecent.Enabled = false;
                    lblTotalAmount.Text = "باشگاه";
                    txtTotalAmount.Enabled = false;
                    layDiscountCode.Visibility = ViewStates.Gone;
                    layTotalAmount.Visibility = ViewStates.Visible;
                    // Round-trips RemainGrant through a safe long parse so the displayed value is
                    // a whole number with separators. If it does not parse, 0 is shown.
                    txtPrecent.Text = PublicFuncs.Money_separator((SafeParser.ParseLongSafe(Params.RemainGrant.ToString(), 0L)).ToString());
                    txtAmount.TextChanged += TxtAmount_TextChanged;
                }
                else
                {
                    // Voucher mode. The voucher code is typed into txtPrecent, and txtAmount stays
                    // disabled until the code has been checked and its amount filled in. The OK
                    // button's Tag tracks the two-step flow: "0" means not yet checked.
                    PublicFuncs.ApplyMaxLengthTo(txtPrecent, 20);
                    PublicFuncs.ApplyMaxLengthTo(txtAmount, 19);
                    lblTitle.Text = "بُنِ خرید";
                    lblAmount.Text = "کد بُن";
                    lblTotalAmount.Text = "مبلغ کل بُن";
                    btnOk.Text = "بررسی بُن";
                    btnOk.Tag = "0";
                    txtTotalAmount.Enabled = false;
                    layDiscountCode.Visibility = ViewStates.Gone;
                    txtAmount.Enabled = false;
                }
                btnOk.Click += btnOk_Click;
                btnCancel.Click += btnCancel_Click;
                btnCalc.Click += BtnCalculateDisCode_Click;


                List<ControlsForFont> _controlsForFont = new List<ControlsForFont>();
                _controlsForFont.Add(new ControlsForFont { Control = txtPrecent, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Bold });
                _controlsForFont.Add(new ControlsForFont { Control = txtAmount, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Bold });
                _controlsForFont.Add(new ControlsForFont { Control = txtTotalAmount, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Bold });

                _controlsForFont.Add(new ControlsForFont { Control = btnCancel, FontName = Params.FontNames.Neda, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = btnOk, FontName = Params.FontNames.Neda, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = btnAddAllRemainGrantToFactor, FontName = Params.FontNames.Neda, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = lblTitle, FontName = Params.FontNames.Neda, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = lblTotalAmount, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = lblAmount, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = TVDiscountCode, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = txtDiscountCode, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = TVDiscountInfo, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                _controlsForFont.Add(new ControlsForFont { Control = TVTotalAmount, FontName = Params.FontNames.Samim, FontStyle = Params.FontStyles.Normal });
                PublicFuncs.SetFontsAndStyle(_controlsForFont);

            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(null, this, "Error in OnCreateView.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error);
            }

            // Sets the keyboard type on the field that will receive focus. Numeric fields get
            // decimal input, except the club points field, which takes whole numbers only. The
            // discount code field gets plain text without suggestions.
            var targetEt = GetTargetEditText();
            if (targetEt == txtPrecent || targetEt == txtAmount || targetEt == txtTotalAmount)
            {
                if (ModalType == 3 && targetEt == txtAmount)
                    targetEt.InputType = InputTypes.ClassNumber;
                else
                    targetEt.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                targetEt.ImeOptions = Android.Views.InputMethods.ImeAction.Done;
            }
            else if (targetEt == txtDiscountCode)
            {
                targetEt.InputType = InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
                targetEt.ImeOptions = Android.Views.InputMethods.ImeAction.Done;
            }

            FocusAndShowIme(targetEt);
            return view;
        }
        /// <summary>
        /// Chooses the field to focus for the current mode: the percent field for service and
        /// delivery, the code field for discounts, the points field for the club, and txtPrecent
        /// (the voucher code) otherwise.
        /// </summary>
        private EditText GetTargetEditText()
        {
            switch (ModalType)
            {
                case 0:
                case 1:
                    return txtPrecent;          // حق سرویس / هزینه پیک: فقط درصد
                case 2:
                    return txtDiscountCode;     // تخفیف: فقط کد تخفیف
                case 3:
                    return txtAmount;           // باشگاه مشتریان: مبلغ
                default:
                    return txtPrecent;
            }
        }


        /// <summary>
        /// Called from both OnCreateView and OnStart. It returns early if there is no target,
        /// activity or dialog window yet. The 100 ms delay lets the dialog finish laying out before
        /// focus is requested and the keyboard is shown.
        /// </summary>
        private void FocusAndShowIme(EditText target, bool selectAll = true)
        {
            if (target == null || Activity == null || Dialog?.Window == null) return;

            // پنجره‌ی دیالوگ را وادار کن کیبورد را باز بگذارد
            Dialog.Window.SetSoftInputMode(SoftInput.StateVisible | SoftInput.AdjustResize);

            target.PostDelayed(() =>
            {
                // فوکوس مطمئن
                target.RequestFocus();

                // اگر خالی نیست، متن را انتخاب کن (اختیاری)
                if (selectAll && !string.IsNullOrEmpty(target.Text))
                    target.SelectAll();

                // بالا آوردن قطعی IME
                var imm = (Android.Views.InputMethods.InputMethodManager)Activity.GetSystemService(global::Android.Content.Context.InputMethodService);
                imm?.ShowSoftInput(target, Android.Views.InputMethods.ShowFlags.Implicit);
            }, 100); // کمی تاخیر تا دیالوگ کاملا بالا بیاید
        }


        /// <summary>
        /// Spends every remaining club point at once. It reads the displayed RemainGrant back
        /// without separators, scales it by 10 when MoneyUnit is "1", and multiplies by
        /// GrantToMoney. For example, 500 points with unit "1" and a rate of 5 give 500 × 10 × 5 =
        /// 25000. Only the amount is sent to the listener, so the coupon id is empty and the method
        /// type is 0.
        /// </summary>
        void BtnAddAllRemainGrantToFactor_Click(object sender, EventArgs e)
        {
            decimal amount = SafeParser.ParseDecimalSafe(txtPrecent.Text.Replace(",", ""), 0);
            if (Params.MoneyUnit == "1")
                amount = amount * 10;
            decimal totalAmount = amount * (decimal)Params.CC_Settings.GrantToMoney;
            _listener?.OnTotaolAmountEntered(totalAmount.ToString());
            Dismiss();
        }

        /// <summary>
        /// Runs the focus and keyboard logic again once the dialog is started, in case the window
        /// was not available during OnCreateView.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            var target = GetTargetEditText();
            FocusAndShowIme(target);
        }

        /// <summary>
        /// Recomputes the money value of the entered club points on every edit.
        /// </summary>
        private void TxtAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ModalType != 3)
                return;

            // An empty field is reset to "0". Setting Text raises this handler again, and that
            // pass computes a value of 0.
            if (String.IsNullOrEmpty(txtAmount.Text))
            {
                txtAmount.Text = "0";
                return;
            }

            decimal TotalAmount = decimal.Parse(txtAmount.Text.Replace(",", ""));
            // The check runs on raw points before unit scaling. Entering more than RemainGrant
            // shows a warning and resets the field to "0".
            if (TotalAmount > Params.RemainGrant)
            {
                TVDiscountInfo.Visibility = ViewStates.Visible;
                TVDiscountInfo.Text = "مقدار وارد شده بیشتر ازامتیاز باشگاه مشتریان می باشد.";
                txtAmount.Text = "0";
                return;
            }

            // Example: 200 points with MoneyUnit "1" and GrantToMoney 5 give 200 × 10 × 5 = 10000,
            // which is shown as 10,000.
            if (Params.MoneyUnit == "1")
                TotalAmount = TotalAmount * 10;
            decimal money = TotalAmount * (decimal)Params.CC_Settings.GrantToMoney;

            txtTotalAmount.Text = PublicFuncs.Money_separator(money.ToString());
            return;
        }

        /// <summary>
        /// Checks a typed discount code against the web service and stores the result in
        /// FinalDiscountAmount. It does not change bill totals; btnOk_Click applies them. It
        /// requires user access level 53, and a code of "0" is silently ignored.
        /// </summary>
        private void BtnCalculateDisCode_Click(object sender, EventArgs e)
        {
            try
            {
                ////////چک کردن سطح دسترسی///
                if (!PublicFuncs.Check_UserAccessLevel(53))
                {
                    return;
                }
                string discountCode = PublicFuncs.MakeEnglishNumbers(txtDiscountCode.Text.Trim());
                if (string.IsNullOrEmpty(discountCode))
                {
                    TVDiscountInfo.Visibility = ViewStates.Visible;
                    TVDiscountInfo.Text = "لطفا کد تخفیف را وارد نمایید.";
                    return;
                }
                if (discountCode != "0")
                {
                    decimal taxPercent = 0m;
                    string Response = "";

                    // Passes the current bill total. On success the service fills taxPercent and
                    // CouponNumber by reference; on failure it fills Response with the message
                    // shown to the user, and the code field and discount are cleared.
                    if (MyService.WebServiceInstance.Check_Coupon_Info(Params.CustomerId, BillInstance.GetTotalAmount(), discountCode, 1, ref taxPercent, ref CouponNumber, ref Response) == false)
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        TVDiscountInfo.Text = Response;
                        txtDiscountCode.Text = "";
                        FinalDiscountAmount = "0";
                        AmountParams.SellDiscountAmount = AmountParams.SellDiscountAmount;

                    }
                    else
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        // A value under 100 is treated as a percentage of the factor total. For
                        // example, 10 on a total of 2,000,000 gives 200000. Anything of 100 or
                        // more is taken as a fixed amount, so 150000 gives 150000. The cast to
                        // long drops fractions, so 92592.525 becomes 92592.
                        if (taxPercent < 100)
                        {
                            float DiscountPercent = float.Parse(taxPercent.ToString());
                            double DiscountAmount = PublicFuncs.Get_Factor_Total_Amount() * DiscountPercent / 100d;
                            FinalDiscountAmount = ((long)DiscountAmount).ToString();
                            TVDiscountInfo.Text = DiscountPercent + "  درصد به مجموع تخفیف ها اضافه شد.";
                        }
                        else
                        {
                            FinalDiscountAmount = ((long)taxPercent).ToString();
                            TVDiscountInfo.Text = " مبلغ " + PublicFuncs.Money_separator(FinalDiscountAmount) + " به مجموع تخفیف ها اضافه شد ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TVDiscountInfo.Visibility = ViewStates.Visible;
                TVDiscountInfo.Text = " محاسبه کد تخفیف برای کالا با خطا مواجه شد " + ex.Message;
            }
        }


        /// <summary>
        /// The no-title feature has to be requested before the base call, because the base class
        /// sets the dialog's content, after which window features can no longer be requested.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        /// <summary>
        /// Holds the voucher returned by the first OK click so the second click can send its Id.
        /// </summary>
        public WebService.CouponItemInfo itemInfo { get; set; }

        /// <summary>
        /// Modes 3 and 4 return a comma-free amount through the listener. All other modes add their
        /// values to AmountParams and refresh the bill.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ModalType == 3 || ModalType == 4)
            {
                if (ModalType == 3)
                {
                    // Club mode sends the calculated money value with method type 0 and no coupon
                    // id.
                    _listener?.OnTotaolAmountEntered(txtTotalAmount.Text.Replace(",", ""), "", 0);
                    Dismiss();
                }
                else
                {

                    if (TVDiscountInfo.Visibility == ViewStates.Visible)
                    {
                        TVDiscountInfo.Text = "";
                    }
                    if (string.IsNullOrEmpty(txtPrecent.Text.Trim()))
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        TVDiscountInfo.Text = "کد بُنِ را وارد نمایید";
                        return;
                    }
                    // First click, with Tag "0": the voucher is looked up by code. A null result
                    // or a ResId of 0 or less shows an error and keeps Tag at "0". Success sets
                    // Tag to "1", relabels the button and fills the voucher amount. The next click
                    // then sends that amount and the voucher Id with method type 1.
                    if (btnOk.Tag.ToString() == "0")
                    {
                        itemInfo = MyService.WebServiceInstance.CouponItemInfo_ByNumber(txtPrecent.Text);
                    }
                    if (itemInfo == null && btnOk.Tag.ToString() == "0")
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        TVDiscountInfo.Text = "خطا در درخواست بررسی بُنِ خرید.";
                        return;
                    }
                    else if (itemInfo.ResId <= 0 && btnOk.Tag.ToString() == "0")
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        TVDiscountInfo.Text = itemInfo.ResMessage;
                        return;
                    }
                    else if (btnOk.Tag.ToString() == "0")
                    {
                        btnOk.Tag = "1";
                        btnOk.Text = "تایید";
                        txtAmount.Text = PublicFuncs.Money_separator(itemInfo.CouponAmount.ToString());
                        return;
                    }
                    else
                    {
                        _listener?.OnTotaolAmountEntered(txtAmount.Text.Replace(",", ""), itemInfo.Id.ToString(), 1);
                        Dismiss();
                    }
                }
            }
            else
            {
                // Empty fields become "0" so the parses below get a number.
                if (String.IsNullOrEmpty(txtPrecent.Text))
                    txtPrecent.Text = "0";
                if (String.IsNullOrEmpty(txtAmount.Text))
                    txtAmount.Text = "0";
                //اگر برای کد تخقیف وارد کردیم باید محاسبه(دکمه ...) کنیم
                if (TVDiscountInfo.Visibility == ViewStates.Invisible && !String.IsNullOrEmpty(txtDiscountCode.Text))
                {
                    TVDiscountInfo.Visibility = ViewStates.Visible;
                    TVDiscountInfo.TextSize = 12;
                    TVDiscountInfo.Text = "کاربر محترم،برای برسی کد تخفیف بر روی کلید\u200C(...)کلیک نمایید.";
                }
                else
                {
                    // The percent field is parsed as a float and the amount field as a long. Each
                    // mode adds them to its running totals, so confirming the dialog again
                    // accumulates values rather than replacing them.
                    float FirstCtrlValue = SafeParser.ParseFloatSafe(txtPrecent.Text, 0, true);

                    // بررسی مقدار واردشده
                    long SecondCtrlValue = SafeParser.ParseLongSafe(txtAmount.Text, 0);

                    //بررسی کوپن اضافه نشده باشد
                    if (BillInstance.lstCouponNumbers.ContainsKey(CouponNumber))
                    {
                        TVDiscountInfo.Visibility = ViewStates.Visible;
                        TVDiscountInfo.Text = "کد تخفیف وارد شده قبلا دراین فاکتور استفاده شده است.";
                        return;
                    }

                    // Each mode adds to its own pair of totals: service charge for 0, delivery fee
                    // for 1, and discount for 2.
                    if (ModalType == 0)
                    {
                        AmountParams.ServicePrecent += FirstCtrlValue;
                        AmountParams.ServiceAmount += SecondCtrlValue;
                    }
                    else if (ModalType == 1)
                    {
                        AmountParams.DeliveryPrecent += FirstCtrlValue;
                        AmountParams.DeliveryAmount += SecondCtrlValue;
                    }
                    else if (ModalType == 2)
                    {
                        // When DiscountForItems is "1", the discount percent goes to the per-item
                        // total and the product discounts are recalculated. Otherwise it is added
                        // to the invoice-level sell discount.
                        if (AmountParams.DiscountForItems == "1")
                        {
                            AmountParams.DiscountPrecentForItems += (decimal)FirstCtrlValue;
                            if (AmountParams.DiscountPrecentForItems != 0)
                                PublicFuncs.Reset_ProductDiscounts(AmountParams.DiscountPrecentForItems);
                        }
                        else
                            AmountParams.SellDiscountPrecent += FirstCtrlValue;

                        AmountParams.SellDiscountAmount += SecondCtrlValue;

                    }

                    // The coupon is recorded with its amount so the duplicate check above rejects
                    // it next time. Its discount is then added in every mode 0 to 2; it is 0 when
                    // no coupon was calculated.
                    if (!string.IsNullOrEmpty(CouponNumber))
                        BillInstance.lstCouponNumbers.Add(CouponNumber, FinalDiscountAmount);
                    //افزودن مبلغ تخفیف جدید به مجموع تخیفها/
                    AmountParams.SellDiscountAmount += long.Parse(FinalDiscountAmount);

                    // Refreshes the bill's displayed amounts from the updated AmountParams before
                    // closing.
                    BillInstance.Fill_Amounts();
                    Dismiss();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Callback for modes 3 and 4 and the add-all-grant button. totalAmount is sent without
        /// separators. methodeType is 0 for club points and 1 for a voucher, whose Id is passed as
        /// CouponItemsId.
        /// </summary>
        public interface IOnTotaolAmountEnteredListener
        {
            void OnTotaolAmountEntered(string totalAmount = "", string CouponItemsId = "", int methodeType = 0);
        }

    }
}
