/*
 * Shows a dialog of actions for one selected invoice (factor) of a table: details, reprint, edit,
 * payment, leaving the table, changing the table and a new order. Each action button checks an
 * access level, then asks the web service for the invoices on TableId_Selected. With no list or a
 * single entry it acts on FactorId_Selected at once. With more it opens an InvoiceOperationsList
 * picker, whose Confirmed handler in setActionAfterSelectFac does the chosen action on the picked
 * ids. On dismiss the owning table screen or factor list is refreshed and the shared
 * FactorId_SelectedToAddTable list is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using Android.Graphics;
using Com.Zcs.Sdk;
using SelveTor.Classes;
using NPOS.Communication;
using Android.Support.V4.App;
using static SelveTor.MangoPayment.MangoMerchantTransactionResult;
using Newtonsoft.Json;
using SelveTor.MangoPayment;
using SelveTor.MangoPayment.MangoMerchantHeaders;
using SelveTor.LoadingProgressCustom;
using Android.Bluetooth;
using SelveTor.AppPopupDialog;
using SelveTor.Classes.ApiResult;
using SelveTor.Classes.Dto;
using SelveTor.InvoiceOperationList;
using SelveTor.PrintHelpers;
using SelveTor.Source.Classes;

namespace SelveTor
{
    [System.Obsolete]
    public class FactorOperationModal : Android.App.DialogFragment
    {
        /// <summary>
        /// Row holding the leave-table action; it is shown only when FactorType_Selected is "2"
        /// outside GSM mode.
        /// </summary>
        private LinearLayout LinnerLayoutLeaveTable;
        /// <summary>
        /// Screen refreshed after a leave or table change; when null, FactorList is refreshed
        /// instead.
        /// </summary>
        public TableActivity TableActivityInstance = null;
        public FactorList.FactorList FactorList = null;
        public LinearLayout layNewFactor = null;
        public string FactorNumber = "0";
        public String TableNumber_Selected = "0";
        public String FactorId_Selected = "0";
        /// <summary>
        /// Only the value "2" shows the new-order row and, outside GSM mode, the leave-table row
        /// with the "change table" label.
        /// </summary>
        public String FactorType_Selected = "0";
        public String TableId_Selected = "0";
        /// <summary>
        /// Passed by ref to RegistryPos in OnCreateView, which may assign it; reprints then use it.
        /// </summary>
        public SDKManager sdkManager = null;
        /// <summary>
        /// Activity set by the caller and used by most actions; edit and direct payment use the
        /// fragment's own Activity instead.
        /// </summary>
        public Activity activity = null;
        public String TableNumber = "";
        public bool showTitle = true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.FactorOperationLayout, container, false);

            LinnerLayoutLeaveTable = view.FindViewById<LinearLayout>(Resource.Id.LinnerLayoutLeaveTable);
            Button Btn_AddNewFactor = view.FindViewById<Button>(Resource.Id.BtnAddNewFactor);
            Button Btn_ListOfFactorItems = view.FindViewById<Button>(Resource.Id.BtnShoFactorItems);
            Button Btn_RePrint = view.FindViewById<Button>(Resource.Id.BtnRePrint);
            Button Btn_Update = view.FindViewById<Button>(Resource.Id.BtnUpdate);
            Button Btn_PayAmount = view.FindViewById<Button>(Resource.Id.BtnPayAmount);
            Button Btn_Leave = view.FindViewById<Button>(Resource.Id.BtnLeave);
            Button Btn_ChangeTable = view.FindViewById<Button>(Resource.Id.BtnChangeTable);
            Button Btn_Back = view.FindViewById<Button>(Resource.Id.BtnBack);
            TextView vTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);
            layNewFactor = view.FindViewById<LinearLayout>(Resource.Id.layNewFactor);

            // With showTitle false the title is blank instead of "factor number" plus
            // FactorNumber.
            vTitle.Text = showTitle ? "فاکتور شماره " + FactorNumber : "";

            // In GSM mode this block is skipped, so the change-table label and the leave row keep
            // the layout's values.
            if (Classes.Params.StartActivityAs != ActivityAs.GSM)
            {
                if (FactorType_Selected != "2")
                {
                    Btn_ChangeTable.Text = "انتخاب میز";
                    LinnerLayoutLeaveTable.Visibility = ViewStates.Gone;
                }
                else
                {
                    Btn_ChangeTable.Text = "تغییر میز";
                    LinnerLayoutLeaveTable.Visibility = ViewStates.Visible;
                }
            }

            if (FactorType_Selected != "2")
            {
                // برای سفارشات بیرون بر دکمه سفارش جدید را مخفی می‌کنیم
                layNewFactor.Visibility = ViewStates.Gone;
            }
            else
            {
                layNewFactor.Visibility = ViewStates.Visible;
            }

            // The reprint button is only dimmed, not disabled; tapping it then shows the POS-type
            // warning in BtnRePrint_Click.
            if (Classes.Params.UsedAndroidPos_Type == Android_PosType.None)
                Btn_RePrint.Alpha=(float)0.45;

            Btn_RePrint.Click += BtnRePrint_Click;
            Btn_Update.Click += BtnUpdate_Click;
            Btn_PayAmount.Click += BtnPayAmount_Click;
            Btn_Leave.Click += BtnLeave_Click;
            Btn_ChangeTable.Click += BtnChangeTable_Click;
            Btn_Back.Click += BtnBack_Click;
            Btn_AddNewFactor.Click += BtnAddNewFactor_Click;
            Btn_ListOfFactorItems.Click += BtnShoFactorItems_Click;

          	// Registers the card reader with this fragment and may fill sdkManager, which reprints
          	// pass on later.
          	FactorsOperations.RegistryPos(Android.App.Application.Context, ref sdkManager, null, this);

            // The new-order button shows the table number as its text.
            Btn_AddNewFactor.Text = TableNumber;

            return view;
        }

        private void BtnShoFactorItems_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel(52, true))
                return;

            // An empty second argument asks for the table's invoices without the "pay" filter used
            // by the payment button.
            var checkTableInvoiceAfterSelect =
             MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "");

            // Zero or one invoice, or no reply, shows FactorId_Selected directly with "0" as its
            // number; two or more open the picker and this dialog stays open.
            if (checkTableInvoiceAfterSelect == null ||
                checkTableInvoiceAfterSelect.Length <= 1)
            {
                FactorsOperations.ShowFactorDetails(this, FactorId_Selected, "0");
                Dismiss();
            }
            else
                setActionAfterSelectFac(
                new InvoiceDialogArgs(InvoiceAction.showFactorDetails, TableId_Selected, false, checkTableInvoiceAfterSelect));
        }

        private void BtnAddNewFactor_Click(object sender, EventArgs e)
        {
            // This opens the product screen for a new order without dismissing this pop-up. The
            // lines and the sell discount «نمایش اقلام» loaded are dropped, so the new order starts
            // empty with its amounts as a table tap leaves them.
            Classes.Params.lstFactorItems.Clear();
            AmountParams.Select_Settings(Context);
            Intent intent = new Intent(Context, typeof(ProductActivity));
            StartActivity(intent);
        }

        private void BtnRePrint_Click(object sender, EventArgs e)
        {
            // With no Android POS type set, reprint only explains where to choose one and does
            // nothing else.
            if (Classes.Params.UsedAndroidPos_Type == Android_PosType.None)
            {
                AppPopupDialog.AppPopupDialog.Show(activity, AppDialogType.Warning, "هشدار", "برای استفاده از «چاپ مجدد»، ابتدا نوع کارتخوان اندرویدی را مشخص کنید:\r\n\r\n1) تنظیمات\r\n2) تنظیمات کارتخوان‌های اندرویدی\r\n3) انتخاب نوع دستگاه", AppDialogButtons.Ok("باشه"), false, null);
            }
            else
            {
                if (!PublicFuncs.Check_UserAccessLevel(0, true))
                    return;

                var checkTableInvoiceAfterSelect =
                 MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "");

                if (checkTableInvoiceAfterSelect == null ||
                    checkTableInvoiceAfterSelect.Length <= 1)
                {
                    // A single returned invoice is reprinted by its own FactorId; with a null or
                    // empty reply FactorId_Selected is used. For a one-entry reply with FactorId
                    // "7", "7" is printed even if FactorId_Selected differs.
                    string factorId = checkTableInvoiceAfterSelect != null && checkTableInvoiceAfterSelect.Length == 1 ? checkTableInvoiceAfterSelect[0].FactorId : FactorId_Selected;
                    FactorsOperations.RePrintFactor(factorId, activity, this, Android.App.Application.Context, sdkManager);
                    Dismiss();
                }
                else
                    setActionAfterSelectFac(
                    new InvoiceDialogArgs(InvoiceAction.Reprint, TableId_Selected, false, checkTableInvoiceAfterSelect));
            }
        }

        /// <summary>
        /// Opens the invoice picker for the table and runs args' action on the ids the user
        /// confirms. The picker cannot be cancelled by tapping outside. It is shown on this
        /// fragment's FragmentManager, and most callers dismiss this dialog right after, so the
        /// handler must not rely on this dialog still being visible.
        /// </summary>
        private void setActionAfterSelectFac(InvoiceDialogArgs args)
        {
            var dialog = InvoiceOperationsList.NewInstance(args);
            // Local to one picker; set while a confirmation runs so repeated Confirmed events are
            // ignored until the finally block clears it, including on the early returns below.
            bool _handling = false;
            dialog.Cancelable = false;
            dialog.Confirmed += async (action, selectedIds) =>
            {
                if (_handling) return;
                _handling = true;

                try
                {
                    if (action == InvoiceAction.Reprint)
                    {
                        FactorsOperations.RePrintFactor(selectedIds[0], activity, this, Android.App.Application.Context, sdkManager);
                        // The guard stays set for these 200 ms, so another confirmation arriving
                        // during the delay is dropped.
                        await System.Threading.Tasks.Task.Delay(200);
                    }
                    else if (action == InvoiceAction.PayFactor)
                    {
                        if (selectedIds == null || selectedIds.Count == 0)
                        {
                            Toast.MakeText(Android.App.Application.Context, "هیچ فاکتوری انتخاب نشده است.", ToastLength.Long).Show();
                            return;
                        }

                        // All picked ids are paid together in one call.
                        FactorsOperations.PayAmount(selectedIds.ToList(), activity);
                    }
                    else if (action == InvoiceAction.Edit)
                    {
                        if (selectedIds == null || selectedIds.Count == 0)
                        {
                            Toast.MakeText(Android.App.Application.Context, "هیچ فاکتوری انتخاب نشده است.", ToastLength.Long).Show();
                            return;
                        }

                        // Only the first picked id is edited.
                        FactorsOperations.UpdateFactor(true, selectedIds[0], activity) ;
                    }
                    else if (action == InvoiceAction.LeaveTable)
                    {
                        // Ids are joined with a trailing dash; picking "12" and "15" gives
                        // "12-15-".
                        String strFactorIds = "";
                        for (int idx = 0; idx < selectedIds.Count; idx++)
                            strFactorIds += selectedIds[idx] + "-";

                        // The table screen, or else the factor list, is refreshed only when
                        // LeaveTable reports success.
                        if (FactorsOperations.LeaveTable(activity, strFactorIds))
                        {
                            if (TableActivityInstance != null)
                            {
                                TableActivityInstance.Refresh();
                            }
                            else if(this.FactorList !=null)
                            {
                                this.FactorList.Refresh();
                            }
                        }
                    }
                    else if (action == InvoiceAction.ChangeTable)
                    {
                        Android.App.FragmentManager fragment;
                        if (TableActivityInstance != null)
                            fragment = TableActivityInstance.FragmentManager;
                        else fragment = this.FactorList.FragmentManager;

                        // The shared list is created if missing and replaced by the picked ids.
                        // AssignFactorsToTabel gets no ids as arguments, so the list is filled
                        // before the await.
                        if (Classes.Params.FactorId_SelectedToAddTable == null) Classes.Params.FactorId_SelectedToAddTable = new List<String>();
                        Classes.Params.FactorId_SelectedToAddTable.Clear();
                        for (int idx = 0; idx < selectedIds.Count; idx++)
                            Classes.Params.FactorId_SelectedToAddTable.Add(selectedIds[idx]);

                        // Assign to Table
                        bool result = await FactorsOperations.AssignFactorsToTabel(activity, this.FactorList);

                        // As for leaving a table, a refresh happens only on success.
                        if (result)
                        {
                            if (TableActivityInstance != null)
                            {
                                TableActivityInstance.Refresh();
                            }
                            else if (this.FactorList != null)
                            {
                                this.FactorList.Refresh();
                            }
                        }
                    }
                    else if (action == InvoiceAction.showFactorDetails)
                    {
                        // The invoice number comes from the picker's source list; if the first
                        // picked id is not found, "0" is passed.
                        var result = args.CheckTableInvoiceAfterSelect.FirstOrDefault(w => w.FactorId == selectedIds[0]);
                        string factorNumber = "0";
                        if (result != null)
                        {
                            factorNumber = result.FactorNumber;
                        }
                        FactorsOperations.ShowFactorDetails(this, selectedIds[0], factorNumber);
                    }
                    else
                    {
                        Toast.MakeText(Android.App.Application.Context, "خطا در انتخاب عملیات فاکتور", ToastLength.Long).Show();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in an action is sent to the server log instead of reaching the
                    // async handler's caller.
                    ErrorLog.SaveErrorLogOnServer(ex.Message, "Error in setActionAfterSelectFac", Context, ex);
                }
                finally
                {
                    _handling = false;
                }
            };
            dialog.Show(FragmentManager, "InvoiceOperationsList");
        }
        
        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel(1, true))
                return;

            var checkTableInvoiceAfterSelect =
                MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "");

            // Zero or one invoice, or no reply, edits FactorId_Selected directly; otherwise the
            // picker opens with Edit and this dialog closes.
            if (checkTableInvoiceAfterSelect == null ||
                checkTableInvoiceAfterSelect.Length < 1 ||
                checkTableInvoiceAfterSelect.Length == 1)
            {
                FactorsOperations.UpdateFactor(true, FactorId_Selected, Activity);
                Dismiss();
            }
            else
            {
                setActionAfterSelectFac(
                    new InvoiceDialogArgs(InvoiceAction.Edit, TableId_Selected, false, checkTableInvoiceAfterSelect));
                Dismiss();
            }
        }

        /// <summary>
        /// Returns true when the user holds at least one of access levels 6, 7, 48, 49, 50 or 51.
        /// The checks pass false, unlike the buttons' own checks, and the caller shows its own
        /// toast on refusal.
        /// </summary>
        private bool CehckPermisionToPayAmount()
        {
            if (PublicFuncs.Check_UserAccessLevel(6, false) == false &&
                PublicFuncs.Check_UserAccessLevel(7, false) == false &&
                PublicFuncs.Check_UserAccessLevel(48, false) == false &&
                PublicFuncs.Check_UserAccessLevel(49, false) == false &&
                PublicFuncs.Check_UserAccessLevel(50, false) == false &&
                PublicFuncs.Check_UserAccessLevel(51, false) == false)
                return false;
            else
                return true;
        }

        private void BtnPayAmount_Click(object sender, EventArgs e)
        {
            if (!CehckPermisionToPayAmount())
            {
                Toast.MakeText(
                    Android.App.Application.Context, "کاربری شما اجازه دسترسی به این قسمت را ندارد.", ToastLength.Long).Show();
                return;
            }

            // "pay" is passed here, unlike the other buttons, so the list is fetched for payment.
            var checkTableInvoiceAfterSelect =
                MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "pay");

            if (checkTableInvoiceAfterSelect == null ||
                checkTableInvoiceAfterSelect.Length < 1 ||
                checkTableInvoiceAfterSelect.Length == 1)
            {

                // The single invoice goes through the same list-based PayAmount call as a
                // multi-invoice payment.
                var selectedIds = new List<string> { FactorId_Selected };
                FactorsOperations.PayAmount(selectedIds, base.Activity);
                Dismiss();
            }
            else
            {
                setActionAfterSelectFac(
                    new InvoiceDialogArgs(InvoiceAction.PayFactor, TableId_Selected, true, checkTableInvoiceAfterSelect));
                Dismiss();
            }
        }

        /// <summary>
        /// Uses the named Change_FactorTable access level; the other buttons pass bare numbers.
        /// </summary>
        private void BtnChangeTable_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel((int)Params.AccessLevel.Change_FactorTable, true))
                return;

            var checkTableInvoiceAfterSelect =
                MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "");

            if (checkTableInvoiceAfterSelect == null ||
                checkTableInvoiceAfterSelect.Length < 1 ||
                checkTableInvoiceAfterSelect.Length == 1)
            {
                Android.App.FragmentManager fragment;
                if (TableActivityInstance != null)
                    fragment = TableActivityInstance.FragmentManager;
                else fragment = this.FactorList.FragmentManager;

                // ChangeTable gets the table screen, the factor list and the FragmentManager taken
                // from whichever of the two is set, preferring the table screen.
                FactorsOperations.ChangeTable (activity, this.FactorList, TableActivityInstance, FactorId_Selected, fragment);
                Dismiss();
            }
            else
            {
                setActionAfterSelectFac(
                    new InvoiceDialogArgs(InvoiceAction.ChangeTable, TableId_Selected, true, checkTableInvoiceAfterSelect));
                Dismiss();
            }
        }

        private void BtnLeave_Click(object sender, EventArgs e)
        {
            if (!PublicFuncs.Check_UserAccessLevel(3, true))
                return;

            var checkTableInvoiceAfterSelect =
                MyService.WebServiceInstance.GetTableInvoiceInfoAfterSelectInAndroid(TableId_Selected, "");

            // LeaveTable runs only when the list has at most one entry, and its result decides the
            // path. If it returns false, the code goes on to open the picker with the same list.
            if ((checkTableInvoiceAfterSelect == null ||
                 checkTableInvoiceAfterSelect.Length < 1 ||
                 checkTableInvoiceAfterSelect.Length == 1) &&
                FactorsOperations.LeaveTable(activity, FactorId_Selected))
            {
                Dismiss();
                return;
            }

            setActionAfterSelectFac(
                    new InvoiceDialogArgs(InvoiceAction.LeaveTable, TableId_Selected, true, checkTableInvoiceAfterSelect));
            Dismiss();
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Closing still triggers OnDismiss, so the refresh and the clearing of the shared list
            // happen on Back too.
            Dismiss();
        }
        
        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            // Resets the shared TableClicked flag whenever the fragment is destroyed, whatever
            // button closed it.
            Classes.Params.TableClicked = false;
        }
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // The no-title feature must be requested before base.OnActivityCreated, which sets the
            // dialog's content view; requesting it afterwards makes Android throw.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);

        }
        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Only in GSM mode with a table screen set is that screen refreshed; every other case
            // refreshes FactorList.
            if (Classes.Params.StartActivityAs == ActivityAs.GSM && TableActivityInstance != null)
                TableActivityInstance.Refresh();
            else
                this.FactorList.Refresh();

            // Clears the table-change ids on every dismissal. The table-change picker's handler
            // refills this list itself when the user confirms.
            Classes.Params.FactorId_SelectedToAddTable.Clear();
        }
        public override void OnStart()
        {
            base.OnStart();
        }
    }
}
