/*
 * A dialog either moves one factor to another table or assigns a batch of selected factors to one
 * table, through web service calls. OnCreateView inflates the layout, wires the buttons and fills
 * the hall spinner from the local database. Selecting a hall fills the table spinner, which can
 * hide tables already listed by the web service. On OK, the id of the chosen table and the people
 * count go to Change_FactorTable or AssignFactorsToTable. It then refreshes whichever owner screen
 * was given, reports the outcome through OkClicked and closes. State passes through static Params
 * fields that are read once and then reset.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System.Data;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.FactorList;

namespace SelveTor
{
    //دیالوگ تغییر یا اختصاص فاکتور به میز ها 
    [Obsolete]
    public class ChangeFactorTableModal : DialogFragment
    {
        /// <summary>
        /// Raised from the finally block of the OK handler. Result is true only when the web
        /// service call returned true and no exception followed.
        /// </summary>
        public event EventHandler<ChangeResultEventArgs> OkClicked;
        public event EventHandler<ChangeResultEventArgs> CancelClicked;

        /// <summary>
        /// When set, this screen is refreshed after a successful change and takes priority over
        /// FactorList. It is also the toast context when ActivityInstance is null.
        /// </summary>
        public TableActivity TableActivityInstance = null;
        public FactorList.FactorList FactorList = null;
        /// <summary>
        /// Context for both spinner adapters and for most toasts, so it should be set before the
        /// dialog is shown.
        /// </summary>
        public Activity ActivityInstance = null;
        /// <summary>
        /// false: only the single FactorId is moved with Change_FactorTable. true: every id in
        /// Params.FactorId_SelectedToAddTable is sent with AssignFactorsToTable.
        /// </summary>
        public bool AssignFactorToTable = false; // اختصاص فاکتور به میزها
        Spinner spHalls = null;
        Spinner spTables = null;
        Button btnOk = null;
        Button btnCancel = null;
        TextView TVTabe2 = null; EditText txtPepoleCount = null;
        TextView TVSelectTable = null;
        TextView TVTabel = null;
        TextView txtModalHeader = null;
        /// <summary>
        /// Copied from Params.FactorId in OnCreateView, which then resets the shared value to "0".
        /// </summary>
        string FactorId = "0";
        List<ControlsForFont> forFonts = null;
        /// <summary>
        /// Parallel to the hall adapter: the spinner position indexes the matching hall id.
        /// </summary>
        List<string> lstHallIds = null;
        /// <summary>
        /// Parallel to the table adapter. Index 0 holds "0" for the placeholder item.
        /// </summary>
        List<string> lstTableIds = null;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.ChangeTableModal, container, false);

            spHalls = view.FindViewById<Spinner>(Resource.Id.spHallChange);
            spTables = view.FindViewById<Spinner>(Resource.Id.spTableChange);
            TVTabel = view.FindViewById<TextView>(Resource.Id.TVTabel);
            TVSelectTable = view.FindViewById<TextView>(Resource.Id.TVSelectTable);
            txtModalHeader = view.FindViewById<TextView>(Resource.Id.txtEditCountHeader);
            txtPepoleCount = view.FindViewById<EditText>(Resource.Id.txtPepoleCount);
            TVTabe2 = view.FindViewById<TextView>(Resource.Id.TVTabe2);
            btnOk = view.FindViewById<Button>(Resource.Id.btnDialogOK);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnDialogCancel);
            btnCancel.Click += btnCancel_Click;

            btnOk.Click += (sender, e) =>
            {
                string sTableId = "0";
                try
                {
                    // An exception here, for example when no table list has been loaded, is caught
                    // below. sTableId stays "0", so the check after the catch ends the click.
                    sTableId = lstTableIds[spTables.SelectedItemPosition];
                    // Position 0 is the "choose" placeholder. This return comes before the second
                    // try block, so its finally does not run: the dialog stays open and the
                    // selected factor ids are kept.
                    if (spTables.SelectedItemPosition != 0)
                        sTableId = lstTableIds[spTables.SelectedItemPosition];
                    else
                    {
                        #region Dialog
                        PublicFuncs.Builder(null, this, "لطفا میز را انتخاب نمایید.", PublicFuncs.BuilderDialogType.Warning);
                        #endregion
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    Toast.MakeText((ActivityInstance != null)?ActivityInstance:TableActivityInstance,
                        "دریافت شماره میز با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Short).Show();
                }

                if (sTableId == "0") return;

                bool result = false;

                try
                {
                    if (!AssignFactorToTable)
                    {
                        result = MyService.WebServiceInstance.Change_FactorTable(FactorId, Params.UserId, sTableId, txtPepoleCount.Text);
                    }
                    else
                    {
                        string FactorIds = "";
                        // Joins the ids with a trailing hyphen, e.g. ids 12 and 15 become
                        // "12-15-".
                        for (int i = 0; i < Params.FactorId_SelectedToAddTable.Count; i++)
                        {
                            FactorIds += Params.FactorId_SelectedToAddTable[i] + "-";
                        }
                        
                        result = MyService.WebServiceInstance.AssignFactorsToTable(FactorIds, Params.UserId, sTableId, txtPepoleCount.Text);
                    }


                    // Returning here still runs the finally block, which raises OkClicked with
                    // false and dismisses the dialog.
                    if (!result)
                    {
                        Toast.MakeText((ActivityInstance != null) ? ActivityInstance : TableActivityInstance,
                            "تغییر میز با خطا مواجه شد.", ToastLength.Short).Show();
                        return;
                    }

                    result = true;

                    // At most one owner is refreshed. TableActivityInstance wins when both are
                    // set.
                    if (TableActivityInstance != null)
                    {
                        TableActivityInstance.Refresh();
                    }
                    else if(FactorList != null)
                    {
                        FactorList.Refresh();
                    }

                    Toast.MakeText((ActivityInstance != null) ? ActivityInstance : TableActivityInstance,
                        "تغییر میز با موفقیت انجام شد.", ToastLength.Short).Show();
                }
                catch (System.Exception ex)
                {
                    Toast.MakeText((ActivityInstance != null) ? ActivityInstance : TableActivityInstance,
                        "تغییر میز\r\n" + Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
                    result = false;
                    return;
                }
                finally
                {
                    // Runs after success, after a false result and after an exception. In each
                    // case the batch selection is cleared, OkClicked is raised and the dialog
                    // closes.
                    Params.FactorId_SelectedToAddTable.Clear();
                    OkClicked?.Invoke(this, new ChangeResultEventArgs()
                    {
                        Result = result
                    });
                    Dismiss();
                }
            };

            // The hall list is filled before the handlers are attached. The table list is only
            // built by Fill_Tables, called from SpHalls_ItemSelected.
            Fill_Halls();
            spHalls.ItemSelected += SpHalls_ItemSelected;
            spTables.SetSelection(-1);
            spTables.ItemSelected += SpTables_ItemSelected;

            forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont()
            {
                Control = TVTabel,
                FontName = Fonts.B_Titr,
                FontStyle = FontStyle.Bold
            });
            forFonts.Add(new ControlsForFont()
            {
                Control = TVTabe2,
                FontName = Fonts.B_Titr,
                FontStyle = FontStyle.Bold
            });
            forFonts.Add(new ControlsForFont()
            {
                Control = TVSelectTable,
                FontName = Fonts.B_Titr,
                FontStyle = FontStyle.Bold
            });
            forFonts.Add(new ControlsForFont()
            {
                Control = btnOk,
                FontName = Fonts.B_Yekan_Bold,
                FontStyle = FontStyle.Bold
            });
            forFonts.Add(new ControlsForFont()
            {
                Control = btnCancel,
                FontName = Fonts.B_Yekan_Bold,
                FontStyle = FontStyle.Bold
            });
            forFonts.Add(new ControlsForFont()
            {
                Control = txtModalHeader,
                FontName = Fonts.B_Yekan_Bold,
                FontStyle = FontStyle.Bold
            });
            PublicFuncs.SetFontsAndStyle(forFonts);

            // Consumes the shared factor id so a later dialog does not reuse it.
            FactorId = Params.FactorId;
            Params.FactorId = "0";

            // "0" in Params.NumberPepole means no known count, so the field is left empty instead
            // of showing 0.
            if (Params.NumberPepole != "0")
            {
                txtPepoleCount.Text = Params.NumberPepole;
                txtPepoleCount.SelectAll();
            }
            else
                txtPepoleCount.Text = "";

            ShowSoftKeyboard(Activity, view);
            return view;
        }

        public void ShowSoftKeyboard(Activity activity, View view)
        {

            txtPepoleCount.RequestFocus();
            txtPepoleCount.SelectAll();
            // Focus moves to the root view after the text is selected. The keyboard is then
            // requested for that same view.
            view.RequestFocus();


            // The keyboard calls are posted 300 ms later on a new Handler, not made while the view
            // is still being created.
            new Handler().PostDelayed(delegate
            {
                InputMethodManager keyboard = (InputMethodManager)
                                                activity.GetSystemService(Context.InputMethodService);
                keyboard.ShowSoftInput(view, ShowFlags.Forced);
                keyboard.ToggleSoftInput(ShowFlags.Forced,
                                            HideSoftInputFlags.NotAlways);
            }, 300);

        }

        private void SpTables_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The selected item is shown by the spinner's first child. Each selection restyles
            // that view with the B_Titr font, since the adapters use stock Android item layouts.
            forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont()
            {
                Control = (sender as Spinner).GetChildAt(0) as TextView,
                FontName = Fonts.B_Titr,
                FontStyle = FontStyle.Bold
            });
            PublicFuncs.SetFontsAndStyle(forFonts);
        }

        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // The window feature is requested before base.OnActivityCreated, before the dialog
            // content is set up.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }


        private void SpHalls_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont()
            {
                Control = (sender as Spinner).GetChildAt(0) as TextView,
                FontName = Fonts.B_Titr,
                FontStyle = FontStyle.Bold
            });
            PublicFuncs.SetFontsAndStyle(forFonts);

            // Every hall change rebuilds the table list and lstTableIds for the newly selected
            // hall.
            Fill_Tables();
        }

        void Fill_Halls()
        {
            ArrayAdapter<string> hallAdapter = new ArrayAdapter<string>(ActivityInstance,
                    Android.Resource.Layout.SimpleDropDownItem1Line);
            string sErrorMessage = "";
            lstHallIds = new List<string>();
            DataTable halls = DBExecuteCommand.DbInstance.Get_HallList(ref sErrorMessage);
            // A null table signals a read failure. The hall spinner then keeps no adapter and
            // lstHallIds stays empty.
            if (halls == null)
            {
                Toast.MakeText(ActivityInstance, "خواندن لیست سالنها با خطا مواجه شد.\r\n" + sErrorMessage, ToastLength.Long).Show();
                return;
            }

            foreach (DataRow dr in halls.Rows)
            {
                hallAdapter.Add(dr["HallName"].ToString());
                lstHallIds.Add(dr["HallId"].ToString());
            }
            spHalls.Adapter = hallAdapter;

            // Position 0 is used when Params.SelectedHall is null or its Id matches no loaded
            // hall.
            int sel = 0;

            if (Params.SelectedHall != null)
            {
                for (int i = 0; i < lstHallIds.Count; i++)
                {
                    if (lstHallIds[i] == Params.SelectedHall.Id.ToString())
                    {
                        sel = i;
                        break;
                    }
                }
            }

            spHalls.SetSelection(sel);
        }

        void Fill_Tables()
        {
            try
            {
                ArrayAdapter<string> TableAdapter = new ArrayAdapter<string>(ActivityInstance,
                                                        Android.Resource.Layout.SimpleSpinnerDropDownItem);
                // Depends on lstHallIds being in the same order as the hall adapter filled in
                // Fill_Halls.
                string sHallId = lstHallIds[spHalls.SelectedItemPosition];

                string sErrorMessage = "";
                lstTableIds = new List<string>();
                DataTable table = DBExecuteCommand.DbInstance.Get_HallTableList(sHallId, ref sErrorMessage);
                if (table == null)
                {
                    Toast.MakeText(ActivityInstance, "خواندن لیست میزهای سالن با خطا مواجه شد.\r\n" + sErrorMessage, ToastLength.Short).Show();
                    return;
                }

                WebService.TableFactors[] TableFactorsAll = null;
                // Tables are filtered only when the user lacks Remove_Assign_FactorToTabl and has
                // Change_FactorTable. Otherwise, or if the fetch throws, TableFactorsAll stays
                // null and every table of the hall is listed.
                if (!PublicFuncs.Check_UserAccessLevel((int)Params.AccessLevel.Remove_Assign_FactorToTabl, false))
                {
                    try
                    {
                        if (PublicFuncs.Check_UserAccessLevel((int)Params.AccessLevel.Change_FactorTable, false))
                            TableFactorsAll = MyService.WebServiceInstance.Get_Table_Factors();
                    }
                    catch { }
                }


                // The placeholder at index 0 keeps the adapter and lstTableIds aligned. The OK
                // handler rejects that position.
                TableAdapter.Add("انتخاب کنید ...");
                lstTableIds.Add("0");

                bool add = false;

                foreach (DataRow dr in table.Rows)
                {
                    add = true;
                    try
                    {
                        if (TableFactorsAll != null && TableFactorsAll.Length > 0)
                        {
                            foreach (WebService.TableFactors row in TableFactorsAll)
                            {
                                // A table is skipped when any TableFactors entry has the same
                                // TableId. Example: hall tables 1, 2, 3 with an entry for 2 give
                                // items placeholder, 1, 3 and ids "0", "1", "3".
                                if (row.TableId == dr["Id"].ToString())
                                {
                                    add = false;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {

                    }

                    if (add)
                    {
                        TableAdapter.Add(dr["TableName"].ToString());
                        lstTableIds.Add(dr["Id"].ToString());
                    }
                }

                spTables.Adapter = TableAdapter;
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(ActivityInstance, ex.Message, ToastLength.Long).Show();
            }
        }
    }
    /// <summary>
    /// Passed with OkClicked to tell the listener whether the table change succeeded.
    /// </summary>
    public class ChangeResultEventArgs : EventArgs
    {
        public bool Result { get; set; }
    }
}
