/*
 * Shows the bill for the order lines in Params.lstFactorItems, works its totals out of
 * AmountParams, and saves the order through the web service, either directly or after a card
 * payment on an Android terminal. OnCreate binds the views, loads the customer's discount, calls
 * Fill_Amounts and registers the terminal. The BillModal and KnowWays dialogs write back into this
 * instance's public members. BtnSave_Click saves with no payment. BtnPos_Click builds one payment
 * row for the amount still due and sends it to the configured terminal, whose reply in
 * OnActivityResult or a callback records the terminal and saves. After a successful save,
 * Close_AfterSave prints, clears the shared order state and leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using SelveTor.Classes;
using SelveTor.Novin;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;

namespace SelveTor
{
    /// <summary>
    /// Bill of the order in Params.lstFactorItems: shows the amounts, adds service, delivery and
    /// discount through BillModal, records how the customer found the shop, then saves the order
    /// with Save_Factor. A card payment taken here is saved together with the order.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class BillActivity : Activity
    {
        /// <summary>
        /// Only created in OnCreate for terminal type 1 and otherwise null. RegistryPos takes it by
        /// ref, Send_Amount_ToPos refuses type 1 while it is null, and RePrintFactor receives it
        /// for printing.
        /// </summary>
        private SDKManager sdkManager = null;

        //---كنترلها-------
        private TextView txtCustomerName, txtTotalAmount, txtDiscountAmount, txtServiceAmount, txtDeliveryAmount, txtTaxAmount, txtPackagingAmount, txtFinalAmount;
        /// <summary>
        /// btnSave is disabled while a plain save runs, so a second tap cannot send the order
        /// twice.
        /// </summary>
        private Button btnSave, btnPos;
        private CheckBox chkPrintFactor;
        public Button btnAddKnowWay;

        /// <summary>
        /// [0] = id, [1] = text of the chosen way; set by the KnowWays dialog.
        /// </summary>
        public string[] KnowWay_Id = new string[] { "0", "" };
        /// <summary>
        /// Coupon number -> discount amount, so a code is not used twice on one bill.
        /// </summary>
        public Dictionary<string, string> lstCouponNumbers = new Dictionary<string, string>();
        /// <summary>
        /// Mirrors chkPrintFactor. Both save paths pass it to Close_AfterSave, and the header
        /// stores it as IsPrinted.
        /// </summary>
        public bool PrintFactor = true;
        /// <summary>
        /// True while the Sadad print service has the invoice; SadadPrintResultReceiver clears it.
        /// </summary>
        public bool _waitForSadadPrintCallback = false;

        //----پرداخت همراه سفارش
        WebService.FactorPayment_Items[] DP_DataPayments = new WebService.FactorPayment_Items[0];
        /// <summary>
        /// Stays "0" until Save_Final_Factor gets a positive id from the server. From then on it is
        /// the id that gets printed, and its non-zero value makes OnActivityResult ignore further
        /// terminal replies.
        /// </summary>
        private string SavedFactorId = "0";
        /// <summary>
        /// Close_AfterSave can run twice when printing finishes later, and this flag keeps the
        /// second run from printing again.
        /// </summary>
        private bool Printed = false;

        /// <summary>
        /// Everything in the first try depends on the layout. A failure there is logged to the
        /// server, but the terminal setup in the second try still runs.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.BillActivity);
            // Registered first, so dialogs, receivers and callbacks that look up the live bill
            // through Params.MyBill find this instance. OnDestroy clears it only while it still
            // points here.
            Params.MyBill = this;

            try
            {
                TextView txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
                txtCustomerName = FindViewById<TextView>(Resource.Id.txtCustomerName);
                txtTotalAmount = FindViewById<TextView>(Resource.Id.txtTotalAmount);
                txtDiscountAmount = FindViewById<TextView>(Resource.Id.txtDiscountAmount);
                txtServiceAmount = FindViewById<TextView>(Resource.Id.txtServiceAmount);
                txtDeliveryAmount = FindViewById<TextView>(Resource.Id.txtDeliveryAmount);
                txtTaxAmount = FindViewById<TextView>(Resource.Id.txtTaxAmount);
                txtPackagingAmount = FindViewById<TextView>(Resource.Id.txtPackagingAmount);
                txtFinalAmount = FindViewById<TextView>(Resource.Id.txtFinalAmount);
                ListView lvList = FindViewById<ListView>(Resource.Id.lvList);
                Button btnService = FindViewById<Button>(Resource.Id.btnService);
                Button btnDelivery = FindViewById<Button>(Resource.Id.btnDelivery);
                Button btnDiscount = FindViewById<Button>(Resource.Id.btnDiscount);
                btnAddKnowWay = FindViewById<Button>(Resource.Id.btnAddKnowWay);
                chkPrintFactor = FindViewById<CheckBox>(Resource.Id.chkPrintFactor);
                btnSave = FindViewById<Button>(Resource.Id.btnSave);
                btnPos = FindViewById<Button>(Resource.Id.btnPos);
                Button btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

                // A FactorId of "0" marks a new order, and any other value is an existing invoice
                // being edited, whose number is shown in the title.
                txtTitle.Text = Params.FactorId == "0" ? "صورتحساب سفارش" : "صورتحساب فاکتور " + Params.FactorNumber;
                txtCustomerName.Text = string.IsNullOrEmpty(Params.CustomerName) ? "فروش نقدی" : Params.CustomerName;

                // An edited invoice keeps the way stored on the server; a new order starts without one.
                if (Params.FactorId != "0")
                {
                    // An empty stored id falls back to "0" and a null text to "", so the
                    // DeliverTo2 and DeliverTo3 values built from KnowWay_Id start from non-null
                    // strings.
                    KnowWay_Id[0] = string.IsNullOrEmpty(Params.KnowWayId) ? "0" : Params.KnowWayId;
                    KnowWay_Id[1] = Params.KnowWayText ?? "";
                }
                if (!string.IsNullOrEmpty(KnowWay_Id[1]))
                    btnAddKnowWay.Text = " طریقه آشنایی : " + KnowWay_Id[1];

                // The adapter is given the same list that Get_FactorItems later reads, so the rows
                // shown are the rows saved.
                var adapter = new Classes.Adapters.FactorProductItemsAdapter(this, Params.lstFactorItems);
                lvList.Adapter = adapter;
                adapter.NotifyDataSetChanged();

                chkPrintFactor.Checked = PrintFactor;
                // Keeps the field in step with the box, because the save paths read PrintFactor
                // and never the control.
                chkPrintFactor.CheckedChange += (s, e) => PrintFactor = e.IsChecked;
                // The three buttons open the same dialog and differ only in the ModalType passed:
                // 0, 1 or 2.
                btnService.Click += (s, e) => Show_BillModal(0);
                btnDelivery.Click += (s, e) => Show_BillModal(1);
                btnDiscount.Click += (s, e) => Show_BillModal(2);
                btnAddKnowWay.Click += BtnAddKnowWay_Click;
                btnSave.Click += BtnSave_Click;
                btnPos.Click += BtnPos_Click;
                btnCancel.Click += (s, e) => Finish();

                // Card payment at order time needs the POS access level (7).
                if (!PublicFuncs.Check_UserAccessLevel(7, false))
                    btnPos.Visibility = ViewStates.Gone;

                // Each entry pairs a control with a font index and a style index for
                // PublicFuncs.SetFontsAndStyle to apply in one pass.
                List<ControlsForFont> lstControlsForFont = new List<ControlsForFont>();
                lstControlsForFont.Add(new ControlsForFont { Control = txtTitle, FontName = 1, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtCustomerName, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = txtFinalAmount, FontName = 1, FontStyle = 1 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnService, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnDelivery, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnDiscount, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnAddKnowWay, FontName = 0, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnSave, FontName = 1, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnPos, FontName = 1, FontStyle = 0 });
                lstControlsForFont.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
                PublicFuncs.SetFontsAndStyle(lstControlsForFont);

                // The customer picked on the order screens brings the customer's own discount.
                AmountParams.CustomerDiscountPrecent = SafeParser.ParseFloatSafe(Params.CustomerDiscountPrecent);
                // The customer discount arrives as text in Params and is set before Fill_Amounts,
                // so the first total shown already includes it.
                AmountParams.CustomerDiscountAmount = SafeParser.ParseLongSafe(Params.CustomerDiscountAmount);
                Fill_Amounts();
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, this.GetType().Name, this, ex);
            }

            //--- آماده سازی کارتخوان
            try
            {
                // Only terminal type 1 gets an SDK instance here. RegistryPos is called for every
                // type and may set sdkManager through the ref.
                if (Params.UsedAndroidPos_Type == 1)
                    sdkManager = SDKManager.GetInstance(this);
                FactorsOperations.RegistryPos(this, ref sdkManager, this);
            }
            catch (Exception ex)
            {
                // A terminal failure only shows a toast. The bill can still be saved with the save
                // button.
                Toast.MakeText(this, "ارتباط با کارتخوان با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // A newer bill may already have replaced the reference, so an older instance being
            // destroyed must not clear it.
            if (Params.MyBill == this)
                Params.MyBill = null;
        }

        #region Amounts
        /// <summary>
        /// Total of the order lines and their extras; sent to Check_Coupon_Info by BillModal.
        /// </summary>
        public long GetTotalAmount()
        {
            // BillModal uses this figure for coupon checks, and Fill_Amounts uses it as the base
            // for every percentage.
            return PublicFuncs.Get_Factor_Total_Amount();
        }

        /// <summary>
        /// Written by Fill_Amounts and read by Get_FactorHeader, so the saved header carries the
        /// figures last shown. Fill_Amounts must therefore run after every change to AmountParams
        /// and before saving.
        /// </summary>
        private long TotalAmount, ItemsDiscount, FactorDiscount, ServiceTotal, DeliveryTotal, TaxTotal, PackagingTotal;

        /// <summary>
        /// Works the bill out from AmountParams and the lines, shows it and stores the result in
        /// AmountParams.FactorFinalAmount. Percents apply to the lines' total.
        /// </summary>
        public void Fill_Amounts()
        {
            try
            {
                // Example: lines total 100000 with 5000 item discounts, a fixed discount of 2000
                // and discount percents adding up to 10. That gives FactorDiscount = 2000 + 10000
                // = 12000.
                TotalAmount = GetTotalAmount();
                ItemsDiscount = PublicFuncs.Get_Factor_Total_Discount();
                // The three discount percents are added first and then applied once to
                // TotalAmount, before item discounts. The cast to long drops any fraction, so 10%
                // of 12345 gives 1234.
                FactorDiscount = AmountParams.DiscountAmount + AmountParams.CustomerDiscountAmount + AmountParams.SellDiscountAmount
                    + (long)(TotalAmount * (AmountParams.DiscountPrecent + AmountParams.CustomerDiscountPrecent + AmountParams.SellDiscountPrecent) / 100d);
                // Service and delivery are each a fixed amount plus a percent of TotalAmount. For
                // example, 5% of 100000 plus 0 gives 5000.
                ServiceTotal = AmountParams.ServiceAmount + (long)(TotalAmount * AmountParams.ServicePrecent / 100d);
                DeliveryTotal = AmountParams.DeliveryAmount + (long)(TotalAmount * AmountParams.DeliveryPrecent / 100d);
                // Tax is not derived from TotalAmount here. It is the two tax amounts already held
                // in AmountParams, truncated to long.
                TaxTotal = (long)(AmountParams.Tax_Amount + AmountParams.Tax_ProductCustomAmount);
                PackagingTotal = (long)Params.CostPackagingAmount + AmountParams.PackagingCostAmount_ProductCustom;

                // Continuing the example with service 5000, delivery 3000, tax 9000 and packaging
                // 0: 100000 - 5000 - 12000 + 5000 + 3000 + 9000 = 100000.
                long FinalAmount = TotalAmount - ItemsDiscount - FactorDiscount + ServiceTotal + DeliveryTotal + TaxTotal + PackagingTotal;
                // Rounding down to the base amount is recorded as a discount of its own.
                AmountParams.RoundDiscountAmount = 0;
                // Example: FinalAmount 123450 with base 1000 gives RoundDiscountAmount 450 and a
                // final of 123000. A base of zero, or a final that is zero or negative, skips
                // rounding and avoids a modulo by zero.
                if (AmountParams.RoundFinal && AmountParams.RoundFinal_BaseAmount > 0 && FinalAmount > 0)
                    AmountParams.RoundDiscountAmount = FinalAmount % AmountParams.RoundFinal_BaseAmount;
                // FactorFinalAmount is the value saved as FinalAmount and the base for
                // Get_RemainAmount, so the rounding is already taken off both.
                AmountParams.FactorFinalAmount = FinalAmount - (long)AmountParams.RoundDiscountAmount;

                string Unit = " " + PublicFuncs.GetStrMonyUnit();
                txtTotalAmount.Text = PublicFuncs.Money_separator(TotalAmount.ToString()) + Unit;
                // The discount shown is the same sum of item, bill and rounding discounts that
                // Get_FactorHeader saves as Discount.
                txtDiscountAmount.Text = PublicFuncs.Money_separator((ItemsDiscount + FactorDiscount + (long)AmountParams.RoundDiscountAmount).ToString()) + Unit;
                txtServiceAmount.Text = PublicFuncs.Money_separator(ServiceTotal.ToString()) + Unit;
                txtDeliveryAmount.Text = PublicFuncs.Money_separator(DeliveryTotal.ToString()) + Unit;
                txtTaxAmount.Text = PublicFuncs.Money_separator(TaxTotal.ToString()) + Unit;
                txtPackagingAmount.Text = PublicFuncs.Money_separator(PackagingTotal.ToString()) + Unit;
                txtFinalAmount.Text = PublicFuncs.Money_separator(AmountParams.FactorFinalAmount.ToString()) + Unit;
            }
            catch (Exception ex)
            {
                // On failure the fields and FactorFinalAmount keep the values from the previous
                // successful run.
                Toast.MakeText(this, "محاسبه مبالغ فاکتور با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// What is still to pay: the whole bill for a new order, the bill less the saved payments
        /// for an edited one.
        /// </summary>
        private long Get_RemainAmount()
        {
            // Example: an edited invoice with a final of 150000 and 50000 already paid leaves
            // 100000. A new order ignores FactorPayAmount and owes the whole 150000.
            return AmountParams.FactorFinalAmount - (Params.FactorId == "0" ? 0 : AmountParams.FactorPayAmount);
        }
        #endregion

        #region Events
        /// <summary>
        /// Each call creates a new dialog. The dialog reaches the bill through BillInstance, and
        /// through it can reach Fill_Amounts and lstCouponNumbers.
        /// </summary>
        private void Show_BillModal(int ModalType)
        {
            // ModalType and BillInstance are read when the view is built, so both are set before
            // Show.
            BillModal dialog = new BillModal();
            dialog.ModalType = ModalType;
            dialog.BillInstance = this;
            dialog.Show(FragmentManager.BeginTransaction(), "dialog fragment");
        }

        private void BtnAddKnowWay_Click(object sender, EventArgs e)
        {
            // The dialog is handed this instance and reaches KnowWay_Id and btnAddKnowWay through
            // it.
            KnowWays dialog = new KnowWays();
            dialog.BillActivity_Instance = this;
            dialog.Show(FragmentManager.BeginTransaction(), "dialog fragment");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Runs the same checks as the card path, so an empty order or a failed stock check
            // stops here.
            if (!Check_BeforeSave()) return;

            btnSave.Enabled = false;
            // Drops any payment row left from an earlier card attempt, so a plain save sends no
            // payment and the header's PayAmount is 0.
            DP_DataPayments = new WebService.FactorPayment_Items[0];
            if (Save_Final_Factor())
                Close_AfterSave(PrintFactor);
            // Re-enabled after a failed save so the user can retry. After a successful save
            // Close_AfterSave has usually called Finish already.
            btnSave.Enabled = true;
        }

        private void BtnPos_Click(object sender, EventArgs e)
        {
            if (!Check_BeforeSave()) return;

            // A zero or negative remainder, such as an edited invoice already fully paid, sends
            // nothing to the terminal.
            long Remain = Get_RemainAmount();
            if (Remain <= 0)
            {
                Toast.MakeText(this, "مبلغی برای پرداخت باقی نمانده است.", ToastLength.Long).Show();
                return;
            }

            // Id "0" marks a new payment row. OrderId is "0" for a new order and the invoice id
            // when editing.
            WebService.FactorPayment_Items DP_Item = new WebService.FactorPayment_Items();
            DP_Item.Id = "0";
            DP_Item.OrderId = Params.FactorId;
            DP_Item.Amount = Remain.ToString();
            DP_Item.Date = DateTime.Now;
            DP_Item.Method = "Eftpos";
            // With BankId "0" the payment is booked to cash drawer "1"; otherwise it goes to the
            // chosen bank.
            DP_Item.CashDrawer = Params.BankId == "0" ? "1" : Params.BankId;
            DP_Item.UserId = Params.UserId;
            DP_Item.Comment = "";
            // Both device fields stay empty until SetPosInfo fills them with the terminal's reply.
            DP_Item.PosDeviceModel = "";
            DP_Item.TerminalIdDevice = "";
            // This single row replaces any earlier one. Get_FactorHeader sums it into PayAmount,
            // and Save_Final_Factor sends it with the order.
            DP_DataPayments = new WebService.FactorPayment_Items[] { DP_Item };

            // Without a terminal app the card is read by a separate device, so the order is saved
            // at once.
            if (Params.UsedAndroidPos_Type == Android_PosType.None)
            {
                // On this path the payment row is saved with empty device fields, because no
                // terminal reply exists.
                if (Save_Final_Factor())
                    Close_AfterSave(PrintFactor);
                return;
            }

            // The terminal takes Rial: a Toman amount is sent multiplied by ten.
            string PayAmountByPos = Params.MoneyUnit == "1" ? (Remain * 10).ToString() : Remain.ToString();
            // Example: with MoneyUnit "1" a remainder of 25000 is sent as "250000". Any other unit
            // sends "25000" unchanged.
            Send_Amount_ToPos(PayAmountByPos);
        }

        /// <summary>
        /// With access level 45 the server confirms the stock of the lines before anything is
        /// paid or saved.
        /// </summary>
        private bool Check_BeforeSave()
        {
            // A null or empty line list is rejected before the server is contacted.
            if (Params.lstFactorItems == null || Params.lstFactorItems.Count == 0)
            {
                Toast.MakeText(this, "هیچ آیتمی به فاکتور اضافه نشده است.", ToastLength.Long).Show();
                return false;
            }
            if (PublicFuncs.Check_UserAccessLevel(45, false))
            {
                string ErrorMessage = "";
                // Builds the same header and rows that a save would send, so the stock check sees
                // exactly what would be stored.
                if (!FactorsOperations.CheckProductCountBeforSaveFactor_IsOk(Get_FactorItems(), ref ErrorMessage, Get_FactorHeader()))
                {
                    // The server's message is shown as a warning. Nothing is paid or saved.
                    PublicFuncs.Builder(this, null, ErrorMessage, PublicFuncs.BuilderDialogType.Warning);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Save
        private WebService.Factor_Items Get_FactorHeader()
        {
            // An empty payments array sums to 0. The amount is parsed with the safe parser because
            // the rows keep it as text.
            long PayAmount = DP_DataPayments.Sum(x => SafeParser.ParseLongSafe(x.Amount));
            WebService.Factor_Items Factor = new WebService.Factor_Items();
            Factor.Id = Params.FactorId;
            Factor.CustomerId = Params.CustomerId;
            // Uses the same cash-sale fallback as the name shown in OnCreate.
            Factor.CustomerName = string.IsNullOrEmpty(Params.CustomerName) ? "فروش نقدی" : Params.CustomerName;
            Factor.UserId = Params.UserId;
            Factor.UserName = Params.Username;
            Factor.SoldTo1 = Params.CustomerPhone;
            Factor.SoldTo2 = Params.CustomerAddress;
            Factor.SoldTo3 = Params.t_soldTo3;
            // The comment and the way the customer found the shop travel in the DeliverTo fields.
            Factor.DeliverTo1 = Params.FactorComment;
            // The id and text come from KnowWay_Id, which is "0" and "" unless the dialog or a
            // stored invoice filled them.
            Factor.DeliverTo2 = KnowWay_Id[0];
            Factor.DeliverTo3 = KnowWay_Id[1];
            // A table id is stored only for FactorType "2" with a selected table; every other case
            // stores "0".
            Factor.TableNumber = Params.FactorType == "2" && Params.SelectedTable != null ? Params.SelectedTable.Id.ToString() : "0";
            Factor.PaymentMethod = Params.t_paymentMethod;
            // Gst, TaxAmount and Tax_Amount all carry the same TaxTotal computed in Fill_Amounts.
            Factor.Gst = TaxTotal.ToString();
            Factor.Discount = (ItemsDiscount + FactorDiscount + (long)AmountParams.RoundDiscountAmount).ToString();
            Factor.FinalAmount = AmountParams.FactorFinalAmount.ToString();
            Factor.PayAmount = PayAmount.ToString();
            // Change is always "0" on this screen, since no cash is handed back here.
            Factor.Change = "0";
            Factor.Date = DateTime.Now;
            Factor.IsPrinted = PrintFactor ? 1 : 0;
            Factor.FromMobile = 1;
            Factor.Show = 1;
            Factor.PeykId = Params.t_driver;
            Factor.NumberPepole = Params.NumberPepole;
            Factor.TaxAmount = TaxTotal.ToString();
            // The driver's amount is the delivery total: the fixed amount plus its percent.
            Factor.DriverAmount = DeliveryTotal.ToString();
            Factor.SalesmanId = Params.SalesmanId;
            Factor.SalesmanPrecent = Params.SalesmanPrecent;
            Factor.SalesmanAmount = Params.SalesmanAmount;
            // The raw percents and fixed amounts are stored alongside the computed totals, so the
            // saved invoice records how the totals were formed.
            Factor.DiscountPrecent = AmountParams.DiscountPrecent.ToString();
            Factor.DiscountAmount = AmountParams.DiscountAmount.ToString();
            Factor.ServicePrecent = AmountParams.ServicePrecent.ToString();
            Factor.ServiceAmount = AmountParams.ServiceAmount.ToString();
            Factor.FactorType = Params.FactorType;
            Factor.CustomerDiscountPrecent = AmountParams.CustomerDiscountPrecent.ToString();
            Factor.CustomerDiscountAmount = AmountParams.CustomerDiscountAmount.ToString();
            Factor.CustomerSalesmanAmount = Params.CustomerSalesmanAmount;
            Factor.CustomerSalesmanPrecent = Params.CustomerSalesmanPrecent;
            Factor.FactorSalesmanAmount = Params.FactorSalesmanAmount;
            Factor.TotalSalesmanAmount = Params.TotalSalesmanAmount;
            Factor.TaxPrecent = (decimal)AmountParams.TaxPrecent;
            Factor.Tax_Amount = TaxTotal;
            Factor.TotalServiceAmount = ServiceTotal;
            Factor.RoundDiscountAmount = AmountParams.RoundDiscountAmount;
            Factor.DiscountPrecentForItems = AmountParams.DiscountPrecentForItems;
            return Factor;
        }

        /// <summary>
        /// One row per line. The extras of a line are priced into its unit price and named in its
        /// comment.
        /// </summary>
        private WebService.FactorItem_Items[] Get_FactorItems()
        {
            // ToArray builds the rows at once from the current list. OnePrice adds the extras'
            // price to the unit price, so 40000 with 5000 of extras gives "45000". A line with no
            // StorageId takes the user's storage.
            return Params.lstFactorItems.Select(item => new WebService.FactorItem_Items
            {
                Id = item.Id.ToString(),
                FactorId = Params.FactorId,
                ProductId = item.ProductId.ToString(),
                ProductName = item.ProductName,
                GroupId = item.GroupId.ToString(),
                GroupName = item.GroupName,
                Count = item.Count.ToString(),
                Amta = item.TotalPrice.ToString(),
                Copr = "0",
                Tax = item.TaxPrecent.ToString(),
                OnePrice = (item.Price + FactorsOperations.CalculateTo_TotalPriceProCustom(item.ProductId.ToString(), this)).ToString(),
                DiscountPrecent = item.DiscountPrecent.ToString(),
                SalesmanPrecent = "0",
                SalesmanAmount = "0",
                ItemComment = item.ItemComment + FactorsOperations.FillProductNameAndProDuctCustomName(item.ProductId.ToString(), this),
                StorageId = string.IsNullOrEmpty(item.StorageId) ? Params.UserStorageId : item.StorageId,
                PackagingCostPrecent = item.PackagingCostPrecent.ToString(),
                PackagingCostAmount = item.PackagingCostAmount.ToString(),
                UnitType = item.UnitType
            }).ToArray();
        }

        /// <summary>
        /// Saves the order with the payment taken here (if any). The server answers the invoice
        /// id; "0" or a negative number means nothing was saved.
        /// </summary>
        public bool Save_Final_Factor()
        {
            try
            {
                // Each coupon number goes to the server with the discount amount that BillModal
                // recorded for it.
                WebService.CouponNumbers[] Coupons = lstCouponNumbers.Select(x => new WebService.CouponNumbers { CouponNumber = x.Key, FinalAmount = x.Value }).ToArray();
                // Header, lines, payment rows and coupons are sent in one call, so a card payment
                // is stored only together with the order.
                string Result = MyService.WebServiceInstance.Save_Factor(Get_FactorHeader(), Get_FactorItems(), DP_DataPayments, Coupons);

                // A reply that does not parse as a number is treated as 0, so an error text also
                // counts as a failed save.
                if (SafeParser.ParseLongSafe(Result, 0) <= 0)
                {
                    PublicFuncs.Builder(this, null, "ثبت فاکتور با خطا مواجه شد.\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
                    return false;
                }

                // This is the only place SavedFactorId is set. Printing uses it, and
                // OnActivityResult ignores replies once it is set.
                SavedFactorId = Result;
                Toast.MakeText(this, "ثبت فاکتور با موفقیت انجام شد.", ToastLength.Short).Show();
                return true;
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "ثبت فاکتور با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
                // Besides the toast, the exception message and stack trace are sent to the
                // server's error log.
                MyService.WebServiceInstance.AndroidErrorLog("Save_Final_Factor", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Prints the saved invoice on the device when asked, then returns like the payment
        /// screen. The Sadad printer answers later through SadadPrintResultReceiver, which calls
        /// this again.
        /// </summary>
        public void Close_AfterSave(bool print)
        {
            try
            {
                // Print only when asked and not already done, and set the flag before printing so
                // a re-entry cannot start a second print.
                if (print && !Printed)
                {
                    Printed = true;
                    // Type 5 prints an image through an external print service, while every other
                    // type, type 10 included, uses RePrintFactor with the shared sdkManager.
                    if (Params.UsedAndroidPos_Type == 5)
                        Print_BySadad();
                    else
                        FactorsOperations.RePrintFactor(SavedFactorId, this, null, this, sdkManager);
                }
                // While an external print is pending, the order is not cleared yet. On the next
                // call Printed is already true, so printing is skipped and closing follows.
                if (_waitForSadadPrintCallback) return;

                // The shared line list and invoice ids are reset, so the next screen starts a new
                // order and not this one.
                Params.lstFactorItems.Clear();
                Params.FactorId = Params.FactorNumber = "0";
                // Returns to the screen chosen by ReturenActivity, then closes this bill.
                PublicFuncs.ReturenActivity(this);
                Finish();
            }
            catch (Exception ex)
            {
                // On an exception the error is only logged and the activity stays open.
                ErrorLog.SaveErrorLogOnServer(ex.Message, "Close_AfterSave", this, ex);
            }
        }

        private void Print_BySadad()
        {
            // The invoice image is fetched by the saved id. When it is null, the wait flag stays
            // false, so Close_AfterSave goes on to close without printing.
            Bitmap factorImage = Print.Get_FactorImage(SavedFactorId);
            if (factorImage == null)
            {
                Toast.MakeText(this, "دریافت تصویر فاکتور با خطا مواجه شد", ToastLength.Long).Show();
                return;
            }
            MemoryStream bs = new MemoryStream();
            // PNG is lossless, so the quality value of 100 has no effect. The bytes go to the
            // print service as an extra.
            factorImage.Compress(Bitmap.CompressFormat.Png, 100, bs);
            Intent printIntent = new Intent("ir.sadadpsp.apos.services.PRINT");
            printIntent.PutExtra("ir.sadadpsp.apos.services.print.DATA", bs.ToArray());
            printIntent.PutExtra("ir.sadadpsp.apos.services.print.RECEIVER", new SadadPrintResultReceiver(new Handler(), this).Cast());
            // The flag is raised before the service starts so Close_AfterSave waits for the
            // receiver. If StartService throws, it is lowered again and the bill closes without
            // waiting.
            _waitForSadadPrintCallback = true;
            try
            {
                StartService(printIntent);
            }
            catch (Exception ex)
            {
                _waitForSadadPrintCallback = false;
                Toast.MakeText(this, "چاپ فاکتور با خطا مواجه شد\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Records the terminal on the card payment row, as the payment screen does.
        /// </summary>
        public void SetPosInfo(string terminalNo)
        {
            // The model names are indexed by UsedAndroidPos_Type. Type 0 or any value past the end
            // gets entry 0: type 9 gets entry 9, and 12 gets entry 0.
            string[] Models = { "UnKnown", "FanAva", "Novin", "Negin", "Parsian", "Sadad", "Pasargad", "SamanKish", "AsanPardakht", "Novin - P3", "Sadad - P10", "BehPardakht - P3" };
            // After a plain save no payment row exists, and nothing is recorded.
            if (DP_DataPayments.Length == 0) return;
            DP_DataPayments[0].PosDeviceModel = Params.UsedAndroidPos_Type > 0 && Params.UsedAndroidPos_Type < Models.Length ? Models[Params.UsedAndroidPos_Type] : Models[0];
            DP_DataPayments[0].TerminalIdDevice = terminalNo;
        }
        #endregion

        #region Pos
        /// <summary>
        /// Sends the amount to the configured terminal, with the requests the payment screen uses.
        /// FanAva answers through MyPaymentCallback, Parsian through its broadcast receiver, the
        /// others in OnActivityResult.
        /// </summary>
        private void Send_Amount_ToPos(string PayAmountByPos)
        {
            try
            {
                // Every branch returns after starting its request. A type not listed falls through
                // and nothing is sent.
                Intent intent = null;
                switch (Params.UsedAndroidPos_Type)
                {
                    case 1: //فن آوا
                        // Type 1 depends on the sdkManager prepared in OnCreate and stops with an
                        // error dialog if it was never created.
                        if (sdkManager == null)
                        {
                            PublicFuncs.Builder(this, null, "اتصال به کارتخوان فن آوا برقرار نمی باشد.\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
                            return;
                        }
                        // This type answers through MyPaymentCallback and not through
                        // OnActivityResult.
                        sdkManager.Purchase(this, "100", PayAmountByPos, new MyPaymentCallback(this));
                        return;
                    case 2: //نوین
                    case 9: //نوین P3
                        // The request text is built from the amount, and an empty result stops
                        // without sending anything.
                        string ReqJson = PublicFuncs.Get_RequestText_ForNovinPos(PayAmountByPos, this);
                        if (string.IsNullOrEmpty(ReqJson)) return;
                        intent = new Intent("ir.co.pna.pos.view.cart.IAPCActivity");
                        // Type 9 uses the same action but is bound to one package, so only that
                        // app can take the request.
                        if (Params.UsedAndroidPos_Type == 9) intent.SetPackage("ir.co.pna.pos");
                        intent.PutExtra("Data", ReqJson);
                        StartActivityForResult(intent, 1002);
                        return;
                    case 3: //نگین
                        intent = PackageManager.GetLaunchIntentForPackage("ir.parsmobiledesign.pmdinterface");
                        // The launch intent is checked before use, so a missing terminal app shows
                        // a toast instead of throwing.
                        if (!FactorsOperations.IsAvailable(intent))
                        {
                            Toast.MakeText(this, "اتصال به کارتخوان نگین برقرار نمی باشد.", ToastLength.Long).Show();
                            return;
                        }
                        intent.PutExtra("amount", PayAmountByPos);
                        intent.PutExtra("PurchaseID", "100");
                        intent.PutExtra("action", "Purchase");
                        StartActivityForResult(intent, 666);
                        return;
                    case 4: //پارسیان
                        // Both shared references are set before starting, leaving this bill as the
                        // only registered target for the reply.
                        Params.MyBill = this;
                        Params.MyFactorPayment = null;
                        intent = new Intent("com.pec.smartpos.cpsdk");
                        intent.PutExtra(ParsianDeviceSettingClass.TransactionType.transactionType, ParsianDeviceSettingClass.TransactionType.Sale);
                        intent.PutExtra(ParsianDeviceSettingClass.TAGS.CompanyName, "Bradeto");
                        intent.PutExtra(ParsianDeviceSettingClass.TAGS.AM, PayAmountByPos);
                        intent.PutExtra(ParsianDeviceSettingClass.TAGS.SC, "100095");
                        intent.PutExtra("paymentType", "CARD");
                        // Started without a request code, so no reply comes back through
                        // OnActivityResult for this type.
                        StartActivity(intent);
                        return;
                    case 5: //سداد
                    case 10: //سداد P10
                        long resNum;
                        // For a new order, FactorNumber "0" parses and gives 0. The current Unix
                        // seconds are used only when the number does not parse at all.
                        if (!long.TryParse(Params.FactorNumber, out resNum))
                            resNum = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        intent = new Intent("ir.sadadpsp.apos.TXN");
                        intent.PutExtra("type", 3);
                        intent.PutExtra("amount", PayAmountByPos);
                        intent.PutExtra("res_num", resNum);
                        intent.PutExtra("Sale_id", Params.FactorId);
                        StartActivityForResult(intent, 667);
                        return;
                    case 6: //پاسارگاد
                        intent = new Intent().SetAction("com.fanap.androidpos.TpActivity");
                        Bundle mBundle = new Bundle();
                        mBundle.PutString("AMOUNT", PayAmountByPos);
                        intent.PutExtra("DATA", mBundle);
                        intent.SetType("text/plain");
                        // A null resolve result means no installed app handles the action, and an
                        // error dialog is shown instead of starting it.
                        if (intent.ResolveActivity(PackageManager) == null)
                        {
                            PublicFuncs.Builder(this, null, "برنامه پوزبانک پاسارگاد روی دستگاه نصب نمی باشد.لطفا ابتدا نرم افزار  را نصب کنید.", PublicFuncs.BuilderDialogType.Error);
                            return;
                        }
                        StartActivityForResult(intent, 668);
                        return;
                    case 7: //سامان کیش
                        intent = new Intent();
                        intent.PutExtra("TransType", 1);
                        intent.PutExtra("Amount", PayAmountByPos);
                        // A fresh random UUID is sent as ResNum on every attempt.
                        intent.PutExtra("ResNum", Java.Util.UUID.RandomUUID().ToString());
                        intent.PutExtra("AppId", "1");
                        intent.SetComponent(new ComponentName("ir.sep.android.smartpos", "ir.sep.android.smartpos.ThirdPartyActivity"));
                        StartActivityForResult(intent, 669);
                        return;
                    case 8: //آسان پرداخت
                        // The amount is parsed with long.Parse, which cannot fail here because
                        // PayAmountByPos always comes from a long. A FactorNumber that does not
                        // parse is sent as 0.
                        AsanPardakht.AsanPardakht_Class asan = new AsanPardakht.AsanPardakht_Class
                        {
                            hi = 2014,
                            hti = new Java.Util.Random().NextLong(),
                            hrt = DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fff") + DateTime.Now.ToString("-zzz").Replace(":", ""),
                            hoc = 1502,
                            am = long.Parse(PayAmountByPos),
                            pi = (int)SafeParser.ParseLongSafe(Params.FactorNumber, 0),
                            Is = "",
                            hak = "YOUR_ASANPARDAKHT_HOST_APP_KEY",
                            hav = Params.AppVersion
                        };
                        var pending = Params.AsanPardakhtPos.StartTransaction(1502, JsonConvert.SerializeObject(asan), "hostSign", 2014, "fa");
                        // The pending intent from StartTransaction is launched for a result, and
                        // the reply comes back in OnActivityResult with code 670.
                        StartIntentSenderForResult(pending.IntentSender, 670, null, 0, 0, 0);
                        return;
                    case 11: //به پرداخت
                        intent = new Intent("com.bpmellat.merchant");
                        intent.PutExtra("PaymentData", PublicFuncs.Get_RequestText_ForBehPardakht(PayAmountByPos));
                        StartActivityForResult(intent, 671);
                        return;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or starting a request shows one error dialog, and
                // nothing is saved.
                PublicFuncs.Builder(this, null, "اتصال به دستگاه کارتخوان برای ارسال مبلغ انجام نشد\r\n" + ex.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
            }
        }

        //----دريافت اطلاعات از دستگاه کارتخوان ---------- جواب بعد ارسال مبلغ
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // After the save only the printer's reply can arrive here.
            if (SavedFactorId != "0") return;

            // This message is shown when data is null or when no case confirms the payment.
            string Message = "پرداخت با خطا مواجه شد.\r\nنتیجه پرداخت از کارتخوان دریافت نشد.";
            // null means the payment was not confirmed. Any non-null value, even "", counts as
            // confirmed and leads to a save.
            string TerminalId = null;
            try
            {
                if (data != null)
                {
                    // Most cases require Result.Ok. Case 666 compares the raw result codes 0 and
                    // -2 instead.
                    bool Ok = resultCode == Result.Ok;
                    switch (requestCode)
                    {
                        case 666: //نگین
                            // A missing terminalNo becomes "", which still counts as a confirmed
                            // payment.
                            if (data.GetStringExtra("action") == "Purchase" && (int)resultCode == 0)
                                TerminalId = data.GetStringExtra("terminalNo") ?? "";
                            else if ((int)resultCode == -2)
                                Message = "پرداخت مبلغ توسط کاربر لغو شد.";
                            break;
                        case 1002: //نوین
                            // The Status value is compared after lowering its case, so "OK" and
                            // "ok" both succeed.
                            if (Ok && data.HasExtra("Result"))
                            {
                                var posNovinResult = JsonConvert.DeserializeObject<PosNovin_ResultParams>(data.GetStringExtra("Result"));
                                if (posNovinResult.Status.ToLower() == "ok")
                                    TerminalId = posNovinResult.TerminalID;
                                else
                                    Message = "پرداخت با خطا مواجه شد.\r\nDescription: " + posNovinResult.Description;
                            }
                            break;
                        case 667: //سداد
                            // The result extra is lowered before it is compared with "succeed".
                            string result = data.GetStringExtra("result").ToLower();
                            if (result == "succeed")
                                TerminalId = data.GetStringExtra("terminal_id");
                            else
                                Message = data.HasExtra("message") ? data.GetStringExtra("message") : PublicFuncs.Sadad_GetMesage(result);
                            break;
                        case 668: //پاسارگاد
                            // This reply carries no terminal id, so Params.PackNumber is recorded
                            // instead.
                            if (Ok && data.GetBundleExtra("DATA").GetBoolean("STATUS"))
                                TerminalId = Params.PackNumber;
                            break;
                        case 669: //سامان کیش
                            // State 0 means success. The terminal id is an int extra, -1 when
                            // absent, stored as text.
                            if (Ok && data.GetIntExtra("State", -1) == 0)
                                TerminalId = data.GetIntExtra("TerminalId", -1).ToString();
                            else if (resultCode == Result.Canceled)
                                Message = "پرداخت توسط کاربر متوقف شد.";
                            break;
                        case 670: //آسان پرداخت
                            if (Ok)
                            {
                                // A status code of "0" means success. Any other code is turned
                                // into a message by the code's own lookup.
                                var status_code = data.Extras.Get("status_code").ToString();
                                if (status_code == "0")
                                    TerminalId = Params.PackNumber;
                                else
                                    Message = AsanPardakht.AsanPardakht_StatusCodeMessage.GetMessage(status_code);
                            }
                            break;
                        case 671: //به پرداخت
                            if (Ok)
                            {
                                // The PaymentResult extra is JSON. A resultCode of 0 means
                                // success, and any other code is mapped to an error text.
                                var paymentResult = JsonConvert.DeserializeObject<BehPardakht.PaymentResult>(data.Extras.Get("PaymentResult").ToString());
                                if (paymentResult.resultCode == 0)
                                    TerminalId = paymentResult.terminalID;
                                else
                                    Message = BehPardakht.BehPardakhtErrorHandler.GetErrorMessage(paymentResult.resultCode);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A parsing error in any reply leaves the payment unconfirmed and appends the
                // exception text to the message.
                TerminalId = null;
                Message = "پرداخت با خطا مواجه شد.\r\n" + ex.Message;
            }

            // Only a confirmed card payment saves the order; otherwise the bill stays open.
            if (TerminalId != null)
            {
                // SetPosInfo must run before the save so the single payment row goes out with its
                // device model and terminal id.
                SetPosInfo(TerminalId);
                if (Save_Final_Factor())
                    Close_AfterSave(PrintFactor);
            }
            else
                Toast.MakeText(ApplicationContext, Message, ToastLength.Long).Show();
        }
        #endregion
    }
}
