using System.IO;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidHost;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.Home;
using Xunit;
using ZXing;

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	// Home menu, table board, taking an order, extras, review, customer, bill and save.
	// Data: tables 4, 6 (reserved), 7, 8; products 101, 102, 201, 202 (2 a factor at most), 301, 302; customers 1001-1004.
	public class OrderTests
	{
		[Fact] // Back and Exit ask first; "no" stays home, "yes" closes the whole app
		public void ExitAsksThenClosesTheApp ()
		{
			App.Login ();
			App.Run ("back");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			App.Tap ("button_negative");
			Assert.IsType<HomeActivity> (Host.CurrentActivity);
			App.Tap ("ExitButton");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			App.Tap ("button_positive");
			Assert.True (Host.WaitFor (() => Host.CurrentActivity == null));
		}

		[Fact] // The board shows the server's orders on the hall's tables; the status filter follows them
		public void TableBoardShowsTheServersOrders ()
		{
			Board (0);
			var open = MyService.WebServiceInstance.Get_Table_Factors ().Where (f => int.Parse (f.TableId) <= 6).ToLookup (f => f.TableId);
			foreach (var t in open) {
				Assert.Equal ("میز " + t.Key + (t.Count () > 1 ? $" (🧾 {t.Count ()} فاکتور)" : " (" + t.First ().CustomerName + ")"), Tables () [int.Parse (t.Key) - 1]);
				if (t.First ().FactorStatus == "1") // unsettled: when it was registered and for how long
					Assert.Matches ("^ثبت : \\d\\d:\\d\\d\\s+مدت : 00:\\d\\d", RowText ("select_HallTable", int.Parse (t.Key) - 1, "DateTimeTxt"));
			}
			string [] Expected (string status) => Enumerable.Range (1, 6).Where (t => (open [t + ""].FirstOrDefault ()?.FactorStatus ?? "0") == status).Select (t => "میز " + t).ToArray ();
			foreach (var (filter, status) in new [] { (1, "0"), (3, "1"), (4, "2") }) {
				App.Run ("pick", "tableStates " + filter);
				Assert.Equal (Expected (status), Tables ().Select (t => t.Split ('(') [0].Trim ()));
			}
			App.Run ("pick", "tableStates 0");
			App.Run ("menu", "menuOrderCount");
			Assert.True (Host.Ui (() => App.View<Android.Support.V4.Widget.DrawerLayout> ("my_drawer_layout").IsDrawerOpen (App.View<ListView> ("lvHalls"))));
			App.Run ("pick", "lvHalls 1");
			Assert.Equal ("تراس", App.Text ("txtHallName"));
			Assert.Equal ("تراس 1", Tables () [0]);
		}

		[Fact] // A reserved table asks first; no or back leaves the board free for another tap, yes opens the order anyway
		public void ReservedTableAsksFirst ()
		{
			Board (0);
			App.Run ("pick", "select_HallTable 5");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			App.Run ("button", "خیر");
			Assert.Null (SelveTor.Host.Program.TopDialog ());
			App.Run ("pick", "select_HallTable 5");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			App.Run ("back");
			Assert.Null (SelveTor.Host.Program.TopDialog ());
			App.Run ("pick", "select_HallTable 5");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			Assert.Contains ("آقای کریمی", Screen ());
			App.Run ("button", "بله");
			App.Wait<ProductActivity> ();
			Assert.Equal ("میز 6", App.Text ("txtTableInfo"));
		}

		[Fact] // A free table opens an empty order; group buttons, + / −, a typed quantity and a name search keep the running count
		public void PickingProductsKeepsTheRunningCount ()
		{
			OpenTable (0, 3);
			Assert.Equal ("میز 4", App.Text ("txtTableInfo"));
			App.Tap ("btnFactor");
			Assert.True (App.WaitToast ("هیچ آیتمی به فاکتور اضافه نشده است"));
			App.Tap ("نوشیدنی");
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 1, "lytPlus");
			TapIn ("dgvProducts", 0, "lytMinus");
			Assert.Equal ("1", RowText ("dgvProducts", 0, "txtFoodCnt"));
			Assert.Equal ("2", App.Text ("txtSelectCount"));
			TapIn ("dgvProducts", 1, "imgHeart");
			App.WaitDialog<PepoleCountModal> ();
			App.Type ("Modal_Pepole_EdtBox", "4");
			App.Tap ("Modal_Pepole_btnOk");
			Assert.Equal ("4", RowText ("dgvProducts", 1, "txtFoodCnt"));
			Assert.Equal ("5", App.Text ("txtSelectCount"));
			App.Type ("txtSearch2", "پیتزا");
			App.Tap ("btnSearch");
			Assert.Equal (new [] { " پيتزا مخصوص ", " پيتزا مارگاريتا " }, Rows ("dgvProducts", "txtProductName"));
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			Assert.Equal ("155,000", App.Text ("txtTotalPrice"));
		}

		[Fact] // With right 45, a typed quantity above the stock on the server is refused, for a new line and for one on the order
		public void QuantityAboveTheStockIsRefused ()
		{
			OpenTable (0, 3);
			App.Tap ("نوشیدنی");
			TapIn ("dgvProducts", 1, "imgHeart");
			App.WaitDialog<PepoleCountModal> ();
			App.Type ("Modal_Pepole_EdtBox", "999");
			App.Tap ("Modal_Pepole_btnOk");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			App.Run ("button", "باشه");
			Assert.Equal ("0", App.Text ("txtSelectCount"));
			TapIn ("dgvProducts", 1, "lytPlus");
			TapIn ("dgvProducts", 1, "imgHeart");
			App.WaitDialog<PepoleCountModal> ();
			App.Type ("Modal_Pepole_EdtBox", "999");
			App.Tap ("Modal_Pepole_btnOk");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			Assert.Contains ("موجودی کالای «دوغ» کافی نیست", Screen ());
			App.Run ("button", "باشه");
			Assert.Equal ("1", RowText ("dgvProducts", 1, "txtFoodCnt"));
			Assert.Equal ("1", App.Text ("txtSelectCount"));
		}

		[Theory] // The camera scan adds the product of the barcode; no picture = cancelled
		[InlineData (true)]
		[InlineData (false)]
		public void CameraScanAddsItsProduct (bool picture)
		{
			OpenTable (1, 0);
			var file = Path.Combine (App.Data, "ean13.png");
			if (picture)
				new BarcodeWriter { Format = BarcodeFormat.EAN_13, Options = { Width = 400, Height = 200 } }.Write ("6260000000101").Save (file);
			lock (Host.Settings)
				Host.Settings ["camera"] = picture ? file : "";
			try {
				App.Tap ("btnScanBarcode");
				Assert.True (App.WaitToast (picture ? "به فاکتور اضافه شد:  پيتزا مخصوص " : "بارکدی شناسایی نشد"));
				Assert.Equal (picture ? "1" : "0", App.Text ("txtSelectCount"));
			} finally {
				lock (Host.Settings)
					Host.Settings ["camera"] = "";
			}
		}

		[Fact] // Extras picked on a menu row are priced per unit of the line in the order total and its row, and all go to the kitchen comment
		public void ExtrasFeedTheTotal ()
		{
			OpenTable (0, 3);
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 0, "lblProductCustom");
			App.WaitDialog<ProductCustom.ProductCustomList> ();
			TapIn ("lstCustomList", 0, "btnAddProductCustom");
			TapIn ("lstCustomList", 0, "btnAddProductCustom");
			TapIn ("lstCustomList", 1, "btnAddProductCustom");
			Assert.Equal ("2 * 40,000", RowText ("lstCustomList", 0, "lblProductCustomePrice"));
			App.Tap ("btnRegister");
			TapIn ("dgvProducts", 0, "lytPlus");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			Assert.Equal ("900,000", App.Text ("txtTotalPrice"));
			Assert.Equal ("900,000", RowText ("lvList", 0, "textViewTotalPrice"));
			Assert.Equal (" (+)قارچ اضافه* 2 (+)پنیر اضافه* 1", Host.Ui (() => FactorsOperations.FillProductNameAndProDuctCustomName ("101", Host.CurrentActivity)));
		}

		[Fact] // A product's limit per factor (2 sandwiches) holds for the first line of an empty order and for a typed quantity on a line
		public void LimitPerFactorIsKept ()
		{
			OpenTable (0, 3);
			App.Tap ("ساندویچ");
			foreach (var (quantity, count) in new [] { ("3", "0"), ("1", "1"), ("3", "1"), ("2", "2") }) {
				TapIn ("dgvProducts", 1, "imgHeart");
				App.WaitDialog<PepoleCountModal> ();
				App.Type ("Modal_Pepole_EdtBox", quantity);
				App.Tap ("Modal_Pepole_btnOk");
				Assert.Equal (count, App.Text ("txtSelectCount"));
			}
			Assert.True (App.WaitToast ("امکان ثبت بیش از 2 عدد"));
		}

		[Fact] // Extras in the millions (30 × 9 mushrooms) are priced in full on their row
		public void ExtrasInTheMillionsArePricedInFull ()
		{
			OpenTable (0, 3);
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 0, "lblProductCustom");
			App.WaitDialog<ProductCustom.ProductCustomList> ();
			for (int i = 0; i < 9; i++)
				TapIn ("lstCustomList", 0, "btnAddProductCustom");
			App.Tap ("btnRegister");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			TapIn ("lvList", 0, "image_Factor_item");
			App.WaitDialog<PepoleCountModal> ();
			App.Type ("Modal_Pepole_EdtBox", "30");
			App.Tap ("Modal_Pepole_btnOk");
			Assert.Equal ("20,400,000", RowText ("lvList", 0, "textViewTotalPrice"));
		}

		[Fact] // The review screen edits lines (+, −, quantity, delete after asking) and the total follows
		public void ReviewEditsTheLines ()
		{
			OpenTable (0, 3);
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 1, "lytPlus");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			Assert.Equal ("580,000", App.Text ("txtTotalPrice"));
			TapIn ("lvList", 1, "btnIncCount_Factors");
			Assert.Equal ("840,000", App.Text ("txtTotalPrice"));
			TapIn ("lvList", 1, "btnDecCount_Factors");
			Assert.Equal ("580,000", App.Text ("txtTotalPrice"));
			TapIn ("lvList", 0, "lblDelete_factor");
			App.Run ("button", "خیر");
			Assert.Equal ("580,000", App.Text ("txtTotalPrice"));
			TapIn ("lvList", 0, "lblDelete_factor");
			App.Run ("button", "بله");
			Assert.Equal ("260,000", App.Text ("txtTotalPrice"));
			TapIn ("lvList", 0, "image_Factor_item");
			App.WaitDialog<PepoleCountModal> ();
			App.Type ("Modal_Pepole_EdtBox", "3");
			App.Tap ("Modal_Pepole_btnOk");
			Assert.Equal ("780,000", App.Text ("txtTotalPrice"));
			Assert.Equal ("3", RowText ("lvList", 0, "text_factors_itemCount"));
		}

		[Fact] // A mobile with several customers lists them to pick; a name with one fills the box and the bill takes the customer's discount
		public void CustomerSearchByMobileOrName ()
		{
			Review ();
			App.Type ("txtCustomerName", "09127654321");
			App.Tap ("button3");
			App.WaitDialog<PersonList> ();
			Assert.Equal (2, App.View<ListView> ("lstIndexFinalList").Count);
			App.Run ("pick", "lstIndexFinalList 1");
			Assert.Contains ("زهرا", App.Text ("txtCustomerName"));
			App.Type ("txtCustomerName", "رضایی");
			App.Tap ("button3");
			App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
			App.Run ("button", "متوجه شدم!");
			Assert.Equal ("علی رضایی - 09121234567", App.Text ("txtCustomerName"));
			App.Tap ("BtnShowBill");
			App.Wait<BillActivity> ();
			Assert.Equal ("16,000 ریال", App.Text ("txtDiscountAmount"));
		}

		[Fact] // An unknown mobile registers a new customer on the server
		public void NewCustomerIsRegisteredByPhone ()
		{
			Review ();
			App.Tap ("button1");
			App.WaitDialog<CustomerInfoModal> ();
			App.Type ("txtCustomerMobile", "09120007788");
			App.Type ("txtCustomerName", "سارا کریمی");
			Assert.Equal ("شماره همراه وارد شده وجود ندارد!", App.Text ("lblCustomerHeader"));
			App.Tap ("btnSaveForm");
			Assert.Equal ("سارا کریمی", App.Text ("txtCustomerName"));
			var found = MyService.WebServiceInstance.SearchPersonByName ("", "09120007788");
			Assert.Equal (Params.CustomerId, Assert.Single (found).CustomerId);
		}

		[Theory] // A known mobile fills the form (one match) or asks which customer (several); the customer is saved
		[InlineData ("09121234567", "علی رضایی", "1001")]
		[InlineData ("09127654321", null, "1004")]
		public void KnownPhoneFillsTheForm (string mobile, string name, string id)
		{
			Review ();
			App.Tap ("button1");
			App.WaitDialog<CustomerInfoModal> ();
			App.Type ("txtCustomerMobile", mobile);
			App.Type ("txtCustomerAddress", ""); // the mobile box loses focus: the lookup runs
			if (name == null) {
				App.WaitDialog<SelectCustomerModal> ();
				App.Run ("pick", "Customers_listView 1");
				name = "زهرا محمدی";
			}
			Assert.Equal (name, App.Text ("txtCustomerName"));
			App.Tap ("btnSaveForm");
			Assert.Equal (id, Params.CustomerId);
		}

		[Fact] // The bill adds service, a discount code (not an expired one, and once only) and how the customer came; save sends it with its extras and busies the table
		public void SavingTheBillSendsTheOrder ()
		{
			OpenTable (1, 1);
			App.Tap ("ساندویچ");
			TapIn ("dgvProducts", 0, "lytPlus");
			TapIn ("dgvProducts", 0, "lblProductCustom");
			App.WaitDialog<ProductCustom.ProductCustomList> ();
			TapIn ("lstCustomList", 0, "btnAddProductCustom");
			App.Tap ("btnRegister");
			TapIn ("dgvProducts", 0, "lytPlus");
			App.Tap ("نوشیدنی");
			TapIn ("dgvProducts", 0, "lytPlus");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
			App.Type ("txtComment", "کم نمک");
			App.Tap ("BtnShowBill");
			App.Wait<BillActivity> ();
			App.Tap ("btnService");
			App.WaitDialog<BillModal> ();
			App.Type ("editText1", "10");
			App.Tap ("btnOk");
			foreach (var (code, amount) in new [] { ("OLD5", "0"), ("OFF10", "0"), ("OFF10", "50000") }) {
				App.Tap ("btnDiscount");
				App.WaitDialog<BillModal> ();
				App.Type ("txtDiscountCode", code);
				App.Type ("editText2", amount); // with the used code, the amount is not taken either
				App.Tap ("btnCalc");
				App.Tap ("btnOk");
			}
			Assert.Contains ("قبلا دراین فاکتور استفاده شده", App.Text ("TVDiscountInfo"));
			App.Tap ("btnCancel");
			App.Tap ("btnAddKnowWay");
			App.WaitDialog<KnowWays> ();
			App.Run ("pick", "lstKnowWays 0");
			Assert.Equal ("478,500 ریال", App.Text ("txtFinalAmount"));
			App.Tap ("chkPrintFactor");
			App.Tap ("btnSave");
			App.Wait<TableActivity> ();
			App.Run ("pick", "lvHalls 1");
			Assert.Equal ("تراس 2 (فروش نقدی)", RowText ("select_HallTable", 1, "TableNameTxt"));
			var ws = MyService.WebServiceInstance;
			var onTable = ws.Get_Table_Factors ().Single (f => f.TableId == "8");
			var info = Assert.Single (ws.Get_FactorInfo (onTable.FactorId, "0", 0));
			Assert.Equal (("478500", "کم نمک", "اینستاگرام"), (info.FinalAmount, info.FactorComment, info.KnowWayText));
			var row = ws.FactorList_Items (long.Parse (onTable.FactorNumber), "2", "1").Single ();
			Assert.Equal ((475000m, 3500m, 47500m, "478500"), (row.TotalAmount, row.TaxAmount, row.DiscountAmount, row.RemainAccount));
		}

		// ---- helpers ----

		[Fact] // Paid by card at order time (Sadad): saved with the card payment, printed, and the bill closes on the printer's answer
		public void CardAtOrderTimeSavesPaysAndPrints ()
		{
			App.Login ();
			App.Tap ("btnSetting");
			App.Wait<MoveDataActivity> ();
			App.Tap ("Stroge_MoveData_btnFanAva");
			App.WaitDialog<FanAvaSettingModal> ();
			App.Run ("pick", "spDeviceStatus 5");
			App.Tap ("btnOk");
			string id = null, err = "";
			try {
				Review ();
				App.Tap ("BtnShowBill");
				App.Wait<BillActivity> ();
				App.Tap ("btnPos");
				App.Wait<TableActivity> ();
				Assert.True (App.WaitToast ("چاپ با موفقیت انجام شد"));
				var f = MyService.WebServiceInstance.Get_Table_Factors ().Single (t => t.TableId == "7");
				id = f.FactorId;
				Assert.True (Host.WaitFor (() => { lock (App.ServerLog) return App.ServerLog.Contains ($"payment: factor {f.FactorNumber} Eftpos 320000 Sadad 21000123"); }));
			} finally {
				DBExecuteCommand.DbInstance.Run_Script_Without_Resualt ("DELETE FROM FanAvaSetting", ref err);
				Params.UsedAndroidPos_Type = 0;
				if (id != null)
					MyService.WebServiceInstance.Leave_Factor ("1", id);
			}
		}

		static void Board (int hall)
		{
			App.Login ();
			lock (Host.Toasts)
				Host.Toasts.Clear ();
			App.Tap ("NewFactorOrder");
			App.Wait<TableActivity> ();
			App.Run ("pick", "lvHalls " + hall);
		}

		static void OpenTable (int hall, int table)
		{
			Board (hall);
			App.Run ("pick", "select_HallTable " + table);
			App.Wait<ProductActivity> ();
		}

		// table 7 with one pizza, on the review screen
		static void Review ()
		{
			OpenTable (1, 0);
			TapIn ("dgvProducts", 0, "lytPlus");
			App.Tap ("btnFactor");
			App.Wait<FactorActivity> ();
		}

		static View RowView (string list, int row, string id) =>
			ViewTree.Find (((AdapterView) SelveTor.Host.Program.Find (list)).GetChildAt (row), id);

		static void TapIn (string list, int row, string id) => App.Run ("tap", $"{list} {row} {id}");

		static string RowText (string list, int row, string id) => Host.Ui (() => ((TextView) RowView (list, row, id)).Text);

		static string [] Rows (string list, string id) => Host.Ui (() => {
			var l = (AdapterView) SelveTor.Host.Program.Find (list);
			return Enumerable.Range (0, l.ChildCount).Select (i => ((TextView) ViewTree.Find (l.GetChildAt (i), id)).Text).ToArray ();
		});

		static string [] Tables () => Rows ("select_HallTable", "TableNameTxt");

		static string Screen () => Host.Ui (() => ViewTree.Describe (SelveTor.Host.Program.DialogOf (SelveTor.Host.Program.TopDialog ()).Window.DecorView));
	}
}
