/*
 * Shows a table's invoices in a dialog and reports which ones the user picked for a given
 * operation. The caller builds InvoiceDialogArgs; NewInstance stores them as JSON in the
 * fragment's Arguments, and OnCreate reads them back. OnCreateView uses the args to set the title,
 * build InvoiceOperationAdapter over the invoice array and choose multi-select (ShowAllOption
 * true, with select-all and a save button) or single-select. Selections reach the caller through
 * the Confirmed event, raised from the save button or, in single mode, straight from a row click.
 * UpdateSaveButtonUI keeps the save button and, for payment, the remaining-sum panel in step with
 * the adapter's selection.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes.Adapters;
using SelveTor.WebService;
using Newtonsoft.Json;
using Object = Java.Lang.Object;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelveTor.InvoiceOperationList
{
    public class InvoiceOperationsList : DialogFragment
    {
        private ListView FactorList;
        private TextView title;
        private Button btnCancel;
        private Button btnSave;
        private CheckBox chSelectAll;
        private LinearLayout pnlSelectedRemainingSum;
        private TextView tvSelectedRemainingTotal;
        private InvoiceDialogArgs _args;
        private InvoiceOperationAdapter adapter;

        /// <summary>
        /// Args travel in the Arguments bundle rather than a constructor, so a fragment recreated
        /// by the platform still finds them in OnCreate.
        /// </summary>
        public static InvoiceOperationsList NewInstance(InvoiceDialogArgs args)
        {
            var fragment = new InvoiceOperationsList();
            fragment.Arguments = args.ToBundle();
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // دریافت آرگومان‌ها از مجلد Arguments
            _args = InvoiceDialogArgs.FromBundle(Arguments);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.InvoiceOperations, container, false);

            title = view.FindViewById<TextView>(Resource.Id.title);
            var tvFilterHeader = view.FindViewById<TextView>(Resource.Id.tvFilterHeader);
            var tvAction = view.FindViewById<TextView>(Resource.Id.tvAction);
            var tvTableNumber = view.FindViewById<TextView>(Resource.Id.tvTableNumber);
            var filterLayout = view.FindViewById<LinearLayout>(Resource.Id.filterLayout);
            var SepFilterLine = view.FindViewById<View>(Resource.Id.SepFilterLine);
            pnlSelectedRemainingSum = view.FindViewById<LinearLayout>(Resource.Id.pnlSelectedRemainingSum);
            tvSelectedRemainingTotal = view.FindViewById<TextView>(Resource.Id.tvSelectedRemainingTotal);
            // The remaining-sum panel starts hidden; UpdateSaveButtonUI shows it only for payment
            // with at least one invoice selected.
            pnlSelectedRemainingSum.Visibility = ViewStates.Gone;

            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnSave = view.FindViewById<Button>(Resource.Id.btnSave);
            chSelectAll = view.FindViewById<CheckBox>(Resource.Id.chSelectAll);
            try
            {
            FactorList = view.FindViewById<ListView>(Resource.Id.FactorList);

            // کلیک‌های ثابت
            btnCancel.Click += (s, e) => Dismiss();
            btnSave.Click += BtnSave_Click;

            // عنوان و وضعیت مود چندانتخابی (از Args)
            if (_args != null)
            {
                // For an action not listed below, the prefix stays empty, so the title shows only
                // the table label and number.
                string actionText = "";
                switch (_args.Action)
                {
                    case InvoiceAction.Reprint:
                        actionText = "چاپ مجدد";
                        break;
                    case InvoiceAction.LeaveTable:
                        actionText = "ترک میز";
                        break;
                    case InvoiceAction.Edit:
                        actionText = "اصلاح فاکتور";
                        break;
                    case InvoiceAction.PayFactor:
                        actionText = "تسویه فاکتور";
                        break;
                    case InvoiceAction.ChangeTable:
                        actionText = "تغییر میز";
                        break;
                        case InvoiceAction.showFactorDetails:
                            actionText = "مشاهده فاکتور";
                            break;
                    }
                title.Text = actionText + " :میز" + _args.TableNumber;
                // ShowAllOption controls the filter row, its separator and the save button
                // together; in single-select mode there is no save button, and a row click
                // confirms instead.
                filterLayout.Visibility = _args.ShowAllOption ? ViewStates.Visible : ViewStates.Gone;
                SepFilterLine.Visibility = _args.ShowAllOption ? ViewStates.Visible : ViewStates.Gone;
                btnSave.Visibility = _args.ShowAllOption ? ViewStates.Visible : ViewStates.Gone;
            }

            // تنظیم ListView: آداپتر چندانتخابی یا تک‌انتخابی
            bool isMulti = _args?.ShowAllOption ?? false;
            // The adapter works on a List copy of the args' invoice array and also receives the
            // multi-select flag and the action.
            adapter = new InvoiceOperationAdapter(
                Activity, this._args.CheckTableInvoiceAfterSelect.ToList(), isMulti, _args.Action);

            this.FactorList.Adapter = adapter;
                // هر تغییر در انتخاب‌ها → UI دکمه ذخیره را بروزرسانی کن
                adapter.SelectionChanged += () => UpdateSaveButtonUI();
                // In multi-select mode, this first call leaves the save button disabled and at
                // half opacity if the adapter starts with nothing selected.
                UpdateSaveButtonUI(); // حالت اولیه

                if (_args?.Action == InvoiceAction.PayFactor)
                {
                    tvFilterHeader.Text = "باقیمانده فاکتور";

                    // درصورت نیاز فونت/اندازه را هم تازه‌سازی کن
                    tvFilterHeader.TextSize = 12f;
                }

                if (isMulti)
            {
                // کلیک بر سطر → تغییر چک‌باکس
                FactorList.ItemClick += (s, e) =>
                {
                    // The UI is refreshed here directly as well as through the adapter's
                    // SelectionChanged subscription.
                    adapter.ToggleByPosition(e.Position);
                    UpdateSaveButtonUI();
                };
                // چک‌باکس انتخاب همه
                if (chSelectAll != null)
                {
                    chSelectAll.Visibility = ViewStates.Visible;
                    chSelectAll.CheckedChange += (s, e) =>
                    {
                        // The new checked state of select-all is applied to every row, then the
                        // count, button text and sum are recomputed.
                        adapter.ToggleAll(e.IsChecked);
                        UpdateSaveButtonUI();
                    };
                        
                }
            }
            else
            {
                // تک‌انتخابی: ChoiceMode = SingleChoice
                FactorList.ChoiceMode = ChoiceMode.Single;
                // In single-select mode, a row click raises Confirmed immediately; see
                // FactorList_ItemClick.
                FactorList.ItemClick += FactorList_ItemClick;
                //چک‌باکس نمایش داده نشود
                if (chSelectAll != null) chSelectAll.Visibility = ViewStates.Gone;
            }
            }
            catch (Exception ex)
            {
                // Any failure while wiring is logged to the web service and toasted, and the
                // inflated view is still returned, possibly with some handlers missing.
                Classes.MyService.WebServiceInstance.AndroidErrorLog("OnCreateView", ex.Message, ex.StackTrace);
                Toast.MakeText(Application.Context, "خطا در انتخاب فاکتور های میز.\r\n" + ex.Message, ToastLength.Long).Show();
            }
            return view;
        }

        private void UpdateSaveButtonUI()
        {
            // Returns early if called before the save button, args or adapter exist.
            if (btnSave == null || _args == null || adapter == null)
                return;

            // فقط وقتی ShowAllOption=true باشد، UI چندانتخابی داریم
            if (!_args.ShowAllOption)
                return;

            var ids = adapter.GetSelectedIds();
            // A null id list counts as zero selected.
            int count = ids?.Count ?? 0;

            // فعال/غیرفعال
            btnSave.Enabled = count > 0;
            // With nothing selected, the save button is disabled and drawn at half opacity.
            btnSave.Alpha = count > 0 ? 1f : 0.5f;  // افکت بصری اختیاری

            // متن دکمه
            string baseText;
            switch (_args.Action)
            {
                case InvoiceAction.PayFactor: baseText = "ادامه پرداخت"; break;
                case InvoiceAction.ChangeTable: baseText = "تغییر میز"; break;
                case InvoiceAction.LeaveTable: baseText = "ترک میز"; break;
                default: baseText = btnSave.Text; break; // برای سایر مودها همان متن فعلی
            }
            // Example: for PayFactor with three rows selected, the text is the pay label followed
            // by the count 3 and the invoice word in parentheses; with zero selected, only the
            // base label is shown.
            btnSave.Text = count > 0 ? $"{baseText} ({count} فاکتور)" : baseText;

            // پنل جمع باقیمانده (فقط برای پرداخت)
            if (_args.Action == InvoiceAction.PayFactor && pnlSelectedRemainingSum != null && tvSelectedRemainingTotal != null)
            {
                if (count <= 0)
                {
                    pnlSelectedRemainingSum.Visibility = ViewStates.Gone;
                    tvSelectedRemainingTotal.Text = "0";
                }
                else
                {
                    // The adapter computes the sum over the selected rows; it is formatted by
                    // Money_separator and followed by the unit string from GetStrMonyUnit.
                    var sum = adapter.GetSelectedRemainingSum();
                    pnlSelectedRemainingSum.Visibility = ViewStates.Visible;
                    tvSelectedRemainingTotal.Text = Classes.PublicFuncs.Money_separator(sum.ToString()) + Classes.PublicFuncs.GetStrMonyUnit();

                }
            }
        }

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            // In multi-select mode, the checkbox selection is used as is. Otherwise, if the
            // adapter reports no ids, the row checked in the ListView is used. Example:
            // CheckedItemPosition 2 with a non-empty FactorId gives a one-item list, while a
            // position of -1 or an empty id leaves the list empty.
            IList<string> ids = adapter.GetSelectedIds();

            // اگر چندانتخابی است، همان انتخاب‌های چک‌باکس ملاک است
            // اگر تک‌انتخابی است، از آیتم انتخابی (ChoiceMode.Single) استفاده کن
            if (_args?.ShowAllOption != true && ids.Count == 0 && FactorList.CheckedItemPosition >= 0)
            {
                var id = adapter[FactorList.CheckedItemPosition]?.FactorId;
                if (!string.IsNullOrEmpty(id))
                    ids = new List<string> { id };
            }

            // If args are null, the action falls back to Reprint; the id list passed may be empty.
            Confirmed?.Invoke(_args?.Action ?? InvoiceAction.Reprint, ids);
            // فقط در حالت خاص، دیالوگ بسته شود
            if (_args.Action == InvoiceAction.ChangeTable || _args.Action == InvoiceAction.LeaveTable)
            {
                // Only change-table and leave-table close the dialog here; for payment and other
                // actions it stays open, and the Confirmed handler decides what happens next.
                Dismiss();
            }
        }

        private void FactorList_ItemClick(object s, AdapterView.ItemClickEventArgs e)
        {
            var id = adapter[e.Position]?.FactorId;
            if (!string.IsNullOrEmpty(id))
            {
                Confirmed?.Invoke(_args?.Action ?? InvoiceAction.Reprint, new[] { id });
                // Edit and details-view keep the dialog open after confirming, and every other
                // action closes it. A row with a null or empty FactorId raises nothing.
                if (_args?.Action != InvoiceAction.Edit && _args?.Action != InvoiceAction.showFactorDetails)
                    Dismiss();
            }
        }
        /// <summary>
        /// رویداد تایید کاربر با نوع عملیات و فاکتورهای انتخاب‌شده
        /// </summary>
        public event Action<InvoiceAction, System.Collections.Generic.IList<string>> Confirmed;
    }

    /// <summary>
    /// آرگومان‌های دیالوگ لیست عملیات فاکتور
    /// </summary>
    public class InvoiceDialogArgs
    {
        /// <summary>
        /// The single bundle key under which the whole args object is stored as one JSON string.
        /// </summary>
        private const string KEY_ARGS = "InvoiceDialogArgs.Json";

        /// <summary>
        /// The properties are get-only, so Json.NET fills them on reading through the constructor
        /// marked JsonConstructor, matching its parameter names to the property names.
        /// </summary>
        public InvoiceAction Action
        {
            get;
        }

        public string TableNumber
        {
            get;
        }

        public bool ShowAllOption
        {
            get;
        }

        public CheckTableInvoiceAfterSelect[] CheckTableInvoiceAfterSelect { get; }

        /// <summary>
        /// ایجاد آرگومان‌های دیالوگ با مقادیر لازم
        /// </summary>
        /// <param name="action">نوع عملیات (چاپ مجدد/ویرایش/تسویه)</param>
        /// <param name="tableNumber">شماره میز</param>
        /// <param name="showAllOption">نمایش گزینه «همه عملیات فاکتورهای باز میز»</param>
       [JsonConstructor]
        public InvoiceDialogArgs(InvoiceAction action, string tableNumber, bool showAllOption, CheckTableInvoiceAfterSelect[] checkTableInvoiceAfterSelect)
        {
            Action = action;
            TableNumber = tableNumber;
            ShowAllOption = showAllOption;
            this.CheckTableInvoiceAfterSelect = checkTableInvoiceAfterSelect;
        }

        /// <summary>
        /// تبدیل آرگومان‌ها به Bundle (JSON)
        /// </summary> 
        public Bundle ToBundle()
        {
            var bundle = new Bundle();
            // Every public property is serialized, including the full invoice array, so the bundle
            // carries the complete invoice data.
            var json = JsonConvert.SerializeObject(this);
            bundle.PutString(KEY_ARGS, json);
            return bundle;
        }

        /// <summary>
        /// بازخوانی آرگومان‌ها از Bundle
        /// </summary>
        public static InvoiceDialogArgs FromBundle(Bundle bundle)
        {
            if (bundle == null)
                return null;
            var json = bundle.GetString(KEY_ARGS);
            // Returns null when the bundle is null or holds no string under the key, and
            // OnCreateView then skips the title and visibility setup.
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<InvoiceDialogArgs>(json);
        }
    }
}
