/*
 * Shows a searchable, sortable list of invoices (factors) fetched from the web service and lets
 * the user open an operations dialog for one row or assign ticked rows to a table. OnCreate fills
 * the factor-type and settlement spinners first, because FillList reads the parallel
 * FactorTypeIdForSearch list at the spinner's selected position. FillList queries the service,
 * keeps only the factor types the user may see, applies the client-side keyword filter, and hands
 * off to ResortAndBind. ResortAndBind sorts, rebinds the adapter and stores the sorted list back
 * in AndroidFactorLists. It also clears the shared Params.FactorId_SelectedToAddTable, which the
 * table-assignment button reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using TableItems = SelveTor.Classes.DataItems.TableItems;
using SelveTor.Database;
using SelveTor.WebService;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;

namespace SelveTor.FactorList
{
    [Activity(Label = "SelveTor", MainLauncher = false,
        Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class FactorList : Activity
    {
        /// <summary>
        /// Fifteen digits always fit in a long, whose maximum has nineteen digits, so a number
        /// typed under this limit can always be parsed by long.TryParse in FillList.
        /// </summary>
        private const int MAX_FACTOR_NO_DIGITS = 15;

        TextView lblTitle;
        Button btnSearch, btnAddFactorToTable;
        EditText txtFactorNumber;
        Spinner drpFactorType, drpStatusInVoce, drpSearchType, drpSortField;
        CheckBox chkDesc;
        ListView lvList;
        /// <summary>
        /// Current rows in the order they are displayed; LvList_ItemClick indexes it by list
        /// position, so it must stay in step with the adapter.
        /// </summary>
        List<AndroidFactorList> AndroidFactorLists;
        TextView TVFactorType, TVFactorNumber, TVCustomerName, TVFinalPrice;
        SDKManager sdkManager = null;
        /// <summary>
        /// Holds the labels of whichever spinner was filled last; FillFactorType and
        /// FillStatusInvoice each replace it with a new list.
        /// </summary>
        List<string> FactorType = null;
        /// <summary>
        /// Parallel to the factor-type spinner's items: position 0 holds "-1" for all types, and
        /// each later entry is the id of a type the user may access.
        /// </summary>
        List<string> FactorTypeIdForSearch;
        /// <summary>
        /// Column flags from ApplyColumnAccessForFactorList; ResortAndBind copies them into the
        /// visibility object it gives each new adapter.
        /// </summary>
        Classes.ColumnsVisibilityModel.FactorListColumnsVisibility _columnsVisibility = new Classes.ColumnsVisibilityModel.FactorListColumnsVisibility();
        /// <summary>
        /// Shared by the search-type handler, which switches comma formatting on or off and
        /// attaches or detaches it depending on the field being searched.
        /// </summary>
        NumberTextWatcher _textWatcher;
        /// <summary>
        /// Table id passed to ColumnAccessHelper for every column permission check on this screen.
        /// </summary>
        private const int TABLE_ID_FACTOR_LIST = 36;
        TextView TVPersianDateTime, TVTotalPrice, TVDiscountAmount, TVTaxAmount, TVUserName, TVSelectHeader, TVRemaining;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.FactorList);

            try
            {
                #region define controls

                TVFactorType = FindViewById<TextView>(Resource.Id.TVFactorType);
                TVFactorNumber = FindViewById<TextView>(Resource.Id.TVFactorNumber);
                TVCustomerName = FindViewById<TextView>(Resource.Id.TVCustomerName);
                TVFinalPrice = FindViewById<TextView>(Resource.Id.TVFinalPrice);

                lblTitle = FindViewById<TextView>(Resource.Id.lblTitle);
                btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
                btnAddFactorToTable = FindViewById<Button>(Resource.Id.btnAddFactorToTable);
                txtFactorNumber = FindViewById<EditText>(Resource.Id.txtSearch);

                drpFactorType = FindViewById<Spinner>(Resource.Id.drpFactorType);
                drpStatusInVoce = FindViewById<Spinner>(Resource.Id.drpStatusInVoce);
                drpSearchType = FindViewById<Spinner>(Resource.Id.drpSearchType);
                drpSortField = FindViewById<Spinner>(Resource.Id.drpSortField);
                chkDesc = FindViewById<CheckBox>(Resource.Id.chkDesc);

                lvList = FindViewById<ListView>(Resource.Id.lvSearchItems);

                TVPersianDateTime = FindViewById<TextView>(Resource.Id.TVPersianDateTime);
                TVTotalPrice = FindViewById<TextView>(Resource.Id.TVTotalPrice);
                TVDiscountAmount = FindViewById<TextView>(Resource.Id.TVDiscountAmount);
                TVTaxAmount = FindViewById<TextView>(Resource.Id.TVTaxAmount);
                TVUserName = FindViewById<TextView>(Resource.Id.TVUserName);
                TVSelectHeader = FindViewById<TextView>(Resource.Id.TVRecord);
                TVRemaining = FindViewById<TextView>(Resource.Id.TVRemaining);
                #endregion

                #region events
                {
                    btnSearch.Click += BtnSearch_Click;
                    drpFactorType.ItemSelected += DrpFactorType_ItemSelected;
                    drpStatusInVoce.ItemSelected += DrpStatusInVoce_ItemSelected;
                    drpSearchType.ItemSelected += DrpSearchType_ItemSelected;
                    btnAddFactorToTable.Click += BtnAddFactorToTable_Click;
                    drpSortField.ItemSelected += DrpSortField_ItemSelected;
                    lvList.ItemClick += LvList_ItemClick;
                }
                #endregion

                // Both spinners must be filled before FillList runs, because FillList indexes
                // FactorTypeIdForSearch with the factor-type spinner's position.
                FillFactorType();

                FillStatusInvoice();

                drpFactorType.SetSelection(0);
                drpStatusInVoce.SetSelection(0);

                // با تیک/برداشتن تیک صرفاً مرتب‌سازی مجدد (بدون رفتن به وب‌سرویس)
                chkDesc.CheckedChange += (s, e) => ResortAndBind();

                txtFactorNumber.Hint = drpSearchType.SelectedItem?.ToString() ?? "جستجو";
                // Passes sdkManager by ref so the registered POS manager is stored in this field;
                // LvList_ItemClick later hands it to the operation dialog.
                FactorsOperations.RegistryPos(Application.Context, ref sdkManager, this, null);

                // Column access must be read before FillList, since ResortAndBind builds the
                // adapter's visibility from _columnsVisibility.
                ApplyColumnAccessForFactorList();

                FillList();

                drpFactorType.Selected = true;

                // The search-type handler dereferences this watcher, so it has to exist before
                // that spinner reports a selection.
                _textWatcher = new NumberTextWatcher(txtFactorNumber, false);
                txtFactorNumber.RequestFocus();
            }
            catch (Java.Lang.Exception ex)
            {
                PublicFuncs.Builder(this, null, "خطای پیش بینی نشده ای اتفاق افتاده است." + "\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "خطا");
            }
        }

        /// <summary>
        /// اعمال نمایش ستون‌ها بر اساس دسترسی کاربر.
        /// </summary>
        private void ApplyColumnAccessForFactorList()
        {
            // Each flag asks ColumnAccessHelper whether the current user may see one named column
            // of table TABLE_ID_FACTOR_LIST.
            var showFactorNumber = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "FactorNumber");
            var showCustomerName = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "CustomerName");
            var showFinalAmount = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "FinalAmount");
            var showFactorType = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "FactorType");
            var showPersianDateTime = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "PersianDateTime");
            var showTableNumber = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "TableNumber");
            var showTotalPrice = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "TotalPrice");
            var showDiscountAmount = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "DiscountAmount");
            var showTaxAmount = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "TaxAmount");
            var showUserName = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "UserName");
            var showRemainings = Classes.ColumnAccessHelper.CanShowColumn(TABLE_ID_FACTOR_LIST, "Remaining");

            _columnsVisibility = new Classes.ColumnsVisibilityModel.FactorListColumnsVisibility
            {
                ShowFactorNumber = showFactorNumber,
                ShowCustomerName = showCustomerName,
                ShowFinalAmount = showFinalAmount,
                ShowFactorType = showFactorType,
                ShowPersianDateTime = showPersianDateTime,
                ShowTableNumber = showTableNumber,
                ShowTotalPrice = showTotalPrice,
                ShowDiscountAmount = showDiscountAmount,
                ShowTaxAmount = showTaxAmount,
                ShowUserName = showUserName,
                ShowRemaining = showRemainings

            };

            // Hides the header cells of disallowed columns with Gone, so their space collapses
            // rather than staying blank.
            TVFactorNumber.Visibility = showFactorNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVCustomerName.Visibility = showCustomerName ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVFinalPrice.Visibility = showFinalAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVPersianDateTime.Visibility = showPersianDateTime ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVTotalPrice.Visibility = showTotalPrice ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVDiscountAmount.Visibility = showDiscountAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVTaxAmount.Visibility = showTaxAmount ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVUserName.Visibility = showUserName ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVFactorType.Visibility = showTableNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVSelectHeader.Visibility = showFactorNumber ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            TVRemaining.Visibility = showRemainings ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

            // اگر هیچ ستونی مجاز نباشد، لیست را مخفی کن
            if (!showFactorNumber && !showCustomerName && !showFinalAmount && !showFinalAmount
                && !showFactorType && !showPersianDateTime && !showTableNumber && !showTotalPrice
                && !showDiscountAmount && !showTaxAmount && !showUserName && !showRemainings)
            {
                // With no permitted column there is nothing to show in a row, so the whole list is
                // removed from the layout.
                lvList.Visibility = Android.Views.ViewStates.Gone;
            }
        }
        /// <summary>
        /// Values follow the order of the search-type spinner's items; GetSearchBy casts the
        /// spinner position straight to this enum.
        /// </summary>
        private enum SearchBy
        {
            FactorNumber = 0,
            CustomerName = 1,
            FactorTypeText = 2,
            FinalAmount = 3
        }

        #region sort helpers
        /// <summary>
        /// Maps the search-type spinner position to SearchBy; any position outside 0 to 3, such as
        /// -1 when nothing is selected, falls back to FactorNumber.
        /// </summary>
        private SearchBy GetSearchBy()
        {
            var idx = drpSearchType?.SelectedItemPosition ?? 0;
            if (idx < 0 || idx > 3) idx = 0;
            return (SearchBy)idx;
        }

        /// <summary>
        /// Re-sorts the rows already loaded and rebinds the list without contacting the web
        /// service; it is used by the sort checkbox, the sort-field spinner and the end of
        /// FillList.
        /// </summary>
        private void ResortAndBind()
        {
            bool shouldShowFactorType = ShouldShowFactorTypeColumn();
            // The factor-type column appears only if the user may see it and the type filter is
            // "all" or table; for takeaway, hall or delivery every row would show the same type.
            bool showFT = _columnsVisibility.ShowFactorType && shouldShowFactorType;

            var beforeVis = new Classes.ColumnsVisibilityModel.FactorListColumnsVisibility
            {
                ShowFactorNumber = _columnsVisibility.ShowFactorNumber,
                ShowCustomerName = _columnsVisibility.ShowCustomerName,
                ShowFinalAmount = _columnsVisibility.ShowFinalAmount,
                ShowFactorType = showFT,
                ShowPersianDateTime = _columnsVisibility.ShowPersianDateTime,
                ShowTableNumber = _columnsVisibility.ShowTableNumber,
                ShowTotalPrice = _columnsVisibility.ShowTotalPrice,
                ShowDiscountAmount = _columnsVisibility.ShowDiscountAmount,
                ShowTaxAmount = _columnsVisibility.ShowTaxAmount,
                ShowUserName = _columnsVisibility.ShowUserName,
                ShowRemaining = _columnsVisibility.ShowRemaining
            };

            bool isDesc = chkDesc.Checked;

            // SortAndroids returns a new list, or an empty one when AndroidFactorLists is null, so
            // binding never receives null.
            var sorted = SortAndroids(AndroidFactorLists, isDesc);

            var adapter = new FactorListItems_Adapter(this, sorted, false, beforeVis);
            // The new rows show unticked, so the ticks of the old rows are forgotten.
            Params.FactorId_SelectedToAddTable = new List<string>();
            lvList.Adapter = adapter;
            adapter.NotifyDataSetChanged();

            // Storing the sorted order keeps AndroidFactorLists[e.Position] in LvList_ItemClick
            // pointing at the row the user actually tapped.
            AndroidFactorLists = sorted;
        }

        /// <summary>
        /// True when the selected type id is "-1" (all types) or "2" (table).
        /// </summary>
        private bool ShouldShowFactorTypeColumn()
        {
            var selectedId = FactorTypeIdForSearch[drpFactorType.SelectedItemPosition];
            return selectedId == "-1" || selectedId == "2";
        }

        /// <summary>
        /// Sorts by the field chosen in drpSortField: positions 1 to 4 are factor number, customer
        /// name, table id and final amount. Any other position keeps the incoming order.
        /// </summary>
        private List<AndroidFactorList> SortAndroids(IEnumerable<AndroidFactorList> source, bool descending)
        {
            if (source == null) return new List<AndroidFactorList>();

            int sortIndex = drpSortField?.SelectedItemPosition ?? 0;

            IOrderedEnumerable<AndroidFactorList> ordered;
            switch (sortIndex)
            {
                case 1: // FactorNumber
                    // Numbers are compared as longs, so "9" sorts before "10"; a text comparison
                    // would put "10" first.
                    ordered = descending
                        ? source.OrderByDescending(x => SafeToLong(x.FactorNumber))
                        : source.OrderBy(x => SafeToLong(x.FactorNumber));
                    break;

                case 2: // CustomerFullName
                    ordered = descending
                        ? source.OrderByDescending(x => PublicFuncs.Convert_Text_ToArabic(x.CustomerFullName) ?? string.Empty)
                        : source.OrderBy(x => x.CustomerFullName ?? string.Empty);
                    break;

                case 3: // TableId
                    ordered = descending
                        ? source.OrderByDescending(x => SafeToLong(x.TableId))
                        : source.OrderBy(x => SafeToLong(x.TableId));
                    break;

                case 4: // FinalAmount
                    ordered = descending
                        ? source.OrderByDescending(x => SafeToDecimal(x.FinalAmount))
                        : source.OrderBy(x => SafeToDecimal(x.FinalAmount));
                    break;

                default:
                    // بدون فیلد مرتب‌سازی، لیست با همان ترتیب موجود برگردانده می‌شود.
                    return source.ToList();
            }

            return ordered.ToList();
        }

        /// <summary>
        /// Null or unparseable values become long.MinValue, so those rows come first in ascending
        /// order and last in descending order.
        /// </summary>
        private static long SafeToLong(object v)
        {
            if (v == null) return long.MinValue;
            long n;
            return long.TryParse(v.ToString(), out n) ? n : long.MinValue;
        }

        /// <summary>
        /// Null or unparseable amounts count as zero, so they sort together with genuine zero
        /// amounts.
        /// </summary>
        private static decimal SafeToDecimal(object v)
        {
            if (v == null) return decimal.Zero;
            decimal d;
            return decimal.TryParse(v.ToString(), out d) ? d : decimal.Zero;
        }
        #endregion

        /// <summary>
        /// Restyles the spinner's shown item, child 0 of its parent, at size 15 in BYekan, then
        /// re-sorts any rows already loaded.
        /// </summary>
        private void DrpSortField_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((TextView)((ViewGroup)e.Parent).GetChildAt(0)).TextSize = 15;

            List<ControlsForFont> cntrls = new List<ControlsForFont>();
            cntrls.Add(new ControlsForFont { Control = ((TextView)((ViewGroup)e.Parent).GetChildAt(0)), FontName = PublicFuncs.FontNames.BYekan, FontStyle = PublicFuncs.FontStyles.Normal });
            PublicFuncs.SetFontsAndStyle(cntrls);

            // اگر قبلاً نتیجه‌ای گرفته‌ایم، فقط همان را مرتب کن
            if (AndroidFactorLists != null && AndroidFactorLists.Count > 0)
                ResortAndBind();
        }

        /// <summary>
        /// Adapts the search box to the chosen field: digits only for factor numbers, free text for
        /// names and type text, and decimals with comma formatting for amounts. It also clears any
        /// old keyword.
        /// </summary>
        private void DrpSearchType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((TextView)((ViewGroup)e.Parent).GetChildAt(0)).TextSize = 15;

            List<Classes.ControlsForFont> cntrls = new List<Classes.ControlsForFont>();
            cntrls.Add(new Classes.ControlsForFont() { Control = ((TextView)((ViewGroup)e.Parent).GetChildAt(0)), FontName = Classes.PublicFuncs.FontNames.BYekan, FontStyle = Classes.PublicFuncs.FontStyles.Normal });
            Classes.PublicFuncs.SetFontsAndStyle(cntrls);


            var by = GetSearchBy();

            // The hint shows the selected search field's label, or "جستجو" when the spinner has no
            // selection.
            txtFactorNumber.Hint = drpSearchType.SelectedItem?.ToString() ?? "جستجو";
            txtFactorNumber.Text = "";


            switch (by)
            {
                // Only digits are accepted, at most MAX_FACTOR_NO_DIGITS of them, so the keyword
                // in FillList stays parseable as a long.
                case SearchBy.FactorNumber:
                    txtFactorNumber.InputType = Android.Text.InputTypes.ClassNumber;
                    _textWatcher.EnableCommaFormatting = false;
                    txtFactorNumber.KeyListener = Android.Text.Method.DigitsKeyListener.GetInstance("0123456789");
                    txtFactorNumber.SetFilters(new Android.Text.IInputFilter[]
                    {
                        new Android.Text.InputFilterLengthFilter(MAX_FACTOR_NO_DIGITS)
                    });
                    break;

                case SearchBy.CustomerName:
                case SearchBy.FactorTypeText:
                    txtFactorNumber.InputType = Android.Text.InputTypes.ClassText
                                                | Android.Text.InputTypes.TextFlagCapWords;
                    _textWatcher.EnableCommaFormatting = false;
                    txtFactorNumber.RemoveTextChangedListener(_textWatcher);
                    break;

                case SearchBy.FinalAmount:
                    txtFactorNumber.InputType = Android.Text.InputTypes.ClassNumber
                                                | Android.Text.InputTypes.NumberFlagDecimal;
                    _textWatcher.EnableCommaFormatting = true;
                    // Removing the watcher before adding it again stops it being attached twice
                    // when the amount field is chosen repeatedly.
                    txtFactorNumber.RemoveTextChangedListener(_textWatcher);
                    txtFactorNumber.AddTextChangedListener(_textWatcher);
                    break;
            }
        }

        /// <summary>
        /// Opens the operations dialog for the tapped invoice and records its table and hall in the
        /// shared Params, so later screens know which table and hall the invoice belongs to.
        /// </summary>
        [Obsolete]
        private void LvList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Indexing relies on AndroidFactorLists having the same order as the adapter,
                // which ResortAndBind keeps.
                AndroidFactorList SelectedFactor = AndroidFactorLists[e.Position];

                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                FactorOperationModal dialog = new FactorOperationModal();
                dialog.Show(transaction, "dialog fragment");
                dialog.FactorId_Selected = SelectedFactor.Id.ToString();
                dialog.FactorNumber = SelectedFactor.FactorNumber;
                dialog.FactorType_Selected = SelectedFactor.FactorType;
                dialog.sdkManager = sdkManager;
                dialog.activity = this;
                // Passing this activity gives the dialog access to the public Refresh and FillList
                // methods.
                dialog.FactorList = this;
                dialog.TableActivityInstance = null;
                dialog.TableNumber = "ثبت فاکتور جدید برای " + SelectedFactor.FactorTypeText;

                //اگر نوع فاکتور متعلق به نوع میز باشد
                if (SelectedFactor.FactorType == "2")
                {
                    // Only table invoices (type "2") carry a table number and id into the dialog;
                    // other types keep just the "new invoice for" caption.
                    dialog.TableNumber_Selected = SelectedFactor.FactorTypeText;
                    dialog.TableId_Selected = SelectedFactor.TableId;
                }

                // For a TableId of "0" FillHall returns at once and leaves Params.SelectedHall as
                // it was.
                FillHall(SelectedFactor.TableId);

                // Convert.ToInt64 requires TableId to be numeric; the catch above only handles
                // Java exceptions.
                Classes.Params.SelectedTable = new TableItems()
                {
                    Name = SelectedFactor.FactorTypeText,
                    FactorId = SelectedFactor.Id.ToString(),
                    FactorNumber = SelectedFactor.FactorNumber,
                    Id = Convert.ToInt64(SelectedFactor.TableId)
                };
            }
            catch (Java.Lang.Exception ex)
            {
                Toast.MakeText(this.ApplicationContext, "دریافت اطلاعات فاکتور از سرور باران با خطا مواجه شد " + "\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Only restyles the spinner's shown item; changing the settlement filter takes effect on
        /// the next search.
        /// </summary>
        private void DrpStatusInVoce_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((TextView)((ViewGroup)e.Parent).GetChildAt(0)).TextSize = 15;

            List<Classes.ControlsForFont> cntrls = new List<Classes.ControlsForFont>();
            cntrls.Add(new Classes.ControlsForFont() { Control = ((TextView)((ViewGroup)e.Parent).GetChildAt(0)), FontName = Classes.PublicFuncs.FontNames.BYekan, FontStyle = Classes.PublicFuncs.FontStyles.Normal });
            Classes.PublicFuncs.SetFontsAndStyle(cntrls);
        }

        /// <summary>
        /// Only restyles the spinner's shown item; the factor type filter is applied on the next
        /// search.
        /// </summary>
        private void DrpFactorType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((TextView)((ViewGroup)e.Parent).GetChildAt(0)).TextSize = 15;

            List<Classes.ControlsForFont> cntrls = new List<Classes.ControlsForFont>();
            cntrls.Add(new Classes.ControlsForFont() { Control = ((TextView)((ViewGroup)e.Parent).GetChildAt(0)), FontName = Classes.PublicFuncs.FontNames.BYekan, FontStyle = Classes.PublicFuncs.FontStyles.Normal });
            Classes.PublicFuncs.SetFontsAndStyle(cntrls);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            FillList();
        }

        /// <summary>
        /// Builds the factor-type spinner and the parallel id list, adding one entry for each order
        /// kind the user's access level allows. For example, a user with only table access gets ids
        /// "-1" and "2", so spinner position 1 means "2".
        /// </summary>
        private void FillFactorType()
        {
            try
            {
                FactorType = new List<string>();
                ArrayAdapter<string> adapter = null;

                FactorTypeIdForSearch = new List<string>();

                FactorType.Add("نوع فاکتور");
                FactorTypeIdForSearch.Add("-1");

                if (PublicFuncs.Check_UserAccessLevel((int)Classes.PublicFuncs.UserAccessLevels.ImmediateOrder, false))
                {
                    FactorTypeIdForSearch.Add("0");
                    FactorType.Add(Classes.Params.FactorType_Takeaway);
                }
                if (PublicFuncs.Check_UserAccessLevel((int)Classes.PublicFuncs.UserAccessLevels.OrderInRestaurant, false))
                {
                    FactorTypeIdForSearch.Add("1");
                    FactorType.Add(Classes.Params.FactorType_Hall);
                }
                if (PublicFuncs.Check_UserAccessLevel((int)Classes.PublicFuncs.UserAccessLevels.OrderInTable, false))
                {
                    FactorTypeIdForSearch.Add("2");
                    FactorType.Add("میز");
                }
                if (PublicFuncs.Check_UserAccessLevel((int)Classes.PublicFuncs.UserAccessLevels.OrderInCustomerPlace, false))
                {
                    FactorTypeIdForSearch.Add("3");
                    FactorType.Add(Classes.Params.FactorType_Delivery);
                }

                adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, FactorType);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                drpFactorType.Adapter = adapter;
            }
            catch (Java.Lang.Exception ex)
            {
                PublicFuncs.Builder(this, null, "خواندن نوع فاکتور ها با خطا مواجه شد " + "\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
        }
        #region search accounting voice
        /// <summary>
        /// Fills the settlement spinner with three fixed entries; FillList turns their positions
        /// into the service's status codes.
        /// </summary>
        private void FillStatusInvoice()
        {
            try
            {
                FactorType = new List<string>();
                ArrayAdapter<string> adapter = null;

                FactorType.Add("همه فاکتور ها");
                FactorType.Add("تسویه شده");
                FactorType.Add("تسویه نشده");
                adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, FactorType);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                drpStatusInVoce.Adapter = adapter;
            }
            catch (Java.Lang.Exception ex)
            {
                PublicFuncs.Builder(this, null, "خواندن وضعیت فاکتور با خطا مواجه شد." + "\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
        }
        #endregion

        /// <summary>
        /// Loads invoices from the web service using the spinner filters and the keyword, then
        /// filters, sorts and binds them. Any exception is reported in an error dialog.
        /// </summary>
        public void FillList()
        {
            try
            {
                if (AndroidFactorLists != null && AndroidFactorLists.Count > 0)
                    AndroidFactorLists.Clear();

                // مقادیر UI
                var factorTypeId = FactorTypeIdForSearch[drpFactorType.SelectedItemPosition];    // "-1", "0", "1", "2", "3"
                // Only the spinner position is used here; it is converted to the web service's
                // code just below.
                var statusInVoice = drpStatusInVoce.SelectedItemPosition.ToString();            // "0": همه، "1": تسویه شده، "2": تسویه نشده
                // The keyword passes through Convert_Text_ToArabic and is trimmed before it
                // reaches the server filter and the client filter.
                var keyword = (Classes.PublicFuncs.Convert_Text_ToArabic(txtFactorNumber.Text) ?? string.Empty).Trim();

                bool isHallOrTableType = (factorTypeId == "-1" || factorTypeId == "2");// همه فاکتور ها(-1), میز(2)

                // مقداردهی statusInVoice برای وب سرویس (-1 همه، 0 تسویه شده، 1 تسویه نشده)
                if(statusInVoice == "0") statusInVoice = "-1";
                else if(statusInVoice == "1") statusInVoice = "0";
                else statusInVoice = "1";


                var by = GetSearchBy();                       // 0=FactorNumber, 1=CustomerName, 2=FactorTypeText, 3=FinalAmount
                long factorNumberFilter = 0L;                 // برای جستجوی سریع در سمت سرور (اختیاری)
                // The server receives a factor number only when searching by number and the
                // keyword parses as a long. For example, "123" sends 123, while an empty keyword
                // sends 0.
                bool isFactorNumberDigits = (by == SearchBy.FactorNumber)  // فقط وقتی شماره فاکتور را بخواهیم با عدد بفرستیم
                                            && long.TryParse(keyword, out factorNumberFilter);

                AndroidFactorList[] Orders;

                // فراخوانی وب‌سرویس
                Orders = MyService.WebServiceInstance.FactorList_Items(
                    isFactorNumberDigits ? factorNumberFilter : 0L,
                    factorTypeId,
                    statusInVoice
                );

                // فقط فاکتورهای انواع مجاز برای کاربر
                var list = new List<AndroidFactorList>();
                // Keeps only orders whose type is in the allowed id list, grouped in that list's
                // order. Orders of types the user cannot access are dropped.
                for (int t = 0; t < FactorTypeIdForSearch.Count; t++)
                {
                    string id = FactorTypeIdForSearch[t];
                    for (int i = 0; i < Orders.Length; i++)
                    {
                        if (Orders[i].FactorType == id)
                            list.Add(Orders[i]);
                    }
                }

                // فیلتر در سمت کلاینت
                list = ApplyClientSearchFilter(list, by, keyword);

                AndroidFactorLists = list;

                ResortAndBind();
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(this, null, "خواندن لیست فاکتور هااز وب سرویس باران، با خطا مواجه شد." + "\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
        }

        /// <summary>
        /// فیلتر سمت‌کلاینت برای محدود کردن نتایج به عبارت وارد شده.
        /// </summary>
        private List<AndroidFactorList> ApplyClientSearchFilter(List<AndroidFactorList> list, SearchBy by, string keyword)
        {
            if (list == null || list.Count == 0) return list ?? new List<AndroidFactorList>();

            // اگر کاربر چیزی ننوشته، بدون فیلتر
            if (string.IsNullOrWhiteSpace(keyword)) return list;

            keyword = keyword.Trim();

            switch (by)
            {
                case SearchBy.FactorNumber:
                    // Contains روی نسخه عربی شماره
                    return list.Where(x => (PublicFuncs.Convert_Text_ToArabic(x.FactorNumber) ?? "").Contains(keyword))
                               .ToList();

                case SearchBy.CustomerName:
                    // Contains بدون حساسیت به حروف
                    return list.Where(x =>
                               !string.IsNullOrEmpty(x.CustomerFullName) &&
                               PublicFuncs.Convert_Text_ToArabic(x.CustomerFullName).IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase) >= 0)
                               .ToList();

                case SearchBy.FactorTypeText:
                    // جستجو در متن نوع فاکتور بدون حساسیت به حروف
                    return list.Where(x =>
                               (PublicFuncs.Convert_Text_ToArabic(x.FactorTypeText) ?? "").IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                               (PublicFuncs.Convert_Text_ToArabic(x.FactorTypeText) ?? "").IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                               (PublicFuncs.Convert_Text_ToArabic(x.FactorTypeText) ?? "").Contains(keyword))
                               .ToList();

                // Commas are removed from both sides, then a row matches by substring or by equal
                // numeric value. For example, keyword "1,500" matches "21500" as text, and keyword
                // "1500.0" matches "1500" numerically.
                case SearchBy.FinalAmount:
                    // ابتدا Contains روی رشته، سپس مقایسه‌ی عددی
                    string keyNorm = keyword.Replace(",", "");
                    decimal keyDec;
                    // Uses the invariant culture, so "." is the decimal separator whatever the
                    // device locale.
                    bool hasNumber = decimal.TryParse(keyNorm, NumberStyles.Number, CultureInfo.InvariantCulture, out keyDec);

                    return list.Where(x =>
                    {
                        string fa = (x.FinalAmount ?? "").Replace(",", "");
                        if (string.IsNullOrEmpty(fa)) return false;

                        // Contains متنی
                        if (!string.IsNullOrEmpty(keyNorm) && fa.Contains(keyNorm))
                            return true;

                        // اگر کاربر عدد داده، مقایسه‌ی عددی
                        decimal val;
                        if (hasNumber && decimal.TryParse(fa, NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                            return val == keyDec;
                        return false;
                    })
                    .ToList();

                default:
                    return list;
            }
        }

        /// <summary>
        /// Looks up the hall of the given table in the local database and stores it in
        /// Params.SelectedHall. A TableId of "0" means no table, and nothing is looked up.
        /// </summary>
        private void FillHall(string TableId)
        {
            if (TableId == "0")
                return;

            string errorMessage = "";

            DataTable _dataTable = DBExecuteCommand.DbInstance.Get_HallInfo(TableId, ref errorMessage);

            // A null table or a non-empty error message shows an error dialog and leaves
            // SelectedHall unchanged.
            if (_dataTable == null || !string.IsNullOrEmpty(errorMessage))
            {
                PublicFuncs.Builder(this, null, "خواندن اطلاعات فاکتور انتخاب شده با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true, "");
                return;
            }

            // Reads HallId and HallName from the first row of the result.
            HallItems _hallitems = new HallItems() { Id = Convert.ToInt64(_dataTable.Rows[0]["HallId"]), Name = _dataTable.Rows[0]["HallName"].ToString(), Comment = "" };

            Params.SelectedHall = _hallitems;
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Set on every start, so returning to this screen puts the shared start mode back to
            // factors-list-to-table.
            Params.StartActivityAs = (int)Params.StartActivityModes.FactorsListToTable;
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Empties the shared selection when the activity is destroyed, so ticks from this
            // screen do not carry over to the next use.
            Params.FactorId_SelectedToAddTable.Clear();
        }
        /// <summary>
        /// Back always opens the home activity and finishes this one, instead of returning to
        /// whatever screen came before.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(Application.Context, typeof(Home.HomeActivity));
            StartActivity(intent);

            Finish();
        }

        public void Refresh()
        {
            FillList();
        }

        /// <summary>
        /// Assigns the ticked invoices to a table. It stops early if the user lacks the
        /// settlement-with-table access level or nothing is ticked.
        /// </summary>
        private async void BtnAddFactorToTable_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel((int)Classes.PublicFuncs.UserAccessLevels.Settlement_with_table_selection, true))
                return;

            if (Params.FactorId_SelectedToAddTable.Count == 0)
            {
                Toast.MakeText(this.ApplicationContext, "هیچ فاکتوری برای اختصاص به میز انتخاب نشده است.", ToastLength.Long).Show();
                return;
            }

            // The list is reloaded only after the assignment reports success, and only after
            // waiting one second.
            if (await FactorsOperations.AssignFactorsToTabel(this, this))
            {
                await System.Threading.Tasks.Task.Delay(1000);
                FillList();
            }
        }
    }
}
