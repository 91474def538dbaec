using System;
using System.IO;
using System.Linq;
using Android.Widget;
using AndroidHost;
using SelveTor.Classes;
using SelveTor.PriceCheck;
using Xunit;
using ZXing;

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	public class OperationsTests
	{
		[Fact] // Type and status filters, search by number (server) and customer (client), sort, and a row opens the factor's operations
		public void FactorListFiltersSearchesSortsAndOpensAFactor ()
		{
			App.Login ();
			App.Tap ("PrintButton");
			App.Wait<FactorList.FactorList> ();
			App.Run ("pick", "drpFactorType 3");
			App.Run ("pick", "drpStatusInVoce 1");
			App.Tap ("btnSearch");
			var rows = Cells ("lvSearchItems", "txt_factorListItem_FactorNumber");
			Assert.Contains ("1002", rows);
			Assert.DoesNotContain ("1001", rows);
			Assert.DoesNotContain ("1003", rows);
			App.Run ("tap", "lvSearchItems 0 chSelectFactor");
			App.Tap ("btnSearch");
			App.Tap ("btnAddFactorToTable");
			Assert.True (App.WaitToast ("هیچ فاکتوری برای اختصاص به میز انتخاب نشده است."));
			App.Run ("pick", "drpFactorType 0");
			App.Run ("pick", "drpStatusInVoce 0");
			App.Type ("txtSearch", "1003");
			App.Tap ("btnSearch");
			Assert.Equal (new [] { "1003" }, Cells ("lvSearchItems", "txt_factorListItem_FactorNumber"));
			App.Run ("pick", "drpSearchType 1");
			App.Type ("txtSearch", "رضایی");
			App.Tap ("btnSearch");
			Assert.Contains ("1001", Cells ("lvSearchItems", "txt_factorListItem_FactorNumber"));
			Assert.All (Cells ("lvSearchItems", "txt_factorListItem_customerName"), c => Assert.Contains ("رضایی", c));
			App.Type ("txtSearch", "");
			App.Tap ("btnSearch");
			App.Run ("pick", "drpSortField 1");
			var up = Cells ("lvSearchItems", "txt_factorListItem_FactorNumber").Select (long.Parse).ToArray ();
			Assert.Equal (up.OrderBy (n => n), up);
			App.Tap ("chkDesc");
			var down = Cells ("lvSearchItems", "txt_factorListItem_FactorNumber");
			Assert.Equal (up.OrderByDescending (n => n).Select (n => n.ToString ()), down);
			App.Run ("pick", "lvSearchItems 0");
			Assert.Equal (down [0], ((FactorOperationModal) App.WaitDialog<FactorOperationModal> ()).FactorNumber);
		}

		[Fact] // A storage is downloaded, a scanned product counted, the count sent: the server's stock changes and the local tables are gone
		public void StockCountIsSentAndTheLocalCountDropped ()
		{
			OpenCount (0);
			Assert.Equal (6, App.View<ListView> ("lvList").Count);
			App.Type ("txtProductName", "6260000000302\n");
			App.WaitDialog<InfoStorage> ();
			App.Type ("txtCount", ".");
			App.Tap ("btnPluse");
			Assert.Equal ("1", App.Text ("txtCount"));
			App.Type ("txtCount", "7");
			App.Tap ("btnPluse");
			App.Tap ("btnOk");
			App.Run ("pick", "strogeSp 1");
			Assert.Equal (1, App.View<ListView> ("lvList").Count);
			App.Tap ("btnMenu");
			App.WaitDialog<MenuHandeling> ();
			App.Tap ("btnAdd");
			App.Wait<MoveDataActivity> ();
			Assert.Equal ("8", SystemCount (0, "6260000000302"));
		}

		[Fact] // With nothing counted there is nothing to send; "clean" drops a count without sending it (after the storage choice was once closed by back)
		public void CleanDropsTheCountWithoutSending ()
		{
			Operations ();
			App.Tap ("Stroge_MoveData_btnOpenStroge");
			App.WaitDialog<UserWarehouse> ();
			App.Run ("back"); // closed by the back key, it opens again below
			OpenCount (1);
			App.Tap ("btnMenu");
			App.WaitDialog<MenuHandeling> ();
			App.Tap ("btnAdd");
			Assert.Contains ("کالای انبارگردانی شده ای", App.Text ("TV_Wait"));
			App.Tap ("btnCancel");
			App.Run ("pick", "lvList 0");
			App.WaitDialog<InfoStorage> ();
			var before = App.Text ("lblRemainCount");
			App.Type ("txtCount", "99");
			App.Tap ("btnOk");
			App.Tap ("btnMenu");
			App.WaitDialog<MenuHandeling> ();
			App.Tap ("btn_Clean");
			App.Wait<MoveDataActivity> ();
			Assert.Equal (before, SystemCount (1, "6260000000401"));
		}

		[Fact] // A product found by name is edited; the server keeps the new price and discount (found again by a scanned barcode)
		public void ProductEditIsSavedOnTheServer ()
		{
			Operations ();
			App.Tap ("Stroge_MoveData_btnProductsManagement");
			App.Wait<ProductsManagement> ();
			App.Type ("txtSerch", "کیک");
			App.Tap ("btnSearch");
			Assert.Equal (1, App.View<ListView> ("ListViews").Count);
			App.Tap ("RowRoot");
			App.WaitDialog<ProductsEditor> ();
			App.Type ("txtSellPrice", "40000");
			App.Run ("pick", "drpDiscount 1");
			App.Type ("txtDiscount", "10");
			App.Tap ("btnSave");
			Assert.True (Host.WaitFor (() => SelveTor.Host.Program.TopDialog () == null), "editor still open");
			Assert.Equal ("36,000", App.Text ("txtProductPrice"));
			App.Type ("txtSerch", "6260000000401\n");
			App.WaitDialog<ProductsEditor> ();
			Assert.Equal ("40,000", App.Text ("txtSellPrice"));
			Assert.Equal ("10", App.Text ("txtDiscount"));
			Assert.Equal ("36,000", App.Text ("txtSellPriceAfterDiscount"));
			App.Type ("txtDiscountAmount", "5000"); // 12.5%
			App.Tap ("btnSave");
			Assert.True (Host.WaitFor (() => SelveTor.Host.Program.TopDialog () == null), "editor still open");
			Assert.Equal ("35,000", App.Text ("txtProductPrice"));
		}

		[Fact] // A camera scan after a name search finds the scanned product alone and opens it
		public void CameraScanAfterANameSearchOpensTheScannedProduct ()
		{
			Operations ();
			App.Tap ("Stroge_MoveData_btnProductsManagement");
			App.Wait<ProductsManagement> ();
			App.Type ("txtSerch", "کیک");
			App.Tap ("btnSearch");
			var file = Path.Combine (App.Data, "code128-201.png");
			new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = { Width = 400, Height = 200 } }.Write ("6260000000201").Save (file);
			lock (Host.Settings)
				Host.Settings ["camera"] = file;
			try {
				App.Tap ("btnScanBarcode");
				App.WaitDialog<ProductsEditor> ();
				Assert.Equal ("210,000", App.Text ("txtSellPrice"));
			} finally {
				lock (Host.Settings)
					Host.Settings ["camera"] = "";
			}
		}

		[Fact] // With no user signed in a user and PIN are asked first; a label is queued once, again only after the "already queued" confirm
		public void ProductsManagementSignsInFirstAndQueuesALabelOnce ()
		{
			Operations ();
			Params.UserId = null; // no user signed in on this terminal
			App.Tap ("Stroge_MoveData_btnProductsManagement");
			App.WaitDialog<UserLogin> ();
			App.Type ("txtPassword", "9999");
			App.Tap ("btnOk");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			App.Tap ("button_positive");
			App.WaitDialog<UserLogin> ();
			App.Type ("txtPassword", "1234");
			App.Tap ("btnOk");
			App.Wait<ProductsManagement> ();
			Assert.Equal ("1", Params.UserId);
			App.Type ("txtSerch", "کیک");
			App.Tap ("btnSearch");
			App.Tap ("btnPrintEtiket");
			App.WaitDialog<PrintEtiketDialog> ();
			App.Tap ("btnOk");
			Assert.True (App.WaitToast ("به لیست چاپ اتیکت اضافه شد"));
			App.Tap ("btnPrintEtiket");
			App.WaitDialog<PrintEtiketDialog> ();
			App.Tap ("btnOk");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			App.Tap ("button_positive");
			Assert.True (App.WaitToast ("اطلاعات چاپ لیبل با موفقیت به‌روزرسانی شد"));
		}

		[Fact] // A phone-sized screen gets a warning instead of the kiosk
		public void PriceCheckerNeedsATabletScreen ()
		{
			Operations ();
			App.Tap ("Stroge_MoveData_btnPriceChecker");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			Assert.IsType<MoveDataActivity> (Host.CurrentActivity);
		}

		[Theory] // A scanned barcode shows the product with its picture, without one, or the not-found message
		[InlineData ("6260000000101", typeof (PriceCheckerPictureBase), "txtProductName", "پيتزا مخصوص")]
		[InlineData ("6260000000102", typeof (PriceCheckerSimpleBase), "txtProductName", "پيتزا مارگاريتا")]
		[InlineData ("6260000009999", typeof (SplashPriceChecker), "txtHelp", "کالای با بارکد مورد نظر یافت نشد")]
		public void PriceCheckerShowsTheScannedProduct (string barcode, Type screen, string id, string text)
		{
			Operations ();
			Host.Settings ["width"] = Host.Settings ["height"] = "1400";
			try {
				App.Tap ("Stroge_MoveData_btnPriceChecker");
				App.Wait<SplashPriceChecker> ();
				App.Type ("txtBarcode", barcode + "\\n"); // \n typed: the scanner's Enter
				Assert.True (Host.WaitFor (() => Host.CurrentActivity?.GetType () == screen));
				Assert.Equal (text, App.Text (id));
			} finally {
				Host.Settings.Remove ("width");
				Host.Settings.Remove ("height");
			}
		}

		[Fact] // The first table screen of a process asks the server; its refusal shows a dialog that cannot be closed, then the app closes
		public void RefusedActivationCheckClosesTheApp ()
		{
			App.Login ();
			Params.Check_Active_Device = false;
			App.Tap ("NewFactorOrder");
			App.Wait<TableActivity> ();
			var dialog = App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			Assert.Contains ("فعال نشده", Host.Ui (() => ViewTree.Describe (SelveTor.Host.Program.DialogOf (dialog).Window.DecorView)));
			App.Run ("back");
			Assert.Same (dialog, SelveTor.Host.Program.TopDialog ());
			Assert.True (Host.WaitFor (() => Host.CurrentActivity == null, 15000), "app still open");
			Assert.True (Params.Check_Active_Device);
		}

		[Fact] // Deactivating this device asks first and closes the app when the server accepts
		public void DeactivateClosesTheApp ()
		{
			App.Login ();
			App.Tap ("btnSetting");
			App.Wait<MoveDataActivity> ();
			App.Tap ("Stroge_MoveData_btnDeActive");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			App.Run ("button", "بله");
			Assert.True (Host.WaitFor (() => Host.CurrentActivity == null), "app still open");
		}

		static void Operations ()
		{
			App.Login ();
			App.Tap ("EditButton");
			App.Wait<MoveDataActivity> ();
		}

		// Operations -> stock count -> a storage (row of the spinner) is downloaded
		static void OpenCount (int storage)
		{
			Operations ();
			App.Tap ("Stroge_MoveData_btnOpenStroge");
			App.WaitDialog<UserWarehouse> ();
			App.Run ("pick", "spStorages " + storage);
			App.Tap ("btnOk");
			App.Wait<StrogeActivity> ();
		}

		// downloads the storage again, reads the product's system count, then drops the count
		static string SystemCount (int storage, string barcode)
		{
			App.Tap ("Stroge_MoveData_btnOpenStroge");
			App.WaitDialog<UserWarehouse> ();
			App.Run ("pick", "spStorages " + storage);
			App.Tap ("btnOk");
			App.Wait<StrogeActivity> ();
			App.Type ("txtProductName", barcode + "\n");
			App.WaitDialog<InfoStorage> ();
			var count = App.Text ("lblRemainCount");
			App.Tap ("btnCancel");
			App.Tap ("btnMenu");
			App.WaitDialog<MenuHandeling> ();
			App.Tap ("btn_Clean");
			App.Wait<MoveDataActivity> ();
			return count;
		}

		static string [] Cells (string list, string cell) => Host.Ui (() => {
			var rows = (ListView) SelveTor.Host.Program.Find (list);
			return Enumerable.Range (0, rows.ChildCount).Select (i => ((TextView) ViewTree.Find (rows.GetChildAt (i), cell)).Text).ToArray ();
		});
	}
}
