/*
 * Runs a product search screen that looks products up through the web service by typed text or by
 * barcode, lists them, and opens either an edit dialog or a label-print dialog for a chosen row.
 * Input arrives from the search button, from search text ending in a newline, or from the camera
 * scanner. Each path sets IsBarcode and Search before calling FillGrid, which resets IsBarcode
 * when it finishes. FillGrid rebuilds list and the adapter, and auto-opens the single match of a
 * barcode lookup. SelectedView is set before the editor opens and is consumed by Set_Count, which
 * writes edited values back into list and the visible row. The same file holds three dialog
 * fragments: an empty one, an activation-serial dialog that tries two web services in turn, and a
 * simple message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveTor.WebService;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text;
using SelveTor.Classes;
using Android.Net;
using System.Text.RegularExpressions;
using Java.Lang;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.BusinessClasses;
using SelveTor.CogFanava;
using AarBindingFanava;
using ZXing.Mobile;
using SelveTor.Services.Barcode;
using SelveTor.AppPopupDialog;


namespace SelveTor
{
    /// <summary>
    /// NoHistory is false, so this screen stays on the back stack while the editor or print dialogs
    /// are open over it.
    /// </summary>
    [Activity(MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.NoTitle",NoHistory = false)]
    public class ProductsManagement : Activity
    {
#region "Defines"

        TextView TV1 = null;
        /// <summary>
        /// Text filter sent to the products query; barcode lookups clear it so that only Barcode
        /// filters the results.
        /// </summary>
        string Search = "";
        /// <summary>
        /// Barcode filter sent to the products query. BtnSearch_Click clears it before each manual
        /// search, so a value from an earlier scan does not narrow a later text search.
        /// </summary>
        string Barcode = "";
        /// <summary>
        /// Set true just before FillGrid by the scanner and by newline-ended input. FillGrid resets
        /// it in its finally block, so it applies to exactly one fill.
        /// </summary>
        bool IsBarcode = false;
        ListView ListViews;
        EditText txtSerch;
        Button btnSearch;
        /// <summary>
        /// Rows of the latest fill, in adapter order; Open_Products and HandleSingleBarcodeResult
        /// index into it by adapter position. It is null until the first FillGrid and is replaced
        /// on every fill.
        /// </summary>
        List<ProvidersProductsManagement> list = null;
        Button btnScanBarcode = null;
        /// <summary>
        /// Guards Open_Products so only one editor dialog exists at a time; the editor's dismiss
        /// handler clears it.
        /// </summary>
        bool isFragmentOpen = false;
        /// <summary>
        /// On-screen row view of the product being edited, read by Set_Count and cleared there. It
        /// is null when the row has no visible child view.
        /// </summary>
        Android.Views.View SelectedView = null;
        private BarcodeScanner _barcodeScanner;
        /// <summary>
        /// Result codes checked on AddProductLabelToPrintList: RESULT_SUCCESS ends the flow, and
        /// RESULT_DUPLICATE_EXISTS leads to a confirmation dialog that resends with the update flag
        /// set.
        /// </summary>
        private const int RESULT_SUCCESS = 1;
        private const int RESULT_DUPLICATE_EXISTS = -101;
        #endregion

#region "Methods"
        /// <summary>
        /// Binds views and handlers once, then applies fonts. Row taps reach this activity through
        /// the adapter callbacks built in FillGrid.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ProductsManagement);

            btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            txtSerch = FindViewById<EditText>(Resource.Id.txtSerch);
            TV1 = FindViewById<TextView>(Resource.Id.TV1);
            TextView lbl1 = FindViewById<TextView>(Resource.Id.TextView1);
            TextView lbl2 = FindViewById<TextView>(Resource.Id.TextView2);
            TextView lbl3 = FindViewById<TextView>(Resource.Id.TextView3);
            TextView lbl4 = FindViewById<TextView>(Resource.Id.TextView4);
            btnScanBarcode = FindViewById<Button>(Resource.Id.btnScanBarcode);
            ListViews = FindViewById<ListView>(Resource.Id.ListViews);

            btnSearch.Click += new EventHandler(BtnSearch_Click);
            txtSerch.TextChanged += new EventHandler<TextChangedEventArgs>(TxtSerch_TextChanged);
            btnScanBarcode.Click += new EventHandler(BtnScanBarcode_Click);


            // YekanBakhFaNum goes to the search box and TV1; YekanBakh goes to the labels and
            // buttons. Bold is used only for the two buttons.
            List<ControlsForFont> LabelsForFont = new List<ControlsForFont>();
            LabelsForFont.Add(new ControlsForFont { Control = lbl1, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            LabelsForFont.Add(new ControlsForFont { Control = lbl2, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            LabelsForFont.Add(new ControlsForFont { Control = lbl4, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            LabelsForFont.Add(new ControlsForFont { Control = lbl3, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            LabelsForFont.Add(new ControlsForFont { Control = btnSearch, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Bold });
            LabelsForFont.Add(new ControlsForFont { Control = btnScanBarcode, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Bold });

            LabelsForFont.Add(new ControlsForFont { Control = txtSerch, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            LabelsForFont.Add(new ControlsForFont { Control = TV1, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Normal });

            // Focus starts in the search box, so typed text, including text ending in a newline
            // that TxtSerch_TextChanged treats as a barcode, lands there without a tap.
            txtSerch.RequestFocus();
            _barcodeScanner = new BarcodeScanner();

            PublicFuncs.SetFontsAndStyle(LabelsForFont);
        }

        /// <summary>
        /// Scanning needs camera permission. Without it, a warning is shown whose positive button
        /// opens the permission settings, and the method returns without scanning.
        /// </summary>
        private void BtnScanBarcode_Click(object sender, System.EventArgs e)
        {
            // چک دسترسی دوربین
            if (!PublicFuncs.CheckPermissions(ApplicationContext, Android.Manifest.Permission.Camera))
            {
                AppPopupDialog.AppPopupDialog.Show(
                    this,
                    AppDialogType.Warning,
                    "هشدار",
                    "برای اسکن بارکد، دسترسی دوربین را در تنظیمات فعال کنید.",
                    AppDialogButtons.Ok("تنظیمات"),
                    cancelable: true,
                    onResult: result =>
                    {
                        if (result == AppDialogResult.Positive)
                        {
                            PublicFuncs.OpenSettingPermission(null, null);
                        }
                    }
                );
                return;
            }

            // همه چیز تحت مدیریت کلاس BarcodeScanner است
            _barcodeScanner.ScanBarcode(this, result =>
            {
                // A null result leaves the list and all flags untouched.
                if (result != null)
                {
                    IsBarcode = true;
                    Search = "";
                    // Search is cleared so only the barcode filters the query. The appended
                    // newline is stripped again inside FillGrid before it is sent.
                    FillGrid(result + "\n");
                }
            });
        }

        private void TxtSerch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            
            if (!txtSerch.HasFocus)
                txtSerch.RequestFocus();
        }

        /// <summary>
        /// Keeps the tapped row view so Set_Count can refresh it later, then opens the editor for
        /// that position.
        /// </summary>
        void ListViews_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            SelectedView = e.View;
            Open_Products(e.Position);
        }
        /// <summary>
        /// Opens ProductsEditor for list[index], so index must be a valid position in the current
        /// list. While an editor is open, further calls return silently.
        /// </summary>
        private void Open_Products(int index)
        {
            if (isFragmentOpen) return;
            isFragmentOpen = true;
            ProductsEditor productsEditor = new ProductsEditor()
            {
                productsManagement = this,
                InFo_Product_For_Edit = list[index]
            };

            // Clearing txtSerch raises TextChanged. Empty text does not end in a newline, so no
            // new search starts.
            productsEditor.DismissEvent += (sender, args) =>
            {
                // در پایان دیالوگ، کلیدواژه جستجو پاک می‌شود
                isFragmentOpen = false;
                txtSerch.Text = "";
            };

            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Add(productsEditor, "dialog_fragment");
            // CommitAllowingStateLoss lets the dialog be added even after the activity state was
            // saved. If the activity is then restored, the addition may be lost instead of
            // throwing.
            ft.CommitAllowingStateLoss();
        }

        // نمایش دیالوگ چاپ اتیکت
        private void ShowPrintDialog(ProvidersProductsManagement item)
        {
            // The PrintConfirmed handler turns the dialog's event data into a
            // ProductLabelPrintInfo and sends it to the web service.
            PrintEtiketDialog printDialog = PrintEtiketDialog.NewInstance(item);

            printDialog.PrintConfirmed += (s, eArgs) =>
            {
                // Id, price and discount values arrive as strings, because FillGrid fills the row
                // model with ToString. They are turned back into long with
                // SafeParser.ParseLongSafe, passing 0 as the fallback argument. ProductNameDetail
                // is always sent empty.
                var productLabelPrint = new ProductLabelPrintInfo
                {
                    Info1 = eArgs.Text1,
                    Info2 = eArgs.Text2,
                    PrintCount = eArgs.PrintCount,
                    ProductId = SafeParser.ParseLongSafe(eArgs.ProductId, 0),
                    ProductName = eArgs.ProductName,
                    ProductGroup = eArgs.ProductGroup,
                    ProductComment = eArgs.ProductComment,
                    PersianExpireDate = eArgs.PersianExpireDate,
                    Barcode = eArgs.Barcode,
                    ProductName2 = eArgs.ProductName2,
                    ProductUnit = eArgs.ProductUnit,
                    DiscountAmount = SafeParser.ParseLongSafe(eArgs.DisAmount, 0),
                    DiscountPrecent = eArgs.DiscountPrecent,
                    FinalPrice = SafeParser.ParseLongSafe(eArgs.FinalPrice, 0),
                    PersianCreaditDate = eArgs.PersianCreatedDate,
                    ProductNameDetail = "",
                    ProductPrice = SafeParser.ParseLongSafe(eArgs.SellPrice, 0),
                    ShopName = eArgs.ComoanyName
                };

                // The first attempt passes false for the update flag. The call is sent again with
                // true only after the user confirms the duplicate dialog.
                var addProductLabelToPrint = Classes.MyService.WebServiceInstance.AddProductLabelToPrintList(productLabelPrint, false);

                // Outcome chain: success shows a toast; the duplicate code asks whether to update;
                // any other code shows the server's Error text, or a generic message when that
                // text is empty.
                if (addProductLabelToPrint.resId == RESULT_SUCCESS)
                {
                    Toast.MakeText(Android.App.Application.Context, "کالا با موفقیت به لیست چاپ اتیکت اضافه شد.", ToastLength.Long).Show();
                }
                else if(addProductLabelToPrint.resId == RESULT_DUPLICATE_EXISTS)
                {
                    // The server's Error text becomes the question body. The dialog is not
                    // cancelable, yet the Canceled result is still handled below.
                    AppPopupDialog.AppPopupDialog.Show(
                        this,
                        AppDialogType.Question,
                        "به‌روزرسانی اطلاعات چاپ لیبل",
                        addProductLabelToPrint.Error, // استفاده از Error برای پیام سفارشی
                        AppDialogButtons.YesNo("بله","خیر"),
                        cancelable: false,
                        onResult: result =>
                        {
                            if (result == AppDialogResult.Positive)
                            {
                                // ارسال مجدد درخواست با گزینه "به‌روزرسانی"
                                var updateResult = Classes.MyService.WebServiceInstance.AddProductLabelToPrintList(productLabelPrint, true); // true = به‌روزرسانی

                                if (updateResult.resId == RESULT_SUCCESS)
                                {
                                    Toast.MakeText(Android.App.Application.Context, "اطلاعات چاپ لیبل با موفقیت به‌روزرسانی شد.", ToastLength.Long).Show();
                                }
                                else
                                {
                                    // When updateResult.Error is null or empty, a fixed message is
                                    // shown instead.
                                    var updateError = string.IsNullOrEmpty(updateResult.Error) ? "در به‌روزرسانی اطلاعات چاپ لیبل خطایی رخ داد." : updateResult.Error;
                                    Toast.MakeText(Android.App.Application.Context, updateError, ToastLength.Long).Show();
                                }
                            }
                            else if (result == AppDialogResult.Negative || result == AppDialogResult.Canceled)
                            {
                                Toast.MakeText(Android.App.Application.Context, "به‌روزرسانی اطلاعات چاپ لیبل لغو شد.", ToastLength.Short).Show();
                            }
                        }
                    );
                }
                else if (!string.IsNullOrEmpty(addProductLabelToPrint.Error))
                {
                    Toast.MakeText(Android.App.Application.Context, addProductLabelToPrint.Error, ToastLength.Long).Show();
                }
                else
                {
                    Toast.MakeText(Android.App.Application.Context, "در ثبت اطلاعات چاپ لیبل خطایی رخ داد.", ToastLength.Long).Show();
                }
            };

            try
            {
                // A finishing activity gets no dialog. An IllegalStateException from the
                // transaction is shown with the same generic text used for failed label saves.
                if (IsFinishing) return;

                FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                ft.Add(printDialog, "print_etiket_dialog");
                ft.CommitAllowingStateLoss();
            }
            catch (Java.Lang.IllegalStateException)
            {
                Toast.MakeText(Android.App.Application.Context,
                    "در ثبت اطلاعات چاپ لیبل خطایی رخ داد.", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Runs when a barcode fill returns exactly one row, with index 0. Edit access takes
        /// precedence: with it the editor opens, with only print access the print dialog opens, and
        /// with neither a toast explains the missing access.
        /// </summary>
        private void HandleSingleBarcodeResult(int index)
        {
            
            bool hasEdit = PublicFuncs.Check_UserAccessLevel((int)SelveTor.Classes.BusinessClasses.Enums.AccessLevels.EditProducts, false);
            bool hasPrint = PublicFuncs.Check_UserAccessLevel((int)SelveTor.Classes.BusinessClasses.Enums.AccessLevels.PrintBarcodeEtiketBtnInProductManagement, false);

            if (!hasEdit && !hasPrint)
            {
                Android.Widget.Toast.MakeText(this,
                    "شما دسترسی لازم برای ویرایش یا چاپ لیبل این کالا را ندارید.",
                    ToastLength.Long).Show();
                return;
            }

            
            // Converts the adapter position to a child index. Example: index 0 with
            // FirstVisiblePosition 0 gives child 0; with FirstVisiblePosition 3 it gives -3, so
            // SelectedView becomes null. A null SelectedView makes Set_Count return without
            // touching the list or the row.
            if (ListViews.ChildCount > 0)
            {
                int firstVisible = ListViews.FirstVisiblePosition;
                int relativeIndex = index - firstVisible;
                if (relativeIndex >= 0 && relativeIndex < ListViews.ChildCount)
                {
                    SelectedView = ListViews.GetChildAt(relativeIndex);
                }
                else
                {
                    SelectedView = null;
                }
            }
            else
            {
                SelectedView = null;
            }

            if (hasEdit)
            {
                Open_Products(index);
            }
            else
            {
               
                var item = list[index];
                ShowPrintDialog(item);
            }


        }

        /// <summary>
        /// Text ending in a newline is handled as a finished barcode. Example: "12345\n" sets
        /// IsBarcode, BtnSearch_Click calls FillGrid(""), FillGrid reads the box text and strips it
        /// to "12345", and only then is the box cleared. Clearing earlier would leave FillGrid
        /// nothing to read. The clear raises this handler again with empty text, which does
        /// nothing.
        /// </summary>
        void TxtSerch_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtSerch.Text.EndsWith(System.Environment.NewLine) || txtSerch.Text.EndsWith("\n"))
            {
                IsBarcode = true;
                Search = "";
                BtnSearch_Click(null, null);
                txtSerch.Text = "";
            }
        }

        /// <summary>
        /// Barcode is reset first, so only the current text and IsBarcode decide the filters. Empty
        /// text shows a toast and runs no query.
        /// </summary>
        void BtnSearch_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSerch.Text))
            {
                Barcode = "";
                FillGrid("");
            }
            else
            {
                Toast.MakeText(this, "متن مورد نظر را وارد نمایید", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// The pattern is anchored only at the start and has no quantifier, so it tests just the
        /// first character: "123" and "12ab" give true, while "a12" and "" give false.
        /// </summary>
        bool IsNumeric(string s)
        {
            Regex re = new Regex("^[0-9]");
            return re.IsMatch(s);
        }

        /// <summary>
        /// Two modes. In barcode mode the argument wins over the box text, and newlines are
        /// removed. In text mode, the text goes through MakeEnglishNumbers, and if the result
        /// starts with a digit it is sent as both Search and Barcode. Either way the query is
        /// synchronous, list and the adapter are rebuilt, and any exception becomes a toast.
        /// </summary>
        public void FillGrid(string barcode = "")
        {
            try
            {
                if (IsBarcode)
                {
                    // An empty argument means the barcode is in the search box, which is the path
                    // TxtSerch_TextChanged takes.
                    string temp = string.IsNullOrEmpty(barcode) ? txtSerch.Text : barcode;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        temp = temp.Replace("\n", "").Replace(System.Environment.NewLine, "");
                        Barcode = temp;
                    }
                }
                else
                {
                    Search = txtSerch.Text ?? "";  // جلوگیری از nullReferenceException
                    if (!string.IsNullOrEmpty(Search))
                    {
                        string t = PublicFuncs.MakeEnglishNumbers(Search);
                        if (IsNumeric(t))
                        {
                            Barcode = t;
                            Search = t;
                        }
                    }
                }

                // Search goes through Convert_Text_ToArabic before the query. In barcode mode it
                // is already empty.
                Search = PublicFuncs.Convert_Text_ToArabic(Search);
                var products = Classes.MyService.WebServiceInstance.productsManagements(Search, Barcode);

                // A new list replaces the old one on every fill, so positions kept from an earlier
                // fill no longer match rows.
                list = new List<ProvidersProductsManagement>();
                for (int i = 0; i < products.Length; i++)
                {
                    // Each field is copied with ToString. A null reference field throws here, and
                    // the outer catch turns that into the error toast, leaving the previous
                    // adapter in place.
                    ProvidersProductsManagement providersPM = new ProvidersProductsManagement()
                    {
                        ProductId = products[i].ProductId.ToString(),
                        DisAmount = products[i].DisAmount.ToString(),
                        DiscountPrecent = products[i].DiscountPrecent,
                        FinalPrice = products[i].FinalPrice.ToString(),
                        ProductName = products[i].ProductName.ToString(),
                        RemainCount = products[i].RemainCount.ToString(),
                        SellPrice = products[i].SellPrice.ToString(),
                        WithDiscount = products[i].WithDiscount,
                        SellPrice2 = products[i].SellPrice2,
                        ProductUnit = products[i].ProductUnit.ToString(),
                        ProductName2 = products[i].ProductName2.ToString(),
                        ProductGroupId = products[i].ProductGroupId.ToString(),
                        Barcode = products[i].Barcode.ToString(),
                        PersianCreatedDate = products[i].PersianCreatedDate.ToString(),
                        PersianExpireDate = products[i].PersianExpireDate.ToString(),
                        ProductComment = products[i].ProductComment.ToString(),
                        ProductGroup = products[i].ProductGroup.ToString()
                    };
                    list.Add(providersPM);
                }

                // Callbacks give the row's position and item. The edit path records the row view
                // before opening the editor; the print path needs no view.
                var adapter = new ProductsManagement_Adapter(
                    this,
                    list,
                    // dobBarClick
                    onRowClick: (position, item) =>
                    {
                        // Passing true as the second argument here differs from
                        // HandleSingleBarcodeResult, which passes false. Without edit access the
                        // tap is ignored.
                        if (!PublicFuncs.Check_UserAccessLevel((int)SelveTor.Classes.BusinessClasses.Enums.AccessLevels.EditProducts, true)) return;
                        // Same position-to-child mapping as HandleSingleBarcodeResult: a row
                        // outside the visible range leaves SelectedView null.
                        int firstVisible = ListViews.FirstVisiblePosition;
                        int relativeIndex = position - firstVisible;
                        if (relativeIndex >= 0 && relativeIndex < ListViews.ChildCount)
                        {
                            SelectedView = ListViews.GetChildAt(relativeIndex);
                        }
                        else
                        {
                            SelectedView = null;
                        }
                        Open_Products(position);
                    },

                    // prorintBarClick
                    onPrintClick: (position, item) =>
                    {
                        if (!PublicFuncs.Check_UserAccessLevel((int)SelveTor.Classes.BusinessClasses.Enums.AccessLevels.PrintBarcodeEtiketBtnInProductManagement, true)) return;
                        ShowPrintDialog(item);
                    }
                );

                ListViews.Adapter = adapter;
                adapter.NotifyDataSetChanged();
                // Auto-open happens only for a barcode lookup with exactly one match. Zero or
                // several matches just show the list.
                if (IsBarcode && list.Count == 1)
                {
                    HandleSingleBarcodeResult(0);
                }
            }
            catch (System.Exception e)
            {
                // Any failure in the query, row mapping or adapter setup ends here as a toast
                // carrying the exception message.
                Toast.MakeText(this, "Error in fill Products Management.\r\n" + e.Message, ToastLength.Long).Show();
            }
            finally
            {
                // Runs even after an exception, so the next fill defaults to text mode unless a
                // caller sets the flag again.
                IsBarcode = false;
            }
        }

        /// <summary>
        /// Writes edited values into the list entry that has the matching ProductId and into the
        /// views of SelectedView. It returns immediately when SelectedView is null, leaving list
        /// unchanged as well.
        /// </summary>
        public void Set_Count(string ProductName, string ProductId, bool WithDiscount, string PriceAfterDiscount,
                                string DisAmount, float DiscountPrecent, string SellPrice, string SellPrice2)
        {
            if (SelectedView == null) return;
            TextView productName = SelectedView.FindViewById<TextView>(Resource.Id.txtProductName);
            TextView sellPrice = SelectedView.FindViewById<TextView>(Resource.Id.txtProductPrice);
            TextView removeCount = SelectedView.FindViewById<TextView>(Resource.Id.txtProductStock);
            // FindIndex returns -1 when no row has that id. In that case only the name and price
            // views change, and the stock view keeps its old text.
            int selectedItem = list.FindIndex(p => p.ProductId == ProductId);
            if (selectedItem >= 0 && selectedItem < list.Count)
            {
                list[selectedItem].WithDiscount = WithDiscount;
                list[selectedItem].DisAmount = DisAmount;
                list[selectedItem].ProductName = ProductName;
                list[selectedItem].DiscountPrecent = DiscountPrecent;
                list[selectedItem].SellPrice = SellPrice;
                list[selectedItem].FinalPrice = PriceAfterDiscount;
                list[selectedItem].SellPrice2 = SellPrice2;
            }

            // The row shows id and name joined by a dash, for example ProductId "25" and name
            // "Milk" give "25-Milk". The price view shows the discounted price.
            productName.Text = ProductId + "-" + ProductName;
            sellPrice.Text = PriceAfterDiscount;
            if (selectedItem >= 0 && selectedItem < list.Count)
                removeCount.Text = list[selectedItem].RemainCount;
            // Focus goes back to the search box for the next input. SelectedView is cleared, so a
            // repeated call without a new selection does nothing.
            txtSerch.RequestFocus();
            SelectedView = null;
        }
#endregion
    }
    /// <summary>
    /// Only inflates its layout; it wires no views or handlers.
    /// </summary>
    public class SelectProductStroge : DialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.SelectProductStroge, container, false);
            return view;
        }
    }

    /// <summary>
    /// Activation-serial dialog: it shows Params.SystemCode, can fetch a serial through one of two
    /// web services, and validates and saves the serial through Check_And_Save_Serial.
    /// </summary>
    [Obsolete]
    public class SerialModal : DialogFragment
    {
        EditText txtSystemCode = null;
        EditText txtSystemSerial = null;
        TextView txtTitle = null;
        Button btnActiveByNet = null;
        Button btnOk = null;
        Button btnCancel = null;
        /// <summary>
        /// Errors while binding views are sent to the server through ErrorLog, and the inflated
        /// view is still returned.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.Serial, container, false);
            try
            {
                txtSystemCode = view.FindViewById<EditText>(Resource.Id.txtSystemCode);
                txtSystemSerial = view.FindViewById<EditText>(Resource.Id.txtSystemSerial);
                btnActiveByNet = view.FindViewById<Button>(Resource.Id.btnActiveByNet);
                btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
                btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
                txtTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);

                txtSystemCode.Text = Params.SystemCode;

                btnActiveByNet.Click += new EventHandler(btnActiveByNet_Click);
                btnOk.Click += new EventHandler(btnOk_Click);
                btnCancel.Click += new EventHandler(btnCancel_Click);

                List<ControlsForFont> ControlsForFonts = new List<ControlsForFont>();
                ControlsForFonts.Add(new ControlsForFont { Control = txtSystemCode, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Normal });
                ControlsForFonts.Add(new ControlsForFont { Control = txtSystemSerial, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Normal });
                ControlsForFonts.Add(new ControlsForFont { Control = btnCancel, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Bold });
                ControlsForFonts.Add(new ControlsForFont { Control = btnOk, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Bold });
                ControlsForFonts.Add(new ControlsForFont { Control = txtTitle, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Bold });
                ControlsForFonts.Add(new ControlsForFont { Control = btnActiveByNet, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Bold });
                PublicFuncs.SetFontsAndStyle(ControlsForFonts);
                // The serial field is made selectable so its text can be selected and copied.
                txtSystemSerial.SetTextIsSelectable(true);
            }
            catch (System.Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "SerialModal in OnCreateView", this.Activity, ex);
            }
            return view;
        }

        /// <summary>
        /// RequestFeature must run before the dialog's content is set, which happens in
        /// base.OnActivityCreated; calling it afterwards throws.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        /// <summary>
        /// Tries the first web service; if it throws, tries the second one. If both fail, a toast
        /// is shown, both results stay null, and the method returns. The numbered AndroidErrorLog
        /// calls send step markers from "1" to "10", showing how far the flow got.
        /// </summary>
        private void btnActiveByNet_Click(object sender, EventArgs e)
        {
            try
            {
                string encodeString = "ACTIVATION_ENCODED_KEY_PLACEHOLDER";
                string macAddress = "";
                // Concatenating with an empty string turns a null result into "" before it is
                // sent.
                macAddress = PublicFuncs.GetLocalAddress() + "";

                Classes.MyService.WebServiceInstance.AndroidErrorLog("1", "", "");
                SelveTor.WebReference.ActivationMethodResult Result = null;
                SelveTor.BradetoCustomerWebRefrence2.ActivationMethodResult c = null;
                try
                {
                    Classes.MyService.WebServiceInstance.AndroidErrorLog("2", "", "");
                    WebReference.WebService2 webService = new WebReference.WebService2();
                    Classes.MyService.WebServiceInstance.AndroidErrorLog("2-1", "", "");
                    // The app version has its dots removed and is parsed as an int, for example
                    // "1.2.3" becomes 123. A version that is not numeric after that throws, and
                    // the fallback service is then tried.
                    Result = webService.Get_ActivationSerial(encodeString,
                                                                        WebReference.ProgramCodes.Bradeto,
                                                                        Params.PackNumber,
                                                                        Params.CustomerCode,
                                                                        Params.DBName,
                                                                        WebReference.SystemTypes.Bradeto_OrderApp,
                                                                        Build.Model, Params.SystemCode,
                                                                        macAddress, Convert.ToInt32(Params.AppVersion.Replace(".", "")), "", "");
                    Classes.MyService.WebServiceInstance.AndroidErrorLog("3", "", "");
                }
                catch (System.Exception)
                {

                    Classes.MyService.WebServiceInstance.AndroidErrorLog("4", "", "");
                    try
                    {
                        SelveTor.BradetoCustomerWebRefrence2.WebService2 Web = new BradetoCustomerWebRefrence2.WebService2();
                        c = Web.Get_ActivationSerial(encodeString,
                                                                            BradetoCustomerWebRefrence2.ProgramCodes.Bradeto,
                                                                            Params.PackNumber,
                                                                            Params.CustomerCode,
                                                                            Params.DBName,
                                                                            BradetoCustomerWebRefrence2.SystemTypes.Bradeto_OrderApp,
                                                                            Build.Model, Params.SystemCode,
                                                                           macAddress, Convert.ToInt32(Params.AppVersion.Replace(".", "")), "", "");
                        Classes.MyService.WebServiceInstance.AndroidErrorLog("5", "", "");
                    }
                    catch (System.Exception exp)
                    {
                        string ErrorMessage = "لطفا اتصال دستگاه به اینترنت را چک کنید.\r\n" + exp.Message;
                        Classes.MyService.WebServiceInstance.AndroidErrorLog("6", "", "");
                        Toast.MakeText(this.Activity, ErrorMessage, ToastLength.Long).Show();
                    }
                }
                Classes.MyService.WebServiceInstance.AndroidErrorLog("7", "", "");
                // Reached with both null only when both services failed and the inner catch
                // already showed a toast.
                if (c == null && Result == null) return;
                // c is set only when the first call failed, so the result of whichever service
                // answered is used. A negative ResId means refusal, and its ResMessage is shown.
                int res = c == null ? Result.ResId : c.ResId;
                if (res < 0)
                {
                    Classes.MyService.WebServiceInstance.AndroidErrorLog("8", "", "");
                    string Mess = c == null ? Result.ResMessage : c.ResMessage;
                    Android.Widget.Toast.MakeText(this.Activity, Mess, ToastLength.Long).Show();
                    return;
                }

                Classes.MyService.WebServiceInstance.AndroidErrorLog("9", "", "");
                // The received serial goes into the field, and btnOk_Click validates and saves it
                // exactly as a manual entry would.
                string serial = c == null ? Result.ActivationSerial : c.ActivationSerial;
                txtSystemSerial.Text = serial;
                btnOk_Click(null, null);
                Dismiss();
                Classes.MyService.WebServiceInstance.AndroidErrorLog("10", "", "");
            }
            catch (System.Exception ex)
            {
                // A toast is shown and the exception is then rethrown to the click dispatcher.
                Toast.MakeText(this.Activity, "دریافت سریال فعالسازی با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
                throw;
            }
        }

        /// <summary>
        /// An empty serial shows a toast and makes no server call. Otherwise Check_And_Save_Serial
        /// returns a code that selects the message shown.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int res = 0;
            string ProgramName = "";
            if (string.IsNullOrEmpty(txtSystemSerial.Text))
            {
                Toast.MakeText(this.Activity, "سریال فعالسازی دریافت نشده است.", ToastLength.Long).Show();
            }
            else
            {

                try
                {


                    string macAddress = "";
                    {
                        macAddress = PublicFuncs.GetLocalAddress() + "";
                    }
                    res = Classes.MyService.WebServiceInstance.Check_And_Save_Serial(txtSystemCode.Text, txtSystemSerial.Text, Android.OS.Build.Model, ref ProgramName);
                }
               catch (System.Exception ex)
            {
                
                // A failed connection shows the shared connection-error text plus the exception
                // message and leaves the dialog open.
                Android.Widget.Toast.MakeText(this.Activity, "ثبت سریال فعال‌سازی\r\n" + Classes.Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
                return;
            }
                // Code 2 means success: the system is marked active, Show_Serial_Modal is set
                // false, and the dialog closes. Code 0 reports an invalid serial and code 1
                // reports a save error.
                if (res == 2)
                {
                    Toast.MakeText(this.Activity, "با تشکر از شما. برنامه شما با موفقیت فعال شد.", ToastLength.Short).Show();
                    Params.System_Active = true;
                    Params.Show_Serial_Modal = false;
                    Dismiss();
                }
                else if (res == 0)
                {
                    Toast.MakeText(this.Activity, "سریال وارد شده صحیح نیست.", ToastLength.Long).Show();
                }
                else if (res == 1)
                {
                    Toast.MakeText(this.Activity, "ثبت اطلاعات سیستم با خطا مواجه شد.", ToastLength.Long).Show();
                    Params.System_Active = true;
                }
            }
        }

        /// <summary>
        /// Closes without changing any activation flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }

    /// <summary>
    /// Simple message dialog. Title and Message are copied into the views only in OnCreateView, so
    /// they must be set before the dialog is shown; later changes do not appear.
    /// </summary>
    [Obsolete]
    public class MessageBoxModal : DialogFragment
    {
        TextView txtTitle = null;
        TextView txtMessage = null;
        Button btnOk = null;

        public string Title = "";
        public string Message = "";
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.MessageBox, container, false);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnOk.Click += new EventHandler(btnOk_Click);
            txtTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);
            txtMessage = view.FindViewById<TextView>(Resource.Id.txtMessage);
            List<ControlsForFont> ControlsForFonts = new List<ControlsForFont>();
            ControlsForFonts.Add(new ControlsForFont { Control = txtTitle, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            ControlsForFonts.Add(new ControlsForFont { Control = txtMessage, FontName = (int)PublicFuncs.FontNames.YekanBakhFaNum, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            ControlsForFonts.Add(new ControlsForFont { Control = btnOk, FontName = (int)PublicFuncs.FontNames.YekanBakh, FontStyle = (int)PublicFuncs.FontStyles.Normal });
            PublicFuncs.SetFontsAndStyle(ControlsForFonts);
            
            txtTitle.Text = Title;
            txtMessage.Text = Message;


            return view;
        }

        /// <summary>
        /// The window feature is requested before base.OnActivityCreated, for the same reason as in
        /// SerialModal.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }
        
        /// <summary>
        /// OK only closes the dialog; it reports no result to the caller.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            Dismiss();
        }
    }

}
