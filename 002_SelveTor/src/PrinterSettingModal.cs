/*
 * Lets the user choose printer settings and stores them in a local database table. OnCreateView
 * lists the paired Bluetooth devices in the address spinner and keeps their addresses in a
 * parallel list. It then reads any saved row and preselects the spinners from it. On OK, the table
 * is dropped, recreated and given one new row holding the three spinners' selected positions and
 * the chosen device address; the dialog closes only if that insert succeeds. Settings are stored
 * as spinner positions, so the stored numbers depend on the order of each spinner's items.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using ZXing.Mobile;
using Android.Graphics;
using System.Collections;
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
using Android.Transitions;

namespace SelveTor
{
    public class PrinterSettingModal : DialogFragment
    {
        BluetoothAdapter mBluetoothAdapter = null;

        Spinner spPrinterStatus = null;
        Spinner spPrinterType = null;
        Spinner spPrintType = null;
        Spinner spPrinterAddress = null;
        Button btnOk = null;
        Button btnCancel = null;
        TextView txtModalHeader = null;
        TextView txtStatus = null;
        TextView txtPrinterType = null;
        TextView txtPrintType = null;
        TextView txtPrinterAddress = null;
        /// <summary>
        /// Bluetooth addresses in the same order as the names shown in spPrinterAddress, so a
        /// spinner position indexes this list directly. It stays null when no device is paired.
        /// </summary>
        List<string> DevicesAddress = null;

        /// <summary>
        /// Shared by all four spinners. After each selection it applies the Yekan font to the
        /// spinner's first child view.
        /// </summary>
        private void SpPrinterStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            List<ControlsForFont> _ctrListTmp = new List<ControlsForFont>();
            _ctrListTmp.Add(new ControlsForFont { Control = (TextView)e.Parent.GetChildAt(0), FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            PublicFuncs.SetFontsAndStyle(_ctrListTmp);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.PrinterSetting, container, false);

            // Find_Printers reads the bonded devices from this adapter.
            mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;

            spPrinterStatus = view.FindViewById<Spinner>(Resource.Id.spPrinterStatus);
            spPrinterType = view.FindViewById<Spinner>(Resource.Id.spPrinterType);
            spPrintType = view.FindViewById<Spinner>(Resource.Id.spPrintType);
            spPrinterAddress = view.FindViewById<Spinner>(Resource.Id.spPrinterAddress);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            txtModalHeader = view.FindViewById<TextView>(Resource.Id.txtModalheader);
            txtStatus = view.FindViewById<TextView>(Resource.Id.txtStatus);
            txtPrinterType = view.FindViewById<TextView>(Resource.Id.txtPrinterType);
            txtPrintType = view.FindViewById<TextView>(Resource.Id.txtPrintType);
            txtPrinterAddress = view.FindViewById<TextView>(Resource.Id.txtPrinterAddress);
            spPrinterStatus.ItemSelected += SpPrinterStatus_ItemSelected;
            spPrinterType.ItemSelected += SpPrinterStatus_ItemSelected;
            spPrintType.ItemSelected += SpPrinterStatus_ItemSelected;
            spPrinterAddress.ItemSelected += SpPrinterStatus_ItemSelected;


            // Must run before Select_PrinterSettings, which needs DevicesAddress and the address
            // spinner's adapter in order to match the saved address.
            Find_Printers();
            btnCancel.Click += btnCancel_Click;
            btnOk.Click += btnOk_Click;


            Select_PrinterSettings();

            List<ControlsForFont> _ctrListTmp = new List<ControlsForFont>();
            _ctrListTmp.Add(new ControlsForFont { Control = txtModalHeader, FontName = FontName.IranSansBold, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtStatus, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtPrinterType, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtPrintType, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtStatus, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = txtPrinterAddress, FontName = FontName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = btnCancel, FontName = FontName.IranSansBold, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            _ctrListTmp.Add(new ControlsForFont { Control = btnOk, FontName = FontName.IranSansBold, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            PublicFuncs.SetFontsAndStyle(_ctrListTmp);


            return view;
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
            // Must come before base.OnActivityCreated, where the dialog gets its content.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The table is rebuilt on every save, so it holds only the one row inserted below.
            if (!Create_PrinterSetting_Table())
                return;

            string _res = string.Empty;
            // With no paired devices, DevicesAddress is null and an empty address is stored.
            string _devicesAddress = DevicesAddress != null ? DevicesAddress[spPrinterAddress.SelectedItemPosition] : null;
            // Values are the spinners' zero-based positions. For example, status 1, type 0, print
            // type 2 and address 00:11:22:33:44:55 give Insert Into PrinterSetting Values(1, 0, 2,
            // '00:11:22:33:44:55'). Single quotes in the address are doubled so it stays inside
            // the SQL string literal.
            string _cmd = "Insert Into PrinterSetting Values(" + spPrinterStatus.SelectedItemPosition.ToString() + ", " + spPrinterType.SelectedItemPosition.ToString() + ", " + spPrintType.SelectedItemPosition.ToString() + ", '" + (_devicesAddress ?? string.Empty).Replace("'", "''") + "')";

            // On failure the dialog stays open and shows the error text, so the user can try
            // again.
            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(_cmd, ref _res))
            {
                Toast.MakeText(Activity.ApplicationContext, "ثبت تنظیمات با خطا مواجه شد."
                                                                + "\r\nخطا : " + _res, ToastLength.Short).Show();
            }
            else
                Dismiss();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Dismiss();
        }

        private void Find_Printers()
        {
            // Only devices that are already bonded are listed and no discovery is started, so a
            // printer must be paired before it can appear here.
            ICollection<BluetoothDevice> pairedDevices = mBluetoothAdapter.BondedDevices;
            if (pairedDevices != null && pairedDevices.Count > 0)
            {
                List<KeyValuePair<string, string>> _deviceList = new List<KeyValuePair<string, string>>();

                foreach (BluetoothDevice device in pairedDevices)
                {
                    _deviceList.Add(new KeyValuePair<string, string>(device.Name, device.Address));
                }

                List<string> _devicesName = new List<string>();
                // Recreated here so its order matches _devicesName index for index.
                DevicesAddress = new List<string>();

                foreach (var item in _deviceList)
                {
                    _devicesName.Add(item.Key);
                    DevicesAddress.Add(item.Value);
                }

                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, _devicesName);

                spPrinterAddress.Adapter = adapter;
            }
            else
            {
                // When no device is paired, the address spinner gets no adapter and DevicesAddress
                // stays null.
                Toast.MakeText(Activity, "هیچ چاپگری با دستگاه شما جفت نشده است.", ToastLength.Short).Show();
            }
        }

        private bool Create_PrinterSetting_Table()
        {
            string _resTmp = string.Empty;

            // The result of the drop is ignored; only a failed CREATE stops the save.
            string _cmd = "DROP TABLE IF EXISTS PrinterSetting";

            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(_cmd, ref _resTmp);

            _resTmp = string.Empty;
            // Column order must match the positional VALUES list built in btnOk_Click.
            _cmd = "CREATE TABLE PrinterSetting (PrinterStatus INTEGER, PrinterType INTEGER, PrintType INTEGER, PrinterAddress TEXT)";

            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(_cmd, ref _resTmp))
            {
                Toast.MakeText(Activity.ApplicationContext, "ایجاد جدول تنظیمات چاپگر با خطا مواجه شد." + "\r\n" + _resTmp, ToastLength.Long).Show();
                return false;
            }
            else
                return true;
        }

        private void Select_PrinterSettings()
        {
            string _resTmp = string.Empty;
            // Position 1 is the status shown when no saved row exists, or when reading the row
            // fails before the status is set.
            spPrinterStatus.SetSelection(1);

            DataTable _dt = DBExecuteCommand.DbInstance.Get_PrinterSetting(ref _resTmp);
            if (_dt != null && _dt.Rows.Count > 0)
            {
                try
                {
                    // Saved positions are applied directly. A parse error or missing column jumps
                    // to the empty catch, which keeps whatever selections were already made.
                    spPrinterStatus.SetSelection(Convert.ToInt32(_dt.Rows[0]["PrinterStatus"].ToString()));
                    spPrinterType.SetSelection(Convert.ToInt32(_dt.Rows[0]["PrinterType"].ToString()));
                    spPrintType.SetSelection(Convert.ToInt32(_dt.Rows[0]["PrintType"].ToString()));

                    // Looks up the saved address in the current paired list. If that device is no
                    // longer paired, _counter stays 0 and the first device is selected. When
                    // nothing is paired, DevicesAddress is null, the loop throws into the catch,
                    // and the status and type selections made above remain.
                    string _paddr = _dt.Rows[0]["PrinterAddress"].ToString();
                    int _counter = 0;
                    for (int i = 0; i < DevicesAddress.Count; i++)
                    {
                        if (DevicesAddress[i] == _paddr)
                        {
                            _counter = i;
                            break;
                        }
                    }
                    spPrinterAddress.SetSelection(_counter);
                }
                catch { }
            }

        }
    }
}
