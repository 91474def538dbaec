using System;
using System.IO;
using System.Linq;
using Android.Widget;
using AndroidHost;
using SelveTor.Classes;
using Xunit;

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	public class PrintTests : IDisposable
	{
		static string [] Paper (string printer)
		{
			var folder = Host.Setting ("paper", "paper");
			return Directory.Exists (folder) ? Directory.GetFiles (folder, printer + "-*") : new string [0];
		}

		// what the printer puts on paper while the user does `print`
		static string Printed (string printer, Action print)
		{
			var before = Paper (printer);
			print ();
			string file = null;
			Assert.True (Host.WaitFor (() => (file = Paper (printer).Except (before).FirstOrDefault ()) != null && new FileInfo (file).Length > 0, 10000), "nothing printed on " + printer);
			return file;
		}

		static void Settings (string button)
		{
			App.Tap ("btnSetting");
			App.Wait<MoveDataActivity> ();
			App.Tap (button);
		}

		// Settings → card terminals: the device type is saved and read back at once
		static void SetPosType (int type, bool login = true)
		{
			if (login)
				App.Login ();
			Settings ("Stroge_MoveData_btnFanAva");
			App.WaitDialog<FanAvaSettingModal> ();
			App.Run ("pick", "spDeviceStatus " + type);
			App.Tap ("btnOk");
			Assert.Equal (type, Params.UsedAndroidPos_Type);
			App.Run ("back");
			App.Wait<Home.HomeActivity> ();
		}

		// the tables, table 3 (factor #1002): its operations
		static void Table3 ()
		{
			App.Tap ("NewFactorOrder");
			App.Wait<TableActivity> ();
			App.Run ("pick", "lvHalls 0");
			App.Run ("pick", "select_HallTable 2");
			App.WaitDialog<FactorOperationModal> ();
		}

		// a new order of the first product at table 3, up to its bill (saved with "print" ticked); the product's name
		static string OrderAtTable3 ()
		{
			Table3 ();
			App.Tap ("BtnAddNewFactor");
			App.Wait<ProductActivity> ();
			string item = App.Text ("txtProductName").Trim ();
			App.Tap ("lytPlus");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			App.Tap ("BtnShowBill");
			App.Wait<BillActivity> ();
			return item;
		}

		// the settings are the device's: the next tests start without a card terminal
		public void Dispose ()
		{
			if (Params.UsedAndroidPos_Type == 0)
				return;
			App.Run ("back");
			SetPosType (0, !(Host.CurrentActivity is Home.HomeActivity));
		}

		[Theory] // The terminal type chosen in the settings takes the reprint to that terminal's printer
		[InlineData (1, "fanava")]
		[InlineData (2, "novin")]
		[InlineData (3, "negin")]
		[InlineData (4, "parsian")]
		[InlineData (5, "sadad")]
		[InlineData (6, "pasargad")]
		[InlineData (7, "samankish")]
		[InlineData (8, "asanpardakht")]
		[InlineData (9, "novinp3")]
		[InlineData (10, "sadad")]
		[InlineData (11, "behpardakht")]
		public void ReprintGoesToTheTerminalPrinter (int type, string printer)
		{
			SetPosType (type);
			App.Tap ("PrintButton");
			App.Wait<FactorList.FactorList> ();
			App.Type ("txtSearch", "1003");
			App.Tap ("btnSearch");
			App.Run ("pick", "lvSearchItems 0");
			App.WaitDialog<FactorOperationModal> ();
			Printed (printer, () => App.Tap ("BtnRePrint"));
		}

		[Fact] // Without a card terminal type the reprint only says where to set it
		public void ReprintAsksForThePosTypeFirst ()
		{
			SetPosType (0);
			Table3 ();
			App.Tap ("BtnRePrint");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			Assert.Contains ("ابتدا نوع کارتخوان اندرویدی را مشخص کنید", App.Text ("caption"));
		}

		[Fact] // At a table with several factors the reprint asks which one
		public void ReprintAtATableWithSeveralFactorsAsksWhichOne ()
		{
			SetPosType (9);
			OrderAtTable3 ();
			App.Tap ("btnSave");
			App.Wait<TableActivity> ();
			App.Run ("pick", "select_HallTable 2");
			App.WaitDialog<FactorOperationModal> ();
			App.Tap ("BtnRePrint");
			App.WaitDialog<InvoiceOperationList.InvoiceOperationsList> ();
			Printed ("novinp3", () => App.Run ("pick", "FactorList 0"));
		}

		[Theory] // With terminal type 0 the Bluetooth printer set up in the settings is connected at the next login and prints the saved factor
		[InlineData (0, ".txt")]
		[InlineData (1, ".png")]
		public void BluetoothPrinterPrintsTheSavedFactor (int printType, string kind)
		{
			SetPosType (0);
			Settings ("Stroge_MoveData_btnPrinter");
			App.WaitDialog<PrinterSettingModal> ();
			App.Run ("pick", "spPrinterStatus 0");
			App.Run ("pick", "spPrintType " + printType);
			App.Tap ("btnOk");
			lock (Host.Toasts)
				Host.Toasts.Clear ();
			App.Login ();
			Assert.True (App.WaitToast ("اتصال به چاپگر RPP02N برقرار شد."));
			string item = OrderAtTable3 ();
			var file = Printed ("rt", () => App.Tap ("btnSave"));
			Assert.EndsWith (kind, file);
			if (printType == 0)
				Assert.Matches ("شماره فاکتور: \\d+\\n(.|\\n)*" + item, File.ReadAllText (file)); // the factor number, then the item ordered
		}

		[Fact] // Novin's accounts come from the terminal app and are saved only when the shares total 100
		public void NovinAccountSharesMustTotal100 ()
		{
			App.Login ();
			Settings ("Stroge_MoveData_btnFanAva");
			App.WaitDialog<FanAvaSettingModal> ();
			App.Run ("pick", "spDeviceStatus 2");
			App.Run ("pick", "spDevicePrints 0");
			App.Tap ("btnGetAccountInfo");
			Assert.Equal ("50", Share (1, null));
			Share (0, "70");
			App.Tap ("btnOk");
			Assert.True (App.WaitToast ("مجموع درصد سهم ها باید برابر 100 باشد."));
			App.WaitDialog<FanAvaSettingModal> ();
			Share (1, "30");
			App.Tap ("btnOk");
			Assert.Null (SelveTor.Host.Program.TopDialog ());
			App.Login (); // the next start reads the saved type and copies
			Assert.Equal (2, Params.UsedAndroidPos_Type);
			Assert.Equal (0, Params.UsedAndroidPos_Receipt);
			// the saved shares come back with the next account list
			Settings ("Stroge_MoveData_btnFanAva");
			App.WaitDialog<FanAvaSettingModal> ();
			App.Tap ("btnGetAccountInfo");
			Assert.Equal ("70", Share (0, null));
			Assert.Equal ("30", Share (1, null));
		}

		// the share box of an account row: typed when a value is given; its text
		static string Share (int row, string value)
		{
			if (value != null)
				App.Run ("type", $"lvList {row} txtPrecent_NovinAccount {value}");
			return Host.Ui (() => ((EditText) App.View<ListView> ("lvList").GetChildAt (row).FindViewById (Resource.Id.txtPrecent_NovinAccount)).Text);
		}
	}
}
