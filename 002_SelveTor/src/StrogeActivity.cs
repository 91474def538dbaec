/*
 * Lists products for stock counting from DBExecuteCommand.DbInstance.Get_Products_Stroge, filtered
 * by the search field and the spinner position. FillGrid rebuilds lstProdutcsItems and a new
 * adapter when the text or spinner selection changes, when Search is pressed and when a barcode is
 * scanned. Tapping a row, or a newline-ended entry that matches exactly one product, opens an
 * InfoStorage dialog. isFragmentOpen and Params.TableClicked stop further taps from stacking
 * dialogs. Set_Count then repaints the tapped row held in SelectedView or, when no row was tapped,
 * reloads the list.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Telephony;
using Android.Text;
using Android.Views;
using Android.Widget;
using SelveTor.AppPopupDialog;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Database;
using SelveTor.Services.Barcode;
using SelveTor.Utils;
using SelveTor.WebService;
using System;
using System.Collections.Generic;
using System.Data;

namespace SelveTor
{
    [Activity(MainLauncher = false, Theme = "@style/Theme.NoTitle", NoHistory = false, Icon = "@drawable/icon")]
    public class StrogeActivity : Activity
    {

        #region Vars
        #region Layout Vars
        EditText txtProductName = null;
        Spinner strogeSp = null;
        ListView lvList;
        /// <summary>
        /// Holds the rows shown in lvList in the same order, so a list position indexes this list.
        /// FillGrid replaces it on each refresh.
        /// </summary>
        List<ProductForStoreHandling> lstProdutcsItems = null;
        Button btnMenu = null, btnSearch = null, btnScanBarcode = null;
        TextView TV1 = null;
        #endregion
        private List<ControlsForFont> forFonts = null;
        /// <summary>
        /// Holds the row view of the last tapped item. It is null when the info dialog was opened
        /// from a single match, which makes Set_Count reload the list instead of editing one row.
        /// </summary>
        private View SelectedView = null;
        /// <summary>
        /// True while an InfoStorage dialog is shown. The dialog's DismissEvent clears it.
        /// </summary>
        private bool isFragmentOpen = false;
        private BarcodeScanner _barcodeScanner;
        #endregion

        #region Update UI

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Stroge);

            strogeSp = FindViewById<Spinner>(Resource.Id.strogeSp);
            txtProductName = FindViewById<EditText>(Resource.Id.txtProductName);
            lvList = FindViewById<ListView>(Resource.Id.lvList);
            TextView InformationTv = FindViewById<TextView>(Resource.Id.InformationTv);
            TextView helpTv = FindViewById<TextView>(Resource.Id.helpTv);
            TextView text1 = FindViewById<TextView>(Resource.Id.text1);
            btnMenu = FindViewById<Button>(Resource.Id.btnMenu);
            btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnScanBarcode = FindViewById<Button>(Resource.Id.btnScanBarcode);
            TV1 = FindViewById<TextView>(Resource.Id.TV1);

            #region Set Custom Font & Style

            List<ControlsForFont> forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont() { Control = TV1, FontName = FontsName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = txtProductName, FontName = FontsName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = btnSearch, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Bold });
            forFonts.Add(new ControlsForFont() { Control = btnScanBarcode, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Bold });
            forFonts.Add(new ControlsForFont() { Control = InformationTv, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = InformationTv, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = helpTv, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = text1, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });

            PublicFuncs.SetFontsAndStyle(forFonts);

            #endregion

            txtProductName.TextChanged += TxtBarCode_TextChanged;
            strogeSp.ItemSelected += StrogeSp_ItemSelected1;            
            btnMenu.Click += BtnMenu_Click;

            FillGrid();

            lvList.ItemsCanFocus = true;
            lvList.ItemClick += LvList_ItemClick;
            
            txtProductName.RequestFocus(); //focus on txtProductName
            btnSearch.Click += BtnSearch_Click;

            // Reset on every creation. LvList_ItemClick sets it and ignores taps while it is true.
            Params.TableClicked = false;
            _barcodeScanner = new BarcodeScanner();
            btnScanBarcode.Click += BtnScanBarcode_Click;
        }
        private void BtnScanBarcode_Click(object sender, EventArgs e)
        {
            // Without camera permission, a warning offers to open the app settings and no scan is
            // started.
            if (!PublicFuncs.CheckPermissions(this.ApplicationContext, Android.Manifest.Permission.Camera))
            {
                AppPopupDialog.AppPopupDialog.Show(this, AppDialogType.Warning, "هشدار", "برای اسکن بارکد، دسترسی دوربین را در تنظیمات فعال کنید.", AppDialogButtons.Ok("تنظیمات"), true, result =>
                {
                    if (result == AppDialogResult.Positive)
                    {
                        PublicFuncs.OpenSettingPermission(null, null);
                    }
                });
                return;
            }

            _barcodeScanner.ScanBarcode(this, (result) =>
            {
                if (result != null)
                {
                    // The trailing newline marks a finished entry, so FillGrid passes clickFlag as
                    // true. If exactly one row comes back, that product opens directly.
                    txtProductName.Text = result + "\n";
                    FillGrid();
                }
            });
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        public void OnResult(string result)
        {
            Toast.MakeText(Android.App.Application.Context, "Scanned barcode: " + result, ToastLength.Short).Show();
        }

        private void BtnMenu_Click(object sender, EventArgs e)
        {
            // Clearing the field raises TextChanged, so lstProdutcsItems is rebuilt before it is
            // handed to the menu. The spinner goes back to its first entry.
            strogeSp.SetSelection(0);
            txtProductName.Text = "";

            MenuHandeling menuHandeling = new MenuHandeling();
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            menuHandeling.Show(ft, "dialog fragment");

            menuHandeling.List = lstProdutcsItems;
        }

        private void StrogeSp_ItemSelected1(object sender, global::Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {            
            forFonts = new List<ControlsForFont>();
            // Child 0 of the spinner is the view showing the selected entry. It gets the Yekan
            // font each time the selection changes, and then the list is reloaded for the new
            // position.
            forFonts.Add(new ControlsForFont() { Control = (TextView)((ViewGroup)e.Parent).GetChildAt(0), FontName = FontsName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            PublicFuncs.SetFontsAndStyle(forFonts);

            FillGrid();
        }

        private void TxtBarCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            FillGrid();
        }

        void LvList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Guards against a second tap opening another dialog. The flag is cleared in OnCreate
            // in this class.
            if (Params.TableClicked)
                return;
            Params.TableClicked = true;

            SelectedView = e.View;
            Open_ProductInfo(e.Position);
        }

        private void Open_ProductInfo(int index)
        {
            if (isFragmentOpen) return;
            isFragmentOpen = true;

            // The position is used directly as an index, which holds because the adapter is built
            // from the same lstProdutcsItems.
            InfoStorage infoStorage = new InfoStorage() { productsInfo = lstProdutcsItems[index], StrogeActivity = this };
            // On dismiss the guard is released and the field is cleared. Clearing raises
            // TextChanged, which reloads the list.
            infoStorage.DismissEvent += (sender, args) =>
            {
                isFragmentOpen = false;
                txtProductName.Text = "";
            };
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Add(infoStorage, "dialog_fragment");
            // CommitAllowingStateLoss lets the dialog be added even after the activity state has
            // been saved, at the cost of that transaction not being restored.
            ft.CommitAllowingStateLoss();
        }

        public void FillGrid()
        {
            string SearchTxt = "";

            Boolean clickFlag = false;
            // A text ending in a newline counts as a finished entry: the newline is stripped,
            // MakeEnglishNumbers converts the digits and clickFlag is set. The typed text is used
            // only while the field has focus; otherwise the search is empty. Example: a focused
            // field holding "1234\n" gives SearchTxt "1234" and clickFlag true.
            if (txtProductName.Text.EndsWith(System.Environment.NewLine))
            {
                if (txtProductName.IsFocused) SearchTxt = PublicFuncs.MakeEnglishNumbers(txtProductName.Text.Replace("\n", ""));
                clickFlag = true;
            }
            else
            {
                if (txtProductName.IsFocused) SearchTxt = txtProductName.Text;
            }

            // Convert_Text_ToArabic is applied in both modes, including to an empty search.
            SearchTxt = PublicFuncs.Convert_Text_ToArabic(SearchTxt);

            try
            {
                string Sort_Expresion = "";
                lstProdutcsItems = new List<ProductForStoreHandling>();
                DataTable dtTemp = null;

                // Rows are chosen by clickFlag, the search text and the spinner's selected
                // position. Sort_Expresion is passed by reference for the call to fill.
                dtTemp = DBExecuteCommand.DbInstance.Get_Products_Stroge(ref Sort_Expresion, clickFlag, SearchTxt, strogeSp.SelectedItemPosition);

                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    ProductForStoreHandling p = new ProductForStoreHandling();

                    // Columns are read by name and turned into strings. A missing column throws
                    // and lands in the catch below, and a DBNull value becomes an empty string.
                    p.t_productID = dtTemp.Rows[i]["t_productID"].ToString();
                    p.t_product = dtTemp.Rows[i]["t_product"].ToString();
                    p.t_barcode = dtTemp.Rows[i]["t_barcode"].ToString();
                    p.t_ExTax_s = dtTemp.Rows[i]["t_ExTax_s"].ToString();
                    p.SystemCount = dtTemp.Rows[i]["SystemCount"].ToString();
                    p.StoreCount = dtTemp.Rows[i]["StoreCount"].ToString();
                    p.DifferenceCount = dtTemp.Rows[i]["DifferenceCount"].ToString();
                    p.ItemComment = dtTemp.Rows[i]["ItemComment"].ToString();
                    p.OnePrice = dtTemp.Rows[i]["OnePrice"].ToString();
                    p.LastPurchasePrice = dtTemp.Rows[i]["LastPurchasePrice"].ToString();

                    lstProdutcsItems.Add(p);
                }

                ProductsItemAdapters adapter = new ProductsItemAdapters(this, lstProdutcsItems);
                lvList.Adapter = adapter;

                adapter.NotifyDataSetChanged();

                // When a finished entry matches exactly one product, its info opens at once.
                // SelectedView is cleared because no row was tapped, so Set_Count reloads the
                // list.
                if (clickFlag && lstProdutcsItems.Count == 1)
                {
                    SelectedView = null;
                    Open_ProductInfo(0);
                }
            }
            catch (Exception ex)
            {

                // Errors from the query, the column reads or building the adapter are shown as a
                // long toast instead of propagating.
                Toast.MakeText(this, "Error in fill Stroge Products.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        public void Set_Count(string ProductId, string Count)
        {
            // With no remembered row, the full list is reloaded to show the new count.
            if (SelectedView == null)
            {
                FillGrid();
            }
            else
            {//بروزرسانی
                TextView txtP_Code;
                TextView txtInfo;
                TextView TVCount;

                // The tapped row is marked as counted by a light-green background on its three
                // text views, and its count text is replaced.
                txtP_Code = SelectedView.FindViewById<TextView>(Resource.Id.TvCodeAndBarcode);
                txtInfo = SelectedView.FindViewById<TextView>(Resource.Id.TvNameAndPrice);
                TVCount = SelectedView.FindViewById<TextView>(Resource.Id.TvCount);
                txtP_Code.SetBackgroundColor(Color.LightGreen);
                txtInfo.SetBackgroundColor(Color.LightGreen);
                TVCount.SetBackgroundColor(Color.LightGreen);

                TVCount.Text = Count;

                // The matching item's StoreCount is updated as well, so lstProdutcsItems agrees
                // with the repainted row. FindIndex returns -1 when the id is absent, and then the
                // update is skipped.
                int pos = lstProdutcsItems.FindIndex(p => p.t_productID == ProductId);
                if (pos >= 0 && pos < lstProdutcsItems.Count)
                    lstProdutcsItems[pos].StoreCount = Count;

                // Focus returns to the search field for the next entry. SelectedView is cleared,
                // so a later call without a new tap reloads the list.
                txtProductName.RequestFocus(); //focus on txtProductName
                SelectedView = null;
            }
        }

        #endregion

    }
}
