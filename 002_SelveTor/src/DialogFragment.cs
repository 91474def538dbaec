/*
 * Defines two dialog fragments and one event-argument type. Customer_Reprot_Modal shows the report
 * rows handed to it through its public lstReport field and puts a points total from the first row
 * above the list. PrintEtiketDialog is created through NewInstance, which packs a product's fields
 * into the fragment's Bundle arguments. OnCreateView unpacks them into private fields and fills
 * the editable inputs with defaults. When OK is pressed, OnConfirm merges the user's edits with
 * the stored fields into a PrintEtiketEventArgs and raises PrintConfirmed before the dialog
 * closes. Neither dialog prints anything itself; what happens with the confirmed values is up to
 * the subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using ZXing.Mobile;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Support.V4.Widget;
using ZXing;
using System.Data;
using SelveTor.Database;
using SelveTor.Classes;
using SelveTor.Adapter;
using SelveTor.WebService;
using SelveTor.Classes;
using static SelveTor.Classes.WsArgument;
using SelveTor.Classes.Adapters;
using SelveTor;
using Android.Views.InputMethods;
using Android.Bluetooth;
using Android.Content;

namespace SelveTor
{
    /// <summary>
    /// Read-only report dialog. The caller must assign lstReport before the fragment's view is
    /// created, because FillGrid reads it from OnCreateView.
    /// </summary>
    public class Customer_Reprot_Modal : DialogFragment
    {
        /// <summary>
        /// Rows to display. Only the first element's RemainGrant feeds the header total, while the
        /// whole array goes to the list adapter.
        /// </summary>
        public WebService.FactorItems_ForReport[] lstReport = null;

        ListView lvList;
        TextView txtModalHeader;
        TextView txtCustomerClub;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.Customer_Reprot, container, false);

            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            txtModalHeader = view.FindViewById<TextView>(Resource.Id.txtModalheader);
            txtCustomerClub = view.FindViewById<TextView>(Resource.Id.txtCustomerClub);

            btnCancel.Click += btnCancel_Click;


            // Pairs each control with its font so PublicFuncs.SetFontsAndStyle can apply all of
            // them in one call.
            List<ControlsForFont> _ctrListTmp = new List<ControlsForFont>();
            _ctrListTmp.Add(new ControlsForFont { Control = btnCancel, FontName = FontName.IranSansBold, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtModalHeader, FontName = FontName.IranSansBold, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtCustomerClub, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            PublicFuncs.SetFontsAndStyle(_ctrListTmp);


            lvList = view.FindViewById<ListView>(Resource.Id.lvProducts);

            // Runs only after lvList has been found, because FillGrid assigns the adapter to it.
            FillGrid();

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Window features must be requested before the dialog gets its content, which happens
            // inside base.OnActivityCreated, so this call has to come first.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        private void FillGrid()
        {
            try
            {
                // RemainGrant of the first row is parsed with 0 as the fallback and formatted with
                // N0. For example, 1234567 shows with group separators and no decimals, such as
                // 1,234,567, and unparsable text shows 0. A null or empty lstReport throws here
                // and ends in the catch below, which leaves the list without an adapter and shows
                // a toast.
                this.txtCustomerClub.Text = "امتیاز باشگاه: "
                    + string.Format("{0:N0}", SafeParser.ParseLongSafe(lstReport[0].RemainGrant, 0)) + "";


                // A new adapter is built on every call and replaces any previous one;
                // NotifyDataSetChanged then redraws the rows.
                CustomerReportItemAdapter objTmp = new CustomerReportItemAdapter(this.Activity, this.lstReport);
                lvList.Adapter = objTmp;
                objTmp.NotifyDataSetChanged();
            }
            catch (Exception ex) { Toast.MakeText(this.Activity.ApplicationContext, "Error in fill reports." + "\r\n" + ex.Message, ToastLength.Long).Show(); }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Dismiss();
        }
    }

    /// <summary>
    /// Collects a print count, a company name, two free texts and an editable product name for a
    /// label. It returns them, together with the untouched product fields, through PrintConfirmed.
    /// </summary>
    public class PrintEtiketDialog : DialogFragment
    {
        /// <summary>
        /// Raised only from OnConfirm, that is, when OK is pressed; Cancel closes without raising
        /// it. Subscribers run synchronously before Dismiss is called.
        /// </summary>
        public event EventHandler<PrintEtiketEventArgs> PrintConfirmed;

        // UI controls
        private EditText etPrintCount;
        private EditText etCompanyName;
        private EditText etText1;
        private EditText etText2;
        private EditText etProductName;
        private Button btnOk;
        private Button btnCancel;

        // Data
        private string _productId;
        private string _productName; // keep original, but we also allow manual edit
        /// <summary>
        /// These hold the Bundle values read in OnCreateView and are copied as they are into the
        /// event args. Only the product name has an editable counterpart on screen.
        /// </summary>
        private string _comment;
        private string _remainCount;
        private string _productComment;
        private string _barcode;
        private string _disAmount;
        private float _discountPrecent;
        private string _finalPrice;
        private string _persianCreatedDate;
        private string _persianExpireDate;
        private string _productGroup;
        private string _productGroupId;
        private string _productName2;
        private string _productUnit;
        private string _sellPrice;
        private string _sellPrice2;
        private bool _withDiscount;

        // Title TextView
        private TextView tvDialogTitle;

        /// <summary>
        /// Stores every product field in the fragment's Arguments Bundle rather than in constructor
        /// parameters, so Android can restore them when it recreates the fragment. The keys written
        /// here must match the ones read back in OnCreateView.
        /// </summary>
        public static PrintEtiketDialog NewInstance(WebService.ProvidersProductsManagement management)
        {
            var frag = new PrintEtiketDialog();
            var args = new Bundle();
            args.PutString("ProductId", management.ProductId);
            args.PutString("ProductName", management.ProductName);
            args.PutString("Comment", management.Comment);
            args.PutString("RemainCount", management.RemainCount);
            args.PutString("ProductComment", management.ProductComment);
            args.PutString("Barcode", management.Barcode);
            args.PutString("DisAmount", management.DisAmount);
            args.PutFloat("DiscountPrecent", management.DiscountPrecent);
            args.PutString("FinalPrice", management.FinalPrice);
            args.PutString("PersianCreatedDate", management.PersianCreatedDate);
            args.PutString("PersianExpireDate", management.PersianExpireDate);
            args.PutString("ProductGroup", management.ProductGroup);
            args.PutString("ProductGroupId", management.ProductGroupId);
            args.PutString("ProductName2", management.ProductName2);
            args.PutString("ProductUnit", management.ProductUnit);
            args.PutString("SellPrice", management.SellPrice);
            args.PutString("SellPrice2", management.SellPrice2);
            args.PutBoolean("WithDiscount", management.WithDiscount);
            frag.Arguments = args;
            return frag;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Remove default dialog title bar
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Each string lookup falls back to an empty string when Arguments is null or the key
            // is missing, so later code never sees null for these fields.
            _productId = Arguments?.GetString("ProductId") ??
                     string.Empty;

            _productName = Arguments?.GetString("ProductName") ??
                     string.Empty;

            _comment = Arguments?.GetString("Comment") ??
                     string.Empty;

            _remainCount = Arguments?.GetString("RemainCount") ??
                     string.Empty;

            _productComment = Arguments?.GetString("ProductComment") ??
                     string.Empty;

            _barcode = Arguments?.GetString("Barcode") ??
                     string.Empty;

            _disAmount = Arguments?.GetString("DisAmount") ??
                     string.Empty;

            // GetFloat and GetBoolean return non-nullable values, so this fallback and the one for
            // WithDiscount apply only when Arguments itself is null. A missing key already yields
            // 0 or false from the Bundle.
            _discountPrecent = Arguments?.GetFloat("DiscountPrecent") ??
                     0f;

            _finalPrice = Arguments?.GetString("FinalPrice") ??
                     string.Empty;

            _persianCreatedDate = Arguments?.GetString("PersianCreatedDate") ??
                     string.Empty;

            _persianExpireDate = Arguments?.GetString("PersianExpireDate") ??
                     string.Empty;

            _productGroup = Arguments?.GetString("ProductGroup") ??
                     string.Empty;

            _productGroupId = Arguments?.GetString("ProductGroupId") ??
                     string.Empty;

            _productName2 = Arguments?.GetString("ProductName2") ??
                     string.Empty;

            _productUnit = Arguments?.GetString("ProductUnit") ??
                     string.Empty;

            _sellPrice = Arguments?.GetString("SellPrice") ??
                     string.Empty;

            _sellPrice2 = Arguments?.GetString("SellPrice2") ??
                     string.Empty;

            _withDiscount = Arguments?.GetBoolean("WithDiscount") ??
                     false;


            var view = inflater.Inflate(Resource.Layout.PrintEtiket, container, false);

            etPrintCount = view.FindViewById<EditText>(Resource.Id.etPrintCount);
            etCompanyName = view.FindViewById<EditText>(Resource.Id.etCompanyName);
            etText1 = view.FindViewById<EditText>(Resource.Id.etText1);
            etText2 = view.FindViewById<EditText>(Resource.Id.etText2);
            etProductName = view.FindViewById<EditText>(Resource.Id.etProductName);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);

            // title TextView
            tvDialogTitle = view.FindViewById<TextView>(Resource.Id.tvDialogTitle);

            // defaults
            InitFields();

            btnOk.Click += BtnOk_Click;
            btnCancel.Click += BtnCancel_Click;

            return view;
        }

        /// <summary>
        /// Fills the inputs with defaults. The print count becomes 1 when empty, the company name
        /// is always overwritten with Params.ShopName, the passed product name is filled in, and
        /// the second text gets the money-unit string when it is empty.
        /// </summary>
        private void InitFields()
        {
            if (string.IsNullOrWhiteSpace(etPrintCount.Text))
                etPrintCount.Text = "1";

            // Restricts the keyboard to digits only. OnConfirm still validates the value, because
            // the field can be cleared or can hold 0.
            etPrintCount.InputType = Android.Text.InputTypes.ClassNumber;

            etCompanyName.Text = Params.ShopName;

            // Important: don't overwrite user's manual typed product name
            if (!string.IsNullOrWhiteSpace(_productName) && string.IsNullOrWhiteSpace(etProductName.Text))
                etProductName.Text = _productName;

            if (string.IsNullOrWhiteSpace(etText2.Text))
                etText2.Text = PublicFuncs.GetStrMonyUnit();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // OnConfirm catches its own exceptions, including ones thrown by subscribers, so
            // Dismiss runs either way.
            OnConfirm();
            Dismiss();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void OnConfirm()
        {
            try
            {
                // Count rules: empty, non-numeric, zero or negative text all become 1. For
                // example, "0" or "abc" give 1 and "5" gives 5. Values too large for an int also
                // fail TryParse and become 1.
                string printCountTxt = etPrintCount.Text?.Trim();
                if (string.IsNullOrEmpty(printCountTxt))
                    printCountTxt = "1";

                if (!int.TryParse(printCountTxt, out int printCount) || printCount <= 0)
                    printCount = 1;

                string companyName = etCompanyName.Text?.Trim() ?? string.Empty;
                string text1 = etText1.Text?.Trim() ?? string.Empty;
                string text2 = etText2.Text?.Trim() ?? string.Empty;

                // take product name from edit text; fallback to original _productName
                string productName = etProductName.Text?.Trim();
                if (string.IsNullOrWhiteSpace(productName))
                    productName = _productName;

                // Only ProductName, PrintCount, ComoanyName, Text1 and Text2 come from the inputs.
                // Every other property is the value that was passed to NewInstance.
                PrintEtiketEventArgs args = new PrintEtiketEventArgs
                {
                    ProductId = _productId,
                    ProductName = productName,
                    PrintCount = printCount,
                    ComoanyName = companyName,
                    Text1 = text1,
                    Text2 = text2,
                    Comment = _comment,
                    RemainCount = _remainCount,
                    ProductComment = _productComment,
                    Barcode = _barcode,
                    DisAmount = _disAmount,
                    DiscountPrecent = _discountPrecent,
                    FinalPrice = _finalPrice,
                    PersianCreatedDate = _persianCreatedDate,
                    PersianExpireDate = _persianExpireDate,
                    ProductGroup = _productGroup,
                    ProductGroupId = _productGroupId,
                    ProductName2 = _productName2,
                    ProductUnit = _productUnit,
                    SellPrice = _sellPrice,
                    SellPrice2 = _sellPrice2,
                    WithDiscount = _withDiscount
                };

                // With no subscriber attached, confirming does nothing beyond closing the dialog.
                PrintConfirmed?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                // Failures go to the shared web service error log and are not shown to the user.
                MyService.WebServiceInstance.AndroidErrorLog("OnConfirm", ex.StackTrace, ex.Message);
            }
        }
    }

    /// <summary>
    /// Payload of PrintConfirmed: the user's label inputs plus a copy of the product fields given
    /// to NewInstance.
    /// </summary>
    public class PrintEtiketEventArgs : EventArgs
    {
        public string ProductId { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Always at least 1 when produced by OnConfirm.
        /// </summary>
        public int PrintCount { get; set; }
        public string ComoanyName { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Comment { get; set; }
        public string RemainCount { get; set; }
        public string ProductComment { get; set; }
        public string Barcode { get; set; }
        public string DisAmount { get; set; }
        public float DiscountPrecent { get; set; }
        public string FinalPrice { get; set; }
        public string PersianCreatedDate { get; set; }
        public string PersianExpireDate { get; set; }
        public string ProductGroup { get; set; }
        public string ProductGroupId { get; set; }
        public string ProductName2 { get; set; }
        public string ProductUnit { get; set; }
        public string SellPrice { get; set; }
        public string SellPrice2 { get; set; }
        public bool WithDiscount { get; set; }
    }
}
