using System.Linq;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.WebService;
using Xunit;

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	// Payments, edits and table moves on the hall board. Data: factor 1 (#1001, unpaid, table 2); tables 1 and 5; orders of products 201/401
	// are put on a table through the server proxy's Save_Factor (as another terminal would, with the product's name, which
	// the receipt prints), a precondition only.
	public class PaymentTests
	{
		static Service Ws => MyService.WebServiceInstance;

		static string Order (string table, string product = "201", string paid = null, string discount = "0", string price = null) => Ws.Save_Factor (
			new Factor_Items { Id = "0", FactorType = "2", TableNumber = table, CustomerId = "1000", UserId = "1", NumberPepole = "2" },
			new [] { new FactorItem_Items { ProductId = product, ProductName = product == "201" ? "همبرگر" : "کيک شکلاتي", Count = "1", OnePrice = price ?? (product == "201" ? "210000" : "95000"), DiscountPrecent = discount } },
			paid == null ? null : new [] { new FactorPayment_Items { Amount = paid, Method = "Cash", CashDrawer = "0", UserId = "1" } }, null);

		// cleanup through the server: what is left is paid in cash and the customers leave; the terminal setting goes back to none
		static void CleanUp (params string [] ids)
		{
			Devices.Terminals.DeclineNext = false;
			string err = "";
			DBExecuteCommand.DbInstance.Run_Script_Without_Resualt ("DELETE FROM FanAvaSetting", ref err);
			foreach (var id in ids) {
				var f = Ws.Get_FactorInfo (id, "0", 0) [0];
				var left = long.Parse (f.FinalAmount) - long.Parse (f.PayAmounts);
				if (left > 0)
					Ws.Save_Factor_Payments (new [] { new FactorPayment_Items { Amount = left.ToString (), Method = "Cash", CashDrawer = "0", UserId = "1" } }, id);
				Ws.Leave_Factor ("1", id);
			}
		}

		// the board of hall 1 (the last hall chosen is kept): table n is row n-1
		static void TapTable (int table)
		{
			if (!(Host.CurrentActivity is TableActivity)) {
				App.Tap ("NewFactorOrder");
				App.Wait<TableActivity> ();
				App.Run ("pick", "lvHalls 0");
			}
			App.Run ("pick", "select_HallTable " + (table - 1));
		}

		// as the board shows a table: 1 = open (time shown), 2 = settled (customer, no time), 0 = free (bare name)
		static int Status (int table) => Host.Ui (() => {
			var v = ((GridView) SelveTor.Host.Program.Find ("select_HallTable")).GetChildAt (table - 1);
			return v.FindViewById<TextView> (Resource.Id.DateTimeTxt).Visibility == ViewStates.Visible ? 1 : v.FindViewById<TextView> (Resource.Id.TableNameTxt).Text.Contains ("(") ? 2 : 0;
		});

		static string Row (string list, int row, params int [] ids) => Host.Ui (() =>
			string.Join (" ", ids.Select (id => ((AdapterView) SelveTor.Host.Program.Find (list)).GetChildAt (row).FindViewById<TextView> (id).Text)));

		static void Operation (int table, string button)
		{
			TapTable (table);
			App.WaitDialog<FactorOperationModal> ();
			App.Tap (button);
		}

		static bool Logged (string line) => Host.WaitFor (() => { lock (App.ServerLog) return App.ServerLog.Contains (line); });

		// Settings → card terminal (FanAvaSettingModal): the type, and for Novin its accounts fetched from the terminal first
		static void SetTerminal (int type)
		{
			App.Tap ("btnSetting");
			App.Wait<MoveDataActivity> ();
			App.Tap ("Stroge_MoveData_btnFanAva");
			App.WaitDialog<FanAvaSettingModal> ();
			App.Run ("pick", "spDeviceStatus " + type);
			if (type == 2)
				App.Tap ("btnGetAccountInfo");
			App.Tap ("btnOk");
			App.Run ("back");
		}

		static void PickTable (string name)
		{
			var tables = App.View<Spinner> ("spTableChange");
			App.Run ("pick", "spTableChange " + Host.Ui (() => Enumerable.Range (0, tables.Count).First (i => tables.Adapter.GetItem (i).ToString () == name)));
			App.Tap ("btnDialogOK");
		}

		[Fact] // A busy table opens the operations of its factor; "items" lists the factor's lines (of the one chosen
		       // when the table has two), and a new factor after that starts empty, without the viewed factor's discount
		public void BusyTableShowsItsFactorItems ()
		{
			App.Login ();
			TapTable (2);
			App.WaitDialog<FactorOperationModal> ();
			Assert.Equal ("فاکتور شماره 1001", App.Text ("txtTitle"));
			App.Tap ("BtnShoFactorItems");
			App.WaitDialog<DetailsInvoiceItems.DetailsInvoiceItems> ();
			Assert.Equal (2, App.View<ListView> ("lst_ShoppingInvoice").Count);
			Assert.Equal ("پيتزا مخصوص 1", Row ("lst_ShoppingInvoice", 0, Resource.Id.lblProductNmae_FactorListDetail, Resource.Id.text_productCount_FactorListDetail));
			Assert.Equal ("نوشابه 2", Row ("lst_ShoppingInvoice", 1, Resource.Id.lblProductNmae_FactorListDetail, Resource.Id.text_productCount_FactorListDetail));
			App.Tap ("btn_ShoppingInvoice_Cancel");
			var id = Order ("2", "401", discount: "10");
			try {
				Operation (2, "BtnShoFactorItems");
				App.WaitDialog<InvoiceOperationList.InvoiceOperationsList> ();
				App.Run ("pick", "FactorList 1");
				App.WaitDialog<DetailsInvoiceItems.DetailsInvoiceItems> ();
				Assert.Equal (1, App.View<ListView> ("lst_ShoppingInvoice").Count);
				App.Tap ("btn_ShoppingInvoice_Cancel");
				App.Tap ("btnCancel");
				App.Tap ("BtnAddNewFactor");
				App.Wait<ProductActivity> ();
				Assert.Equal ("0", App.Text ("txtSelectCount"));
				App.Tap ("نوشیدنی");
				App.Run ("tap", "dgvProducts 1 lytPlus");
				App.Tap ("btnFactor");
				App.Wait<FactorActivity> ();
				App.Tap ("BtnShowBill");
				App.Wait<BillActivity> ();
				Assert.Equal ("33,000 ریال", App.Text ("txtFinalAmount")); // the viewed factor's 10% is not carried over
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // Editing re-opens the factor on the order screen with its lines (back, or saving it, closes it again on the server)
		public void EditOpensTheFactorWithItsLines ()
		{
			App.Login ();
			Operation (2, "BtnUpdate");
			App.Wait<ProductActivity> ();
			Assert.Equal ("3", App.Text ("txtSelectCount"));
			Assert.Equal ("1", App.Text ("txtFoodCnt"));
			App.Run ("back");
			App.Wait<TableActivity> ();
			var id = Order ("1", price: "10500000");
			try {
				Operation (1, "BtnUpdate");
				App.Wait<ProductActivity> ();
				App.Tap ("btnFactor");
				App.Wait<FactorActivity> ();
				Assert.Equal ("10,500,000", App.Text ("txtTotalPrice"));
				App.Tap ("BtnShowBill");
				App.Wait<BillActivity> ();
				App.Tap ("btnSave");
				App.Wait<TableActivity> ();
				Assert.Equal ("", Ws.Allow_OpenFactor_ForUser (1, id, "2", 0));
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // A lower amount asks first, a higher one is refused; the exact remainder in cash is saved and the table turns settled,
		       // after which the factor can no longer be edited
		public void CashSettlesTheFactor ()
		{
			App.Login ();
			var id = Order ("1");
			try {
				Operation (1, "BtnPayAmount");
				App.Wait<FactorPaymentActivity> ();
				var number = App.Text ("txtFactorNumber");
				App.Type ("txtCash", "100000");
				App.Tap ("btnSave");
				App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
				Assert.Contains ("110,000", App.Text ("caption"));
				App.Tap ("button_negative");
				App.Type ("txtCash", "300000");
				App.Tap ("btnSave");
				App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
				Assert.Contains ("بیشتر", App.Text ("caption"));
				App.Tap ("button_positive");
				App.Type ("txtCash", "0");
				App.Type ("txtPersonalAccount", "210000");
				App.Tap ("TV_Items"); // the items take the place of the personal account row, whose amount is then not paid
				App.Tap ("btnSave");
				App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
				Assert.Contains ("210,000", App.Text ("caption"));
				App.Tap ("button_negative");
				App.Tap ("TV_Items");
				App.Type ("txtPersonalAccount", "0");
				lock (App.ServerLog)
					Assert.DoesNotContain (App.ServerLog, l => l.StartsWith ("payment: factor " + number + " "));
				App.Tap ("btnCash");
				App.Tap ("btnSave");
				Assert.True (Logged ($"payment: factor {number} Cash 210000  "));
				App.Wait<TableActivity> ();
				Assert.Equal (2, Status (1));
				Operation (1, "BtnUpdate");
				App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
				App.View<TextView> ("فاکتور میز انتخاب شده، تسویه شده است امکان اصلاح فاکتور مورد نظر وجود ندارد.");
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // With two open factors on a table the payment asks which; one cash amount settles both, split between them
		public void TwoFactorsAreSettledTogether ()
		{
			App.Login ();
			string a = Order ("1"), b = Order ("1", "401");
			try {
				Operation (1, "BtnPayAmount");
				App.WaitDialog<InvoiceOperationList.InvoiceOperationsList> ();
				App.Tap ("chSelectAll");
				Assert.StartsWith ("305,000", App.Text ("tvSelectedRemainingTotal"));
				App.Tap ("btnSave");
				App.Wait<FactorPaymentActivity> ();
				var numbers = App.Text ("txtFactorNumber").Split ('-');
				App.Tap ("btnCash");
				App.Tap ("btnSave");
				Assert.True (Logged ($"payment: factor {numbers [0]} Cash 210000  "));
				Assert.True (Logged ($"payment: factor {numbers [1]} Cash 95000  "));
				App.Wait<TableActivity> ();
				Assert.Equal (2, Status (1));
			} finally {
				CleanUp (a, b);
			}
		}

		[Theory] // The remainder by card goes to the app of the terminal set up, and is saved with its model and terminal id
		[InlineData (1, "FanAva", "21000123")]
		[InlineData (2, "Novin", "21000123")]
		[InlineData (3, "Negin", "21000123")]
		[InlineData (4, "", "")] // the Parsian broadcast saves without SetPosInfo
		[InlineData (5, "Sadad", "21000123")]
		[InlineData (6, "Pasargad", "7301")] // no terminal id in the answer: the pack number stands in
		[InlineData (7, "SamanKish", "21000123")]
		[InlineData (8, "AsanPardakht", "7301")]
		[InlineData (9, "Novin - P3", "21000123")]
		[InlineData (10, "Sadad - P10", "21000123")]
		[InlineData (11, "BehPardakht - P3", "21000123")]
		public void CardPaymentOnEachTerminal (int type, string model, string terminal)
		{
			App.Login ();
			var id = Order ("5");
			try {
				SetTerminal (type);
				Operation (5, "BtnPayAmount");
				App.Wait<FactorPaymentActivity> ();
				var number = App.Text ("txtFactorNumber");
				int seen = Host.LogLines.Count;
				App.Tap ("btnPos");
				App.Tap ("btnSave");
				Assert.True (Logged ($"payment: factor {number} Eftpos 210000 {model} {terminal}"));
				lock (Host.LogLines) // the terminal's own app was asked for the amount
					Assert.Contains (Host.LogLines.Skip (seen), l => l.EndsWith (": approved 210000 rial"));
				App.Wait<TableActivity> ();
				Assert.Equal (2, Status (5));
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // Out of reach of the server the board shows no tables, rather than a busy one as free
		public void UnreachableServerShowsNoTables ()
		{
			App.Login ();
			var id = Order ("1");
			string url = Ws.Url;
			try {
				App.Tap ("NewFactorOrder");
				App.Wait<TableActivity> ();
				App.Run ("pick", "lvHalls 0");
				Assert.Equal (1, Status (1));
				Ws.Url = "http://127.0.0.1:1/";
				App.Tap ("btnRefreshtable");
				Assert.True (App.WaitToast (Params.ErrorInConnectToServer));
				Assert.Equal (0, App.View<GridView> ("select_HallTable").Count);
			} finally {
				Ws.Url = url;
				CleanUp (id);
			}
		}

		[Fact] // A declined card saves nothing and leaves the payment screen open for another try
		public void DeclinedCardSavesNothing ()
		{
			App.Login ();
			var id = Order ("5");
			try {
				SetTerminal (5);
				Operation (5, "BtnPayAmount");
				App.Wait<FactorPaymentActivity> ();
				var number = App.Text ("txtFactorNumber");
				App.Tap ("btnPos");
				Devices.Terminals.DeclineNext = true;
				App.Tap ("btnSave");
				Assert.True (App.WaitToast ("txn_failed"));
				Assert.IsType<FactorPaymentActivity> (Host.CurrentActivity);
				lock (App.ServerLog)
					Assert.DoesNotContain (App.ServerLog, l => l.StartsWith ("payment: factor " + number + " "));
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // Change table moves the factor; the old table turns free
		public void ChangeTableMovesTheFactor ()
		{
			App.Login ();
			var id = Order ("1");
			try {
				Operation (1, "BtnChangeTable");
				App.WaitDialog<ChangeFactorTableModal> ();
				PickTable ("میز 5");
				Assert.True (App.WaitToast ("تغییر میز با موفقیت انجام شد."));
				Assert.Equal (0, Status (1));
				Assert.Equal (1, Status (5));
			} finally {
				CleanUp (id);
			}
		}

		[Fact] // Two factors of a table, chosen in the list, are assigned to another table at once
		public void TwoFactorsAreAssignedToAnotherTable ()
		{
			App.Login ();
			string a = Order ("1"), b = Order ("1", "401");
			try {
				Operation (1, "BtnChangeTable");
				App.WaitDialog<InvoiceOperationList.InvoiceOperationsList> ();
				Assert.Equal (2, App.View<ListView> ("FactorList").Count);
				App.Tap ("chSelectAll");
				App.Tap ("btnSave");
				App.WaitDialog<ChangeFactorTableModal> ();
				PickTable ("میز 5");
				Assert.True (Host.WaitFor (() => Status (1) == 0));
				Assert.Contains ("2 فاکتور", Row ("select_HallTable", 4, Resource.Id.TableNameTxt));
			} finally {
				CleanUp (a, b);
			}
		}

		[Fact] // The customers of a settled factor leave the table, which turns free
		public void LeaveTableFreesIt ()
		{
			App.Login ();
			var id = Order ("1", paid: "210000");
			try {
				Operation (1, "BtnLeave");
				App.WaitDialog<Android.Support.V7.App.AlertDialog> ();
				App.View<TextView> ("ترک میز با موفقیت انجام شد.");
				App.Run ("button", "negative");
				Assert.True (Host.WaitFor (() => Status (1) == 0));
			} finally {
				CleanUp (id);
			}
		}
	}
}
