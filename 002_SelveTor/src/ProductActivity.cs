/*
 * Shows the product picker for the table chosen in Params.SelectedTable and adds the chosen
 * products to the shared factor list in Params.lstFactorItems. OnCreate loads the product groups
 * from the database and wires the toolbar, drawer and search controls. OnStart then builds either
 * horizontal group buttons or a drawer list, depending on access level 47, and fills the grid with
 * the first group. Products for a group or a search come back as DataTables from
 * DBExecuteCommand.DbInstance, are mapped to ProductItems and bound through
 * ProductGridviewAdapter; every add from the grid or from a scan goes through AddToFactorCallback.
 * With access level 56, a search bar with a type spinner and a camera barcode scanner replaces the
 * plain search box. Popups raised while the activity is not in the foreground are deferred or
 * dropped using _isResumed, which OnResume sets and OnPause clears.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SelveTor.AppPopupDialog;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using SelveTor.Database;
using SelveTor.Services.Barcode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace SelveTor
{
    /// <summary>
    /// Portrait-only and kept on the back stack, so Back from the factor or bill screen returns
    /// here and OnStart runs again.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = false)]
    public class ProductActivity : ActionBarActivity
    {
        /// <summary>
        /// Ties the drawer to the action bar; it is synced in OnCreate and OnPostCreate and
        /// receives configuration changes in OnConfigurationChanged.
        /// </summary>
        private MyActionBarDrawerToggle mDrawerToggle = null;
        private DrawerLayout mDrawerLayout;
        /// <summary>
        /// Fill_ProductGroups creates this as an empty list before querying, so after OnCreate it
        /// is non-null but empty when the group read fails.
        /// </summary>
        private List<GroupProductItems> lstGroups = null;
        /// <summary>
        /// Rebuilt on every fill; the null-group branch of Fill_GroupProducts sets it back to null
        /// after clearing the grid.
        /// </summary>
        private List<ProductItems> lstGroupProducts = null;
        private ListView lvGroups;
        private GridView dgvList;
        private TextView txtTableName;
        private TextView txtSelectCount;
        private EditText txtSearch;
        private EditText txtSearch2;
        /// <summary>
        /// Replaced by every fill or bind, so it always refers to the adapter the grid currently
        /// shows; AddToFactorCallback refreshes it after an add.
        /// </summary>
        private ProductGridviewAdapter adapter = null;
        private HorizontalScrollView horizontalScrollView;
        private LinearLayout linearLayoutContainerGroup;
        /// <summary>
        /// The access-level-56 check is done once here and reused in OnCreate and OnStart to choose
        /// the search bar and the one-column grid.
        /// </summary>
        bool _hasAccess56;
        private LinearLayout LinearSearch;
        private Spinner drpProductSearchType;
        private Button btnSearch;
        private ImageView holder;
        /// <summary>
        /// Only created when _hasAccess56 is true; it is attached to txtSearch2 only while price
        /// search is selected.
        /// </summary>
        private NumberTextWatcher _textWatcher;

        // اسکن بارکد
        private Button btnScanBarcode;
        /// <summary>
        /// Created for every user but only reached through btnScanBarcode, whose click handler is
        /// wired only with access level 56.
        /// </summary>
        private BarcodeScanner _barcodeScanner;
        /// <summary>
        /// Plays on the notification stream at volume 100; released and set to null in OnDestroy,
        /// so the beep helpers use ?. to skip it afterwards.
        /// </summary>
        private Android.Media.ToneGenerator _toneGen;
        /// <summary>
        /// True between OnResume and OnPause; both popup helpers check it before touching a dialog.
        /// </summary>
        private bool _isResumed;
        /// <summary>
        /// Set when a not-found popup arrives while the activity is paused and consumed once in
        /// OnResume; only the latest barcode is kept.
        /// </summary>
        private bool _pendingBarcodeNotFound;
        private string _pendingBarcodeValue;
        /// <summary>
        /// The group whose products are on screen; BtnSearch_Click falls back to it when the search
        /// text is cleared.
        /// </summary>
        private GroupProductItems _currentGroup;
        /// <summary>
        /// The values must follow the order of the spinner items, because the code casts
        /// SelectedItemPosition straight to this enum.
        /// </summary>
        private enum ProductSearchType
        {
            Name = 0,
            Code = 1,
            Price = 2,
            Barcode = 3
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.ProductActivity);
            try
            {
                // TableClicked is cleared on entry here and cleared again on Back.
                Params.TableClicked = false;
                Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                SetSupportActionBar(toolbar);
                // Groups must be loaded here, before OnStart uses lstGroups to build the group UI
                // and the first product list.
                Fill_ProductGroups();

                horizontalScrollView = FindViewById<HorizontalScrollView>(Resource.Id.scrollViewGroups);
                linearLayoutContainerGroup = FindViewById<LinearLayout>(Resource.Id.llGroupsContainer);

                mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
                mDrawerToggle = new MyActionBarDrawerToggle(this, mDrawerLayout, Resource.String.app_name, Resource.String.app_name);
                mDrawerLayout.SetDrawerListener(mDrawerToggle);
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                SupportActionBar.SetCustomView(Resource.Layout.toolbar_with_custom_tabs);
                SupportActionBar.SetDisplayShowCustomEnabled(true);


                // Syncs the drawer indicator with the drawer's current open or closed state.
                mDrawerToggle.SyncState();

                txtTableName = FindViewById<TextView>(Resource.Id.txtTableInfo);
                holder = FindViewById<ImageView>(Resource.Id.holder);
                drpProductSearchType = FindViewById<Spinner>(Resource.Id.drpProductSearchType);


                // Params.SelectedTable must be set before this screen starts; any exception inside
                // this try skips all setup after the failing line and is only logged.
                txtTableName.Text = Params.SelectedTable.Name;
                Button btnFactor = FindViewById<Button>(Resource.Id.btnFactor);
                btnFactor.Click += btnFactor_Click;
                btnFactor.Text = "نمایش فاکتور";
                // This label choice matches btnFactor_Click, which opens BillActivity instead of
                // FactorActivity when access level 12 is missing.
                if (PublicFuncs.Check_UserAccessLevel(12) == false)//صورتحساب
                    btnFactor.Text = "نمایش صورتحساب";
                txtSelectCount = FindViewById<TextView>(Resource.Id.txtSelectCount);
                txtSearch = FindViewById<EditText>(Resource.Id.txtSearch);
                txtSelectCount.Click += txtSelectCount_Click;
                txtSearch.TextChanged += TxtSearch_TextChanged;
                txtSearch.TextDirection = TextDirection.Rtl;

                _hasAccess56 = PublicFuncs.Check_UserAccessLevel(56, false);
                _toneGen = new Android.Media.ToneGenerator(Android.Media.Stream.Notification, 100);

                // A people-count dialog is asked for only with access level 10 and without 56; in
                // every other case NumberPepole is fixed to "0".
                if (PublicFuncs.Check_UserAccessLevel(10, false) && !_hasAccess56)//وارد کردن تعداد نفرات در منو اصلی
                {
                    var transcation = FragmentManager.BeginTransaction();
                    PepoleCountModal _pepoleCountDialog = new PepoleCountModal(this, PepoleCountModal.ModalType.PeopleCount);
                    _pepoleCountDialog.Show(transcation, "dialog fragment");
                }
                else
                    Params.NumberPepole = "0";

                List<ControlsForFont> lstControlsForFont = new List<ControlsForFont>();
                lstControlsForFont.Add(new ControlsForFont() { Control = btnFactor, FontName = (byte)FontName.IRANSans, FontStyle = (byte)FontStyle.Bold });
                lstControlsForFont.Add(new ControlsForFont() { Control = txtTableName, FontName = (byte)FontName.IRANSans, FontStyle = (byte)FontStyle.Bold });
                lstControlsForFont.Add(new ControlsForFont() { Control = txtSelectCount, FontName = (byte)FontName.IRANSans, FontStyle = (byte)FontStyle.Bold });
                lstControlsForFont.Add(new ControlsForFont() { Control = txtSearch, FontName = (byte)FontName.IRANSans, FontStyle = (byte)FontStyle.Normal });
                PublicFuncs.SetFontsAndStyle(lstControlsForFont);

                // Stores this instance in a static field so other classes can reach the live
                // product screen.
                Params.ProductActivityInstance = this;

                // Access level 56 switches to the typed search bar: the plain box is hidden and
                // the search, scan and spinner handlers are wired.
                if (_hasAccess56)
                {
                    LinearSearch = FindViewById<LinearLayout>(Resource.Id.LinearSearch);
                    txtSearch2 = FindViewById<EditText>(Resource.Id.txtSearch2);
                    btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
                    btnScanBarcode = FindViewById<Button>(Resource.Id.btnScanBarcode);
                    drpProductSearchType = FindViewById<Spinner>(Resource.Id.drpProductSearchType);
                    LinearSearch.Visibility = ViewStates.Visible;
                    txtSearch.Visibility = ViewStates.Gone;

                    btnSearch.Click += BtnSearch_Click;
                    btnScanBarcode.Click += BtnScanBarcode_Click;
                    drpProductSearchType.ItemSelected += DrpProductSearchType_ItemSelected;


                    // The watcher is created first, then the hint and input format are applied for
                    // the spinner's starting position before the user touches it.
                    _textWatcher = new NumberTextWatcher(txtSearch2, false);
                    UpdateSearchHint(drpProductSearchType.SelectedItemPosition);
                    UpdateSearchFormatting(drpProductSearchType.SelectedItemPosition);
                }

                // اسکن بارکد
                _barcodeScanner = new BarcodeScanner();


            }
            catch (Exception ex)
            {
                // Failures during setup are sent to the server error log with this activity as
                // context; the user sees no message.
                SelveTor.Classes.ErrorLog.SaveErrorLogOnServer(ex.Message, "ProductActivity in OnCreate",
                    this, ex);
            }

        }


        /// <summary>
        /// Runs on the UI thread because the scan callback may arrive on another thread;
        /// IsDestroyed is only checked on API 17 and up, where it exists.
        /// </summary>
        private void ShowBarcodeNotFoundPopupSafe(string barcode)
        {
            RunOnUiThread(() =>
            {
                if (!_isResumed || IsFinishing || (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1 && IsDestroyed))
                {
                    // When the activity can't show a dialog, the barcode is stored and OnResume
                    // shows the popup and beep later.
                    _pendingBarcodeValue = barcode;
                    _pendingBarcodeNotFound = true;
                    return;
                }

                // اگر همین لحظه درست بودیم، همینجا نشان بده
                ShowBarcodeNotFoundPopup(barcode);
                // The error beep goes with the popup, so a failed scan is heard even without
                // looking at the screen.
                PlayErrorBeep();
            });
        }


        protected override void OnResume()
        {
            base.OnResume();
            _isResumed = true;

            // The flag is cleared before the popup is shown, so a deferred popup appears once even
            // if OnResume runs again.
            if (_pendingBarcodeNotFound)
            {
                _pendingBarcodeNotFound = false;
                var bc = _pendingBarcodeValue;
                ShowBarcodeNotFoundPopup(bc);
                PlayErrorBeep();
            }
        }

        protected override void OnPause()
        {
            // Cleared before base.OnPause so popups requested from now on are deferred or dropped.
            _isResumed = false;
            base.OnPause();
        }

        // ===== Barcode Scan =====
        private void BtnScanBarcode_Click(object sender, EventArgs e)
        {


            // Without camera permission, no scan starts; the warning's positive button opens the
            // permission settings instead.
            if (!PublicFuncs.CheckPermissions(this.ApplicationContext, Android.Manifest.Permission.Camera))
            {
                AppPopupDialog.AppPopupDialog.Show(
                    this,
                    type: AppDialogType.Warning,
                    title: "هشدار",
                    caption: "برای اسکن بارکد، دسترسی دوربین را در تنظیمات فعال کنید.",
                    buttons: AppDialogButtons.Ok("تنظیمات"),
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

            // A null result is ignored; otherwise the barcode is searched on the UI thread with
            // fromScan true, whatever the spinner currently shows.
            _barcodeScanner.ScanBarcode(this, result =>
            {
                if (result == null) return;

                RunOnUiThread(() =>
                {
                        // جستجو با فرمت فعلی
                        PerformSearch(ProductSearchType.Barcode, result,true);
                   
                });
            });
        }

        /// <summary>
        /// A 150 ms success beep; any exception from the tone generator is swallowed so sound never
        /// interrupts an add.
        /// </summary>
        private void PlayBeep()
        {
            try
            {
                _toneGen?.StartTone(Android.Media.Tone.PropBeep, 150);
            }
            catch { }
        }


        protected override void OnDestroy()
        {
            // Releases the native tone resource; a failure here must not stop base.OnDestroy from
            // running.
            try { _toneGen?.Release(); }
            catch { }
            _toneGen = null;
            base.OnDestroy();
        }

        /// <summary>
        /// Called when the spinner selection changes; it updates the hint and the input rules, then
        /// restyles the spinner's displayed item.
        /// </summary>
        private void DrpProductSearchType_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            // Hint را مطابق انتخاب کاربر عوض کن
            UpdateSearchHint(e.Position);

            // فرمت کاما فقط برای قیمت
            UpdateSearchFormatting(e.Position);

            // این قسمت برای تغییر فونت در Spinner است و باید استفاده شود
            ((TextView)e.Parent.GetChildAt(0)).TextSize = 15;

            //فونت هایی که باید اعمال شود در یک لیست ذخیره می شود
            List<ControlsForFont> lstControlsForFont = new List<ControlsForFont>();
            lstControlsForFont.Add(new ControlsForFont() { Control = (TextView)e.Parent.GetChildAt(0), FontName = (byte)FontName.IRANSans, FontStyle = (byte)FontStyle.Normal });

            //فرا خوانی متد برای اعمال فونت و استایل به کنترلها
            PublicFuncs.SetFontsAndStyle(lstControlsForFont);
        }

        /// <summary>
        /// Positions outside 0..3 leave the current hint unchanged.
        /// </summary>
        private void UpdateSearchHint(int position)
        {
            switch (position)
            {
                case (int)ProductSearchType.Name: // "نام کالا"
                    txtSearch2.Hint = "جستجو بر اساس نام کالا...";
                    break;

                case (int)ProductSearchType.Code: // "کد کالا"
                    txtSearch2.Hint = "جستجو بر اساس کد کالا...";
                    break;

                case (int)ProductSearchType.Price: // "قیمت کالا"
                    txtSearch2.Hint = "جستجو بر اساس قیمت...";
                    break;
                case (int)ProductSearchType.Barcode: // "بارکد کالا"
                    txtSearch2.Hint = "جستجو بر اساس بارکد...";
                    break;
            }
        }

        /// <summary>
        /// Only wired to the plain search box; every keystroke queries the database again.
        /// </summary>
        private void TxtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Empty text reloads the first group; any other text searches by name across all
            // groups by passing a null group. With no groups and empty text, the null group with
            // "" clears the grid.
            if ((txtSearch.Text == "" || string.IsNullOrEmpty(txtSearch.Text)) && lstGroups.Count > 0)
                Fill_GroupProducts(lstGroups[0], "");
            else
                Fill_GroupProducts(null, txtSearch.Text.Trim());
        }

        private void txtSelectCount_Click(object sender, EventArgs e)
        {
            Calculate_ProductCount();
        }

        /// <summary>
        /// Sums Count over every factor item, so counts 2 and 0.5 show "2.5"; an empty list shows
        /// "0". It runs at the end of OnStart and when the counter is tapped.
        /// </summary>
        public void Calculate_ProductCount()
        {
            try
            {
                decimal number = 0;
                foreach (var item in Params.lstFactorItems)
                {
                    number = number + (decimal)item.Count;
                }
                txtSelectCount.Text = number.ToString();
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "Calculate_ProductCount", null, ex);
            }

        }

        // ===== Search =====
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // An empty search restores the current group, else the first group, else leaves the
            // grid as it is.
            string searchText = txtSearch2.Text?.Trim();
            if (string.IsNullOrEmpty(searchText))
            {
                var g = _currentGroup ?? (lstGroups.Count > 0 ? lstGroups[0] : null);
                if (g != null) Fill_GroupProducts(g, "");
                return;
            }
            // The spinner position is cast directly to the enum, so position 3 means a barcode
            // search without the add-on-scan behaviour.
            PerformSearch((ProductSearchType)drpProductSearchType.SelectedItemPosition, searchText);
        }

        
        /// <summary>
        /// Runs one query per search type and binds the result; only barcode scans (fromScan true)
        /// add to the factor automatically.
        /// </summary>
        private void PerformSearch(ProductSearchType searchType, string value,bool fromScan = false)
        {
            try
            {
                // Blank input returns before any query, so the grid keeps what it showed.
                if (string.IsNullOrWhiteSpace(value)) return;

                value = value.Trim();
                string message = "";
                DataTable dataTable = null;

                switch (searchType)
                {
                    case ProductSearchType.Name:
                        // Name text is converted with Convert_Text_ToArabic before the query, with
                        // the same "0" group argument that Fill_GroupProducts uses for name
                        // search.
                        string prodDefSearch = PublicFuncs.Convert_Text_ToArabic(value);
                        dataTable = DBExecuteCommand.DbInstance.Get_Products("0", prodDefSearch, ref message);
                        BindProductsToGrid(dataTable, message);
                        break;

                    case ProductSearchType.Code:
                        dataTable = DBExecuteCommand.DbInstance.Get_Products_ByCode(value, ref message);
                        BindProductsToGrid(dataTable, message);
                        break;

                    case ProductSearchType.Price:
                        // Commas inserted by the watcher are removed before querying, e.g.
                        // "12,500" is sent as "12500".
                        dataTable = DBExecuteCommand.DbInstance.Get_Products_ByPrice(value.Replace(",", ""), ref message);
                        BindProductsToGrid(dataTable, message);
                        break;

                    case ProductSearchType.Barcode:
                        {
                            DataTable dtList = DBExecuteCommand.DbInstance.Get_Products_ByBarcode(value, ref message);

                            // A null table means the query failed; an empty table means no match.
                            // The two cases are reported differently.
                            if (dtList == null)
                            {
                                ShowPopupSafe("خطا", string.IsNullOrEmpty(message) ? "خطا در جستجوی بارکد." : message);
                                if (fromScan) PlayErrorBeep();
                                return;
                            }

                            // No match empties the grid; a scan gets the popup and error beep
                            // (deferred if paused), while a typed search gets only a toast.
                            if (dtList.Rows.Count == 0)
                            {
                                BindProductsToGrid(dtList, message);
                                if (fromScan)
                                    ShowBarcodeNotFoundPopupSafe(value);
                                else
                                    Toast.MakeText(this, "کالایی با این بارکد پیدا نشد.", ToastLength.Short).Show();

                                return;
                            }

                            // A typed barcode search only lists the matches and never adds to the
                            // factor.
                            if (!fromScan)
                            {
                                // جستجوی دستی بارکد → نمایش همه
                                BindProductsToGrid(dtList, message);
                                return;
                            }

                            // A null result means the scan matched several rows without one exact
                            // barcode match, so the user picks from the listed rows.
                            var best = PickBestBarcodeRow(dtList, value);

                            if (best == null)
                            {
                                BindProductsToGrid(dtList, message);
                                ShowPopupSafe("توجه", "بیش از یک کالا با این بارکد یافت شد. لطفاً از لیست انتخاب کنید.");
                                PlayErrorBeep();
                                return;
                            }

                            // The chosen row is added as one unit with no image; the beep and
                            // toast follow the return value of the add.
                            long productId = Convert.ToInt64(best["ProductId"]);
                            string productName = best["ProductName"]?.ToString();

                            bool added = AddToFactorCallback(productId, 1, null);

                            if (added)
                            {
                                PlayBeep();
                                Toast.MakeText(this, "به فاکتور اضافه شد: " + productName, ToastLength.Short).Show();
                            }
                            else
                            {
                                PlayErrorBeep();
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the search is shown as a long toast and not logged.
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Returns the first row whose trimmed Barcode equals the scanned value exactly, else the
        /// only row if there is one, else null. For rows "1234" and "123" and a scan of "123", the
        /// second row is picked.
        /// </summary>
        private DataRow PickBestBarcodeRow(DataTable dt, string barcode)
        {
            if (dt == null || dt.Rows.Count == 0) return null;

            // اگر ستون Barcode در نتیجه جستجو موجود باشد، تطبیق دقیق انجام می‌دهیم
            if (dt.Columns.Contains("Barcode"))
            {
                foreach (DataRow r in dt.Rows)
                {
                    string b = r["Barcode"]?.ToString()?.Trim();
                    if (!string.IsNullOrEmpty(b) && b == barcode) return r;
                }
            }

            // اگر یک ردیف داریم
            if (dt.Rows.Count == 1) return dt.Rows[0];

            return null;
        }

        /// <summary>
        /// Passed to every ProductGridviewAdapter as well, so taps in the grid and scans share this
        /// path; the grid is refreshed only when the add succeeds.
        /// </summary>
        private bool AddToFactorCallback(long productId, float count, byte[] image)
        {
            bool res = PublicFuncs.Add_Product_ToFactor(productId, count, image, this);
            if (res)
            {
                adapter?.NotifyDataSetChanged();
            }
            return res;
        }

        /// <summary>
        /// Maps a product row with the same column rules as BindProductsToGrid; Price goes through
        /// long.Parse, so a non-integer text throws.
        /// </summary>
        private ProductItems MapProductFromRow(DataRow dr)
        {
            return new ProductItems()
            {
                Id = Convert.ToInt64(dr["ProductId"]),
                ProductName = dr["ProductName"].ToString(),
                Price = long.Parse(dr["Price"].ToString()),
                DiscountPrecent = 0,
                SelectedCount = 0,
                RemainCount = 0,
                UnitType = Convert.ToInt32(dr["UnitType"]),
                Product_HasProductCustom = FactorsOperations.Check_ProductHasPrductCustom(dr["ProductId"].ToString()),
            };
        }

        /// <summary>
        /// Unlike the barcode variant, this drops the popup when the activity isn't resumed,
        /// because there is nothing to replay later.
        /// </summary>
        private void ShowPopupSafe(string title, string caption)
        {
            RunOnUiThread(() =>
            {
                // جلوگیری از کرش بعد از بازگشت یا بسته شدن اکتیویتی
                if (!_isResumed || IsFinishing || (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1 && IsDestroyed))
                    return;

                AppPopupDialog.AppPopupDialog.Show(this, AppDialogType.Warning, title, caption, AppDialogButtons.Ok("باشه"));
            });
        }

        // ===== UI Formatting/Source switching =====
        private void UpdateSearchFormatting(int position)
        {
            // 0:نام کالا  1:کد کالا  2:قیمت کالا  3:بارکد
            if (position == (int)ProductSearchType.Price)
            {
                // فقط قیمت: فرمت کاما فعال + عدد
                _textWatcher.EnableCommaFormatting = true;
                // The comma watcher is attached only for price searches; the other types remove it
                // so their text is never reformatted.
                txtSearch2.AddTextChangedListener(_textWatcher);
                // Price input uses a numeric keyboard that also allows a decimal point.
                txtSearch2.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
            }
            else
            {
                // غیر قیمت: فرمت کاما غیرفعال
                _textWatcher.EnableCommaFormatting = false;

                // Watcher را حذف کن که با هر تغییر نوع ورودی، روی لفظ نیفتد
                txtSearch2.RemoveTextChangedListener(_textWatcher);

                // Name search gets a text keyboard with word capitalisation; code and barcode
                // searches get a plain numeric keyboard.
                if (position == (int)ProductSearchType.Name)
                    txtSearch2.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagCapWords;
                else if (position == (int)ProductSearchType.Code)
                    txtSearch2.InputType = Android.Text.InputTypes.ClassNumber;
                else if (position == (int)ProductSearchType.Barcode)
                {
                    txtSearch2.InputType = Android.Text.InputTypes.ClassNumber;
                }
            }
        }

        // پر کردن لیست کالا
        private void BindProductsToGrid(DataTable dtList, string message)
        {
            // A null table means a failed query; the message from the query is shown and the grid
            // keeps its current content.
            if (dtList == null)
            {
                Toast.MakeText(this, message, ToastLength.Short).Show();
                return;
            }

            // Every row must have ProductId, ProductName, Price and UnitType; the selected and
            // remaining counts and the discount start at 0.
            lstGroupProducts = new List<ProductItems>();
            foreach (DataRow dataGroupRow in dtList.Rows)
            {
                ProductItems NewItem = new ProductItems();
                NewItem.Id = Convert.ToInt64(dataGroupRow["ProductId"]);
                NewItem.ProductName = dataGroupRow["ProductName"].ToString();
                NewItem.Price = long.Parse(dataGroupRow["Price"].ToString());
                NewItem.DiscountPrecent = 0;
                NewItem.SelectedCount = 0;
                NewItem.RemainCount = 0;
                NewItem.UnitType = Convert.ToInt32(dataGroupRow["UnitType"]);
                NewItem.Product_HasProductCustom = FactorsOperations.Check_ProductHasPrductCustom(dataGroupRow["ProductId"].ToString());
                lstGroupProducts.Add(NewItem);
            }

            // A fresh adapter is set on each bind, so the adapter field always matches the list on
            // screen.
            adapter = new ProductGridviewAdapter(this, lstGroupProducts, this, AddToFactorCallback);
            dgvList.Adapter = adapter;
            adapter.NotifyDataSetChanged();
        }


        /// <summary>
        /// Back closes the open factor through the web service when both the factor and the user
        /// ids are not "0"; errors are swallowed so Back always proceeds.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                if (Params.FactorId != "0" && Params.UserId != "0")
                    MyService.WebServiceInstance.CloseFactor(0, Params.FactorId, Params.UserId);
            }
            catch (System.Exception)
            {
            }

            base.OnBackPressed();
            Params.TableClicked = false;
        }

        /// <summary>
        /// Runs on every return to this screen, so the group UI is rebuilt, the first group is
        /// reloaded and the counter is recomputed each time.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            try
            {
                dgvList = FindViewById<GridView>(Resource.Id.dgvProducts);
                // Two columns by default; access level 56 switches to one column and hides the
                // holder image and the table name.
                dgvList.NumColumns = 2;

                if (_hasAccess56)
                {
                    dgvList.NumColumns = 1;

                    LinearSearch.Visibility = ViewStates.Visible;
                    holder.Visibility = txtTableName.Visibility = ViewStates.Gone;
                }

                if (lstGroups != null && lstGroups.Count > 0)
                {
                    // Resets the current group to the first one on each start.
                    _currentGroup = lstGroups[0];
                    Fill_GroupProducts(_currentGroup, "");
                }

                // Access level 47 uses horizontal group buttons; without it, groups appear in the
                // drawer list and the holder and table name are shown.
                if (PublicFuncs.Check_UserAccessLevel(47, false) == true)
                {
                    horizontalScrollView.Visibility = ViewStates.Visible;
                    CreateButtonForGroup();
                }
                else
                {
                    holder.Visibility = txtTableName.Visibility = ViewStates.Visible;
                    horizontalScrollView.Visibility = ViewStates.Gone;

                    lvGroups = FindViewById<ListView>(Resource.Id.lvGroups);
                    lvGroups.ItemClick += lvGroups_ItemClick;
                    // The drawer list is bound to lstGroups; lvGroups_ItemClick indexes the same
                    // list by click position.
                    lvGroups.Adapter = new GroupProductListAdapter(this, lstGroups);
                }

            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Error2:\r\n" + ex.Message, ToastLength.Long).Show();
            }

            // Runs outside the try, so the counter updates even when the setup above failed.
            Calculate_ProductCount();
        }

        private void CreateButtonForGroup()
        {
            try
            {
                if (horizontalScrollView == null)
                    horizontalScrollView = FindViewById<HorizontalScrollView>(Resource.Id.scrollViewGroups);

                // Clears earlier buttons, because OnStart calls this on every start.
                linearLayoutContainerGroup.RemoveAllViews();

                if (lstGroups == null || lstGroups.Count == 0)
                {
                    if (horizontalScrollView != null)
                        horizontalScrollView.Visibility = ViewStates.Gone;
                    return;
                }

                if (horizontalScrollView != null)
                    horizontalScrollView.Visibility = (lstGroups.Count > 1) ? ViewStates.Visible : ViewStates.Visible;

                var lstControlsForFont = new List<ControlsForFont>();
                var buttons = new List<Button>();
                Button selectedButton = null;

                // روشن شدن دکمه انتخاب شده + اسکرول افقی به دکمه انتخاب شده
                void HighlightSelected(Button btn)
                {
                    // The local function captures selectedButton, so only one button is styled as
                    // selected at a time. The scroll is posted so btn.Left is known after layout,
                    // and the target is 12 dp left of the button, clamped at 0; at density 2, Left
                    // 30 px gives 30 - 24 = 6.
                    if (btn == null) return;

                    if (selectedButton != null)
                        SetButtonStyle(selectedButton, false);

                    selectedButton = btn;
                    SetButtonStyle(selectedButton, true);

                    // اسکرول به دکمه انتخاب شده (بدون تغییر UI اصلی)
                    if (horizontalScrollView != null)
                    {
                        horizontalScrollView.Post(() =>
                        {
                            int target = System.Math.Max(0, btn.Left - DpToPx(12));
                            horizontalScrollView.SmoothScrollTo(target, 0);
                        });
                    }
                }

                // استایل استاندارد برای همه دکمه‌ها
                foreach (GroupProductItems group in lstGroups)
                {
                    // Each group gets a 44 dp high button with 6 dp margins; Tag holds the group
                    // Id that the click handler looks up.
                    var button = new Button(this);
                    var btnParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent,
                        DpToPx(44));

                    ((ViewGroup.MarginLayoutParams)btnParams).SetMargins(DpToPx(6), DpToPx(6), DpToPx(6), DpToPx(6));
                    button.LayoutParameters = btnParams;

                    button.Text = group.Name;

                    button.Tag = group.Id;
                    button.SetPadding(DpToPx(14), DpToPx(6), DpToPx(14), DpToPx(6));
                    button.SetAllCaps(false);
                    button.Gravity = GravityFlags.Center;

                    // حداکثر 2 خط و 80-90 درصد عرض
                    button.SetSingleLine(false);
                    // SetButtonStyle, called a few lines below, calls SetSingleLine, which
                    // replaces this two-line setting with one line and an ellipsis.
                    button.SetMaxLines(2);
                    button.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                    button.SetHorizontallyScrolling(false);
                    button.SetMinWidth(DpToPx(88));
                    button.SetMaxWidth(DpToPx(180));

                    // فونت طبق قانون
                    button.SetTextSize(Android.Util.ComplexUnitType.Sp, GetGroupFontSize(button.Text));

                    SetButtonStyle(button, false);
                    buttons.Add(button);
                    lstControlsForFont.Add(new ControlsForFont() { Control = button, FontName = 1, FontStyle = (byte)FontStyle.Bold });

                    // A long press shows the full group name, which a truncated label may hide.
                    button.LongClick += (s, e) =>
                    {
                        Toast.MakeText(this, button.Text, ToastLength.Short).Show();
                    };

                    button.Click += (s, e) =>
                    {
                        var b = s as Button;
                        if (b == null) return;

                        HighlightSelected(b);

                        // The Tag set at creation is converted back and matched against each
                        // group's Id; with no match, nothing changes apart from the highlight.
                        int groupId = Convert.ToInt32(b.Tag);

                        var selected = lstGroups.FirstOrDefault(i => i.Id == groupId);
                        if (selected != null)
                        {
                            _currentGroup = selected;
                            Fill_GroupProducts(selected, "");
                        }
                    };

                    linearLayoutContainerGroup.AddView(button);
                }

                // Fonts are applied once, after all buttons exist.
                PublicFuncs.SetFontsAndStyle(lstControlsForFont);

                // دکمه اولی high rlight از ابتدا
                if (buttons.Count > 0)
                {
                    // Highlights the first button and loads its group, matching _currentGroup,
                    // which OnStart set to the first group.
                    HighlightSelected(buttons[0]);

                    // اولین گروه ابتدا نمایش داده شود
                    Fill_GroupProducts(lstGroups[0], "");
                }
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Converts density-independent pixels to device pixels and truncates, e.g. 44 dp at
        /// density 2.0 gives 88 px.
        /// </summary>
        private int DpToPx(int dp)
        {
            return (int)Android.Util.TypedValue.ApplyDimension(
                Android.Util.ComplexUnitType.Dip,
                dp,
                Resources.DisplayMetrics);
        }

        // قانون فونت دکمه گروه‌ها: 11=خیلی طولانی(>=26)، 12=طولانی(20..25)، 13=متوسط(16..19)، 14=کوتاه(<=15)
        internal static float GetGroupFontSize(string text)
        {
            // The length is counted after trimming, and null or blank text counts as 0, so it gets
            // 14; a 30-character name gets 11.
            int len = string.IsNullOrWhiteSpace(text) ? 0 : text.Trim().Length;

            if (len >= 26) return 11f;
            if (len >= 20) return 12f;
            if (len >= 16) return 13f;
            return 14f;
        }

        // استایل انتخاب‌شده = کپسول تیره/سفید، بدون تغییر رنگ بک‌گراند صفحه
        internal static void SetButtonStyle(Button btn, bool isSelected)
        {
            // Null is ignored; selected buttons get full opacity and white text on the selected
            // background, unselected ones black text at 0.92 opacity.
            if (btn == null) return;

            // تک‌خطی تا ارتفاع ردیف ثابت بماند (در صورت طولانی شدن نوشتار، اسکرول می‌شود)
            btn.SetSingleLine();

            if (isSelected)
            {
                // Selected
                btn.SetBackgroundResource(Resource.Drawable.bg_group_selected);
                btn.SetTextColor(Android.Graphics.Color.White);
                btn.Alpha = 1f;
            }
            else
            {
                // Unselected
                btn.SetBackgroundResource(Resource.Drawable.bg_group_unselected);
                btn.SetTextColor(Android.Graphics.Color.Black);
                btn.Alpha = 0.92f;
            }
        }


        /// <summary>
        /// A drawer selection records the group, empties the grid through the null-group branch,
        /// closes the drawer and then loads the selected group.
        /// </summary>
        private void lvGroups_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var selected = lstGroups[e.Position];
                if (selected != null)
                {
                    _currentGroup = selected;
                    Fill_GroupProducts(null, "");
                    mDrawerLayout.CloseDrawer(lvGroups);
                    Fill_GroupProducts(selected, "");

                }
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Error in select group.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// With an empty factor list, only a toast is shown; otherwise access level 12 chooses
        /// FactorActivity, else BillActivity.
        /// </summary>
        private void btnFactor_Click(object sender, EventArgs e)
        {
            try
            {
                if (Params.lstFactorItems == null || Params.lstFactorItems.Count == 0)
                {
                    Toast.MakeText(this, "هیچ آیتمی به فاکتور اضافه نشده است.", ToastLength.Long).Show();
                    return;
                }

                Intent intent;

                if (PublicFuncs.Check_UserAccessLevel(12) == true)
                    intent = new Intent(this.ApplicationContext, typeof(FactorActivity));
                else
                    intent = new Intent(this.ApplicationContext, typeof(BillActivity));

                // Tax and packaging amounts for custom products are computed before StartActivity,
                // so the next screen opens with them already updated.
                FactorsOperations.CalculateTaxAmountForCustomProduct(this);    //محاسبه مقدار مالیات کالاهاییکه داری مالیات هستند و در فاکتور نیز ثبت شده اند
                FactorsOperations.CalculatePackagingCostAmount_ForCustomProduct(this); //محاسبه بسته بندی و هزینه ارزش افزوده کالاهاییکه داری مالیات هستند و در فاکتور نیز ثبت شده اند

                this.StartActivity(intent);
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Error in show factor.\r\n" + ex.Message, ToastLength.Long).Show();
            }


        }

        /// <summary>
        /// The group id is read as text and converted to long; a null table only shows a toast and
        /// leaves lstGroups empty.
        /// </summary>
        private void Fill_ProductGroups()
        {
            lstGroups = new List<GroupProductItems>();
            string message = "";
            DataTable _DataTableGroup = DBExecuteCommand.DbInstance.Get_ProductGroups(ref message);

            if (_DataTableGroup == null)
            {
                Android.Widget.Toast.MakeText(this, "خواندن لیست گروه های کالاها با خطا مواجه شد.\r\n" + message, Android.Widget.ToastLength.Short).Show();
            }
            else
            {
                foreach (DataRow dataGroupRow in _DataTableGroup.Rows)
                {
                    GroupProductItems NewItem = new GroupProductItems();
                    NewItem.Id = Convert.ToInt64(dataGroupRow["GroupID"].ToString());
                    NewItem.Name = dataGroupRow["GroupName"].ToString();
                    NewItem.Comment = "";
                    lstGroups.Add(NewItem);
                }
            }
        }

        /// <summary>
        /// Handles three cases: a null group with a name searches by name across all groups; a null
        /// group with no name empties the grid; a given group loads its products and ignores the
        /// name.
        /// </summary>
        private void Fill_GroupProducts(GroupProductItems Group, string ProductsName)
        {
            try
            {
                string message = "";
                DataTable _DataTableProduct = null;
                lstGroupProducts = new List<ProductItems>();

                if (!string.IsNullOrEmpty(ProductsName) && Group == null && ProductsName != "")
                {
                    ProductsName = PublicFuncs.Convert_Text_ToArabic(ProductsName);
                    lstGroupProducts.Clear();
                    _DataTableProduct = DBExecuteCommand.DbInstance.Get_Products("0", ProductsName, ref message);
                }
                else
                {
                    // lstGroupProducts was just created, so this test depends only on Group being
                    // null; the list is set to null after the adapter receives it.
                    if (Group == null && lstGroupProducts != null)
                    {
                        lstGroupProducts.Clear();
                        adapter = new ProductGridviewAdapter(this, lstGroupProducts, this, AddToFactorCallback);
                        dgvList.Adapter = adapter;
                        adapter.NotifyDataSetChanged();
                        lstGroupProducts = null;
                        return;
                    }
                    else
                        _DataTableProduct = DBExecuteCommand.DbInstance.Get_Products(Group.Id.ToString(), "", ref message);
                }


                // A failed query shows a toast and keeps the old adapter, although
                // lstGroupProducts has already been replaced.
                if (_DataTableProduct == null)
                {
                    Android.Widget.Toast.MakeText(this, "خواندن لیست کالاها با خطا مواجه شد.\r\n" + message, Android.Widget.ToastLength.Short).Show();
                    return;
                }

                foreach (DataRow dataGroupRow in _DataTableProduct.Rows)
                {
                    ProductItems NewItem = new ProductItems();
                    NewItem.Id = Convert.ToInt64(dataGroupRow["ProductId"].ToString());
                    NewItem.ProductName = dataGroupRow["ProductName"].ToString();
                    NewItem.DiscountPrecent = 0;
                    NewItem.Price = long.Parse(dataGroupRow["Price"].ToString());
                    NewItem.RemainCount = 0;
                    NewItem.SelectedCount = 0;
                    // No image is set here; products added through the grid pass whatever image
                    // the adapter supplies to the callback.
                    NewItem.Image = null;
                    NewItem.Product_HasProductCustom = FactorsOperations.Check_ProductHasPrductCustom(dataGroupRow["ProductId"].ToString());
                    NewItem.UnitType = Convert.ToInt32(dataGroupRow["UnitType"].ToString());
                    lstGroupProducts.Add(NewItem);
                }

                // A new adapter with the shared add callback replaces the old one on every
                // successful load.
                adapter = new ProductGridviewAdapter(this, lstGroupProducts, this, AddToFactorCallback);
                dgvList.Adapter = adapter;
                adapter.NotifyDataSetChanged();
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Error3:\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        // ===== Beep + Popup =====
        private void PlayErrorBeep()
        {
            // A 200 ms negative tone for failed scans or adds; exceptions are swallowed like in
            // PlayBeep.
            try { _toneGen?.StartTone(Android.Media.Tone.PropNack, 200); }
            catch { }
        }

        /// <summary>
        /// Shows the not-found warning with the barcode in quotes; callers check first that the
        /// activity can show dialogs.
        /// </summary>
        private void ShowBarcodeNotFoundPopup(string barcode)
        {
            AppPopupDialog.AppPopupDialog.Show(
                this,
                type: AppDialogType.Warning,
                title: "یافت نشد",
                caption: "بارکد «" + barcode + "» در لیست کالاها وجود ندارد.",
                buttons: AppDialogButtons.Ok("باشه")
            );
        }

        /// <summary>
        /// The settings item toggles the drawer holding lvGroups; that item is inflated only
        /// without access level 47, which is also when OnStart sets lvGroups.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_settings:
                    if (mDrawerLayout.IsDrawerOpen(lvGroups))
                    {
                        mDrawerLayout.CloseDrawer(lvGroups);
                    }
                    else
                    {
                        mDrawerLayout.OpenDrawer(lvGroups);
                    }
                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (!PublicFuncs.Check_UserAccessLevel(47, false))
            {
                this.MenuInflater.Inflate(Resource.Menu.option_menu, menu);
            }
            return base.OnCreateOptionsMenu(menu);
        }


        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Saves the left drawer's state as "Opened" or "Closed" under the key DrawerState.
            if (mDrawerLayout.IsDrawerOpen((int)GravityFlags.Left))
                outState.PutString("DrawerState", "Opened");
            else
                outState.PutString("DrawerState", "Closed");
            base.OnSaveInstanceState(outState);
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Syncs the drawer indicator again after restore, when the drawer's restored state is
            // known.
            mDrawerToggle.SyncState();

        }
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Passes configuration changes to the drawer toggle so its indicator matches the new
            // configuration.
            mDrawerToggle.OnConfigurationChanged(newConfig);
        }

    }
}
