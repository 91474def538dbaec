/*
 * Shows the halls in a side drawer and the tables of the chosen hall in a grid, filtered by a
 * status spinner, and starts an order or an existing invoice when a table is tapped. Fill_Halls
 * loads the drawer list, and Fill_HallTables builds the grid from table rows, open invoices
 * fetched from the web service and the current filter. Tapping a table either opens
 * FactorOperationModal for a table with an invoice, or checks a reservation and starts
 * ProductActivity. Shared values in Params, such as SelectedHall, LastHallIndex and the
 * TableClicked guard, link the handlers and survive into the next showing of the screen. OnStart
 * binds to the configured Android POS service, and OnStop closes the printers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using System.Data;
using Android.OS;
using SelveTor.Classes;
using SelveTor.WebService;
using SelveTor.Classes.DataItems;
using SelveTor.Classes.Adapters;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using static SelveTor.Classes.PublicFuncs;
using Android.Media;
using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Icu.Util;
using SelveTor.Wallet.Melat;
using TableItems = SelveTor.Classes.DataItems.TableItems;
using static SelveTor.Classes.FactorsOperations;
using SelveTor.Database;
using SelveTor.Classes.JsonResponses;
using Newtonsoft.Json;
using SelveTor.Home;

namespace SelveTor
{
	[Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class TableActivity : ActionBarActivity
	{
		#region ذخیره تنظیمات ناوبری برنامه
		/// <summary>
		/// Keeps the toolbar icon in step with the hall drawer; SyncState is called after setup and
		/// again in OnPostCreate.
		/// </summary>
		private MyActionBarDrawerToggle mDrawerToggle;
		private DrawerLayout mDrawerLayout;
		#endregion

		//شناسه کنترل های استفاده شده در صفحه
		ListView lvHalls;
		GridView dgvList;
		TextView txtHallName;
		Spinner tableStates;
		ImageButton btnRefreshtable;

		//آیتم های مشخص شده سالنها و میزهای سالنها
		List<HallItems> lstHalls = null;
		/// <summary>
		/// Holds only the tables that passed the status filter, in grid order, so
		/// gridview_ItemClick can index it by the tapped position.
		/// </summary>
		List<TableItems> lstHallTables = null;
		List<ControlsForFont> forFonts = null;
		/// <summary>
		/// Filled through a ref argument by RegistryPos at the end of OnCreate and may stay null;
		/// it is passed to the invoice modal only when set and is closed in OnStop.
		/// </summary>
		SDKManager sdkManager = null;

		//نوع میز برای فیلتر کردن میزها
		//صفر : همه میزها           یک : میزهای آزاد          دو : میزهای سرو نشده          سه : میزهای تسویه نشده          چهار : میز تسویه شده
		int Table_Type = 0;
		/// <summary>
		/// Set to "0" on every table tap and set to the chosen invoice id just before the invoice
		/// modal opens.
		/// </summary>
		public string FactorId = "0";

		//گرید مربوط به میزهای سالن انتخاب شده در صفحه
		DataTable TablesdtList = null;

		/// <summary>
		/// Set only when the configured POS type is the one handled first in OnStart's switch,
		/// which binds it as the printer service connection.
		/// </summary>
		Pasargad.PasargadPrinter Service = null;

		//لود فرم و فراخوانی در هر بار باز شدن صفحه میز ها و سالن
		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				// Clears the double-tap guard so a freshly created screen accepts a table tap.
				Params.TableClicked = false;
				SetContentView(Resource.Layout.TableActivityCon);

				#region تنظیمات ایجاد منوی بازشو
				//-------------------------------------------------------------------
				var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_actionbar);
				SetSupportActionBar(toolbar);
				#endregion

				#region ساخت لیست نام سالنها در منوی بازشو
				lvHalls = FindViewById<ListView>(Resource.Id.lvHalls);
				lvHalls.ItemClick += lvHalls_ItemClick;
				// Must run before the first-hall selection below, because that selection reads
				// lstHalls.
				Fill_Halls();
				#endregion

				#region ایجاد منوی بازشو و تایدی بار تنظیمات منبو
				mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.my_drawer_layout);
				mDrawerToggle = new MyActionBarDrawerToggle(this, mDrawerLayout, Resource.Drawable.abc_ic_ab_back_material_white, Resource.Drawable.backk);
				mDrawerLayout.SetDrawerListener(mDrawerToggle);
				//-------------------------------------------------------------------
				SupportActionBar.SetHomeButtonEnabled(false);
				SupportActionBar.SetDisplayShowTitleEnabled(false);
				SupportActionBar.SetCustomView(Resource.Layout.CustomActionBar);
				SupportActionBar.SetDisplayShowCustomEnabled(true);
				mDrawerToggle.SyncState();
				#endregion

				tableStates = FindViewById<Spinner>(Resource.Id.tableStates);
				tableStates.ItemSelected += tableStates_ItemSelected;
				btnRefreshtable = FindViewById<ImageButton>(Resource.Id.btnRefreshtable);
				btnRefreshtable.Click += BtnRefreshtable_Click;

				// The order of these labels gives the Table_Type values 0 to 4 that
				// Fill_HallTables filters on, because the spinner position is copied into
				// Table_Type.
				List<string> items = new List<string>() { "همه میزها", "میزهای آزاد", "در حال سرو", "در حال سرو تسویه نشده", "در حال سرو تسویه شده" };
				ArrayAdapter<string> dataAdapter = new ArrayAdapter<string>(this, Resource.Layout.TableStatusSelectedItem, items);
				dataAdapter.SetDropDownViewResource(Resource.Layout.TableStatusDropdownItem);
				tableStates.Adapter = dataAdapter;

				txtHallName = FindViewById<TextView>(Resource.Id.txtHallName);
				dgvList = FindViewById<GridView>(Resource.Id.select_HallTable);

				#region select first hall on start application
				// A hall already held in Params.SelectedHall is kept, so returning to this screen
				// does not jump back to the first hall.
				if (lstHalls != null && lstHalls.Count > 0 && Params.SelectedHall == null)
					Params.SelectedHall = lstHalls[0];
				#endregion

				dgvList.ItemClick += gridview_ItemClick;

				forFonts = new List<ControlsForFont>();
				forFonts.Add(new ControlsForFont { Control = txtHallName, FontName = FontManage.FontsName.IranSansBold, FontStyle = FontManage.FontsStyle.Normal });
				SetFontsAndStyle(forFonts);
				CheckActive(this);
			}
			catch (Exception ex)
			{
				// Setup errors are logged and the screen stays open, possibly with some controls
				// unwired.
				ErrorLog.SaveErrorLogOnServer(ex.Message, "TableActivity in OnCreate", this, ex);
			}

			// Runs outside the try block, so POS registration is attempted even when setup failed.
			FactorsOperations.RegistryPos(Application.Context, ref sdkManager, this, null);
		}

		private void BtnRefreshtable_Click(object sender, EventArgs e)
		{
			Fill_HallTables(Params.SelectedHall);
		}

		/// <summary>
		/// Also called directly from gridview_ItemClick with null arguments. Any error while
		/// reloading is swallowed.
		/// </summary>
		private void SwipeRefreshLayout_Refresh(object sender, EventArgs e)
		{
			try
			{
				Fill_HallTables(Params.SelectedHall);
			}
			catch { }
		}

		protected override void OnStop()
		{
			try
			{
				// Each printer is closed only when present, and errors are ignored, so leaving the
				// screen never fails here.
				if (sdkManager != null)
					sdkManager.ClosePrinter();

				if (Print.mPrinterManager != null)
					Print.mPrinterManager.Close();
			}
			catch { }

			base.OnStop();
		}

		private void tableStates_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			try
			{
				List<ControlsForFont> forFonts = new List<ControlsForFont>();
				// Applies the font to the view the spinner is showing. Android also reports the
				// first selection, so the grid is filled here when the screen first lays out.
				forFonts.Add(new ControlsForFont { Control = (TextView)((Android.Views.ViewGroup)e.Parent).GetChildAt(0), FontName = FontManage.FontsName.IranSans, FontStyle = FontManage.FontsStyle.Normal });
				SetFontsAndStyle(forFonts);
				Table_Type = e.Position;
				Fill_HallTables(Params.SelectedHall);
			}
			catch { }
		}

		public override void OnBackPressed()
		{
			// Returns to HomeActivity explicitly before the base call finishes this screen.
			var intent = new Intent(Application.Context, typeof(HomeActivity));
			StartActivity(intent);
			base.OnBackPressed();
		}

		void lvHalls_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				HallItems Item = lstHalls[e.Position];
				if (Item != null)
				{
					Params.SelectedHall = Item;
					mDrawerLayout.CloseDrawer(lvHalls);
					Fill_HallTables(Item);

					// Saved so SetTableLocation can tell on the next start that a hall was chosen.
					Params.LastHallIndex = e.Position;
				}
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, "Error in change hall.\r\n" + ex.Message, ToastLength.Long).Show();
			}
		}

		void gridview_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				// Guards against a second tap opening a second screen. In this class it is cleared
				// only on errors, a failed reservation check, a No answer and in OnCreate, so a
				// successful tap keeps the grid blocked until the screen is created again.
				if (Params.TableClicked)
					return;
				Params.TableClicked = true;
				FactorId = "0";
				Params.Reset_Factor_Info();
				AmountParams.Select_Settings(this);

				// Indexes the filtered list, which matches the adapter built from it.
				TableItems Item = lstHallTables[e.Position];
				if (Item != null)
				{
					Params.SelectedTable = Item;
					// In four-separated mode the pseudo table Id (0, 1 or 3) becomes the invoice
					// type.
					if (Check_UserAccessLevel((int)AccessLevel.FourSeparatedHall_TablesAndTakeawayAndDelivery, false))
						Params.FactorType = Item.Id.ToString();

					int FactorStatus = (int)TableStatus.Empty;
					string FactorId = "0";
					string FactorNumber = "0";
					// A table shown as empty may have been taken since the grid loaded, so the
					// server is asked again. A non-null answer reloads the grid and treats the
					// table as having an invoice. In four-separated mode the item's own values are
					// used instead.
					if (Item.Status == (int)TableStatus.Empty && !Check_UserAccessLevel((int)AccessLevel.FourSeparatedHall_TablesAndTakeawayAndDelivery, false))
					{

						var CheckTable = MyService.WebServiceInstance.Check_Table_AfterSelect_InAndroid(Item.Id.ToString());
						if (CheckTable != null)
						{
							FactorId = CheckTable.FactorId;
							FactorNumber = CheckTable.FactorNumber;
							// Reloading replaces lstHallTables, but Item is already held here, so
							// the rest of this handler still uses the tapped table.
							SwipeRefreshLayout_Refresh(null, null);
							FactorStatus = (int)TableStatus.ThereIsFactor;
							Toast.MakeText(this, "کاربر محترم، میز انتخاب شده دارای فاکتور تسویه نشده می باشد.", ToastLength.Long).Show();
						}
					}
					else
					{
						FactorStatus = Item.Status;
						FactorId = Item.FactorId;
						FactorNumber = Item.FactorNumber;
					}

					// Any status other than empty opens the invoice modal instead of starting a
					// new order.
					if (FactorStatus != (int)TableStatus.Empty)
					{
						this.FactorId = FactorId;

						FragmentTransaction transaction = FragmentManager.BeginTransaction();
						FactorOperationModal frag = new FactorOperationModal();
						frag.Show(transaction, "dialog fragment");
						frag.FactorId_Selected = FactorId;
						frag.FactorNumber = FactorNumber;
						frag.FactorType_Selected = "2";
						if (sdkManager != null)
							frag.sdkManager = sdkManager;
						frag.activity = this;
						frag.FactorList = null;

						frag.TableActivityInstance = this;
						frag.TableNumber = "ثبت فاکتور جدید برای میز" + Item.Number;
						frag.TableId_Selected = Item.Id.ToString();
						// With more than one invoice on the table the modal hides its title.
						if (Item.TableInvoiceCount > 1)
						{
							frag.showTitle = false;
						}
					}
					else
					{
						#region check table start
						// Stays empty when the user lacks StartTable access, so the reservation
						// check is skipped and the order screen opens directly.
						string ErrorInfo = "";

						if (Check_UserAccessLevel((int)AccessLevel.StartTable, false))
						{
							try
							{
								ErrorInfo = MyService.WebServiceInstance.Check_ReservationTable(Item.Id.ToString());
							}
							catch (Exception ex)
							{
								// A failed reservation check opens nothing and frees the board for
								// another tap.
								Toast.MakeText(this, "وضعیت میز\r\n" + Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
								Params.TableClicked = false;
								return;
							}
						}

						// A non-empty reply from the reservation check is shown as a yes/no
						// question instead of opening the order screen.
						if (!string.IsNullOrEmpty(ErrorInfo))
						{
							Dictionary<string, EventHandler<DialogClickEventArgs>> lst = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
							lst.Add("بله", new EventHandler<DialogClickEventArgs>(Yes_ReservationDialogClick));
							lst.Add("خیر", new EventHandler<DialogClickEventArgs>(No_ReservationDialogClick));
							// Answering yes opens the order screen anyway, and no or the back key frees the board for another tap.
							Builder(this, null, ErrorInfo, BuilderDialogType.question, lst, true, "", No_ReservationDialogClick);
						}
						else
						{
							Intent intent = new Intent(Application.Context.ApplicationContext, typeof(ProductActivity));
							StartActivity(intent);
						}
						#endregion
					}
				}
			}
			catch (Exception ex)
			{
				// Clears the guard so the user can tap again after the error.
				Toast.MakeText(this, "Error in select table.\r\n" + ex.Message, ToastLength.Long).Show();
				Params.TableClicked = false;
			}
		}

		/// <summary>
		/// Opens the order screen despite the reservation warning; TableClicked stays set.
		/// </summary>
		private void Yes_ReservationDialogClick(object sender, EventArgs e)
		{
			try
			{
				Intent intent = new Intent(Application.Context.ApplicationContext, typeof(ProductActivity));
				StartActivity(intent);
			}
			catch { }
		}

		private void No_ReservationDialogClick(object sender, EventArgs e)
		{
			Params.TableClicked = false;
		}

		/// <summary>
		/// Rebuilds lstHalls and binds it to the drawer. A failed database read shows a toast and
		/// binds an empty list.
		/// </summary>
		private void Fill_Halls()
		{
			try
			{
				string ErrorInfo = "";

				lstHalls = new List<HallItems>();
				DataTable dt = null;
				// In four-separated mode the database is not read; one pseudo hall with Id 0 holds
				// the invoice-type rows.
				if (!Check_UserAccessLevel((int)AccessLevel.FourSeparatedHall_TablesAndTakeawayAndDelivery, false))
				{
					dt = DBExecuteCommand.DbInstance.Get_HallList(ref ErrorInfo);
				}
				else
				{
					dt = new DataTable();
					dt.Columns.Add("HallId", typeof(Int64));
					dt.Columns.Add("HallName", typeof(String));
					dt.Rows.Add(new object[] { "0", "نوع فاکتور" });
				}
				if (dt == null)
				{
					Toast.MakeText(this, "خواندن لیست سالنها با خطا مواجه شد.\r\n" + ErrorInfo, ToastLength.Long).Show();
				}
				else
				{
					foreach (DataRow item in dt.Rows)
						lstHalls.Add(new HallItems
						{
							Id = Convert.ToInt64(item["HallId"].ToString()),
							Name = item["HallName"].ToString(),
							Comment = ""
						});
				}

				lvHalls.Adapter = new HallListAdapter(this, lstHalls);
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, "Error in Fill_Halls.\r\n" + ex.Message, ToastLength.Long).Show();
			}
		}

		/// <summary>
		/// Sets Hall as the selected hall, reads open invoices when access allows, loads table rows
		/// or pseudo rows, gives each table its status and invoice count, applies the Table_Type
		/// filter and rebinds the grid. A null Hall throws at the name assignment, and that is
		/// reported by the outer catch.
		/// </summary>
		public void Fill_HallTables(HallItems Hall)
		{
			try
			{
				Params.SelectedHall = Hall;

				txtHallName.Text = Hall.Name;
				lstHallTables = new List<TableItems>();

				TableFactors[] tableFactors = null;
				if (!Check_UserAccessLevel((int)AccessLevel.FourSeparatedHall_TablesAndTakeawayAndDelivery, false))
				{
					try
					{
						// Without the view-status access tableFactors stays null, so every table
						// keeps status 0 from Set_Table_Status.
						if (Check_UserAccessLevel((int)AccessLevel.Allow_ViewStatus_openedTables, false))
							tableFactors = MyService.WebServiceInstance.Get_Table_Factors();
					}
					catch (Exception ex)
					{
						// The grid is cleared, so an open table is not shown as free.
						Toast.MakeText(this, Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
						// On a server error the grid is bound to the still-empty list before
						// returning, so no open table is shown as free.
						dgvList.Adapter = new TableGridviewAdapter(this, lstHallTables);
						return;
					}
				}

				// Counts invoices per table id; for example, invoices on tables "5", "5" and "7"
				// give 5→2 and 7→1. A null tableFactors gives an empty map.
				var invoiceCountByTable = (tableFactors ?? Array.Empty<TableFactors>()).GroupBy(f => f.TableId).ToDictionary(g => g.Key, g => g.Count());
				string ErrorInfo = "";
				if (!Check_UserAccessLevel((int)AccessLevel.FourSeparatedHall_TablesAndTakeawayAndDelivery, false))
				{
					TablesdtList = DBExecuteCommand.DbInstance.Get_HallTableList(Hall.Id.ToString(), ref ErrorInfo);
				}
				else
				{
					TablesdtList = new DataTable();
					TablesdtList.Columns.Add("Id", typeof(Int64));
					TablesdtList.Columns.Add("Number", typeof(Int64));
					TablesdtList.Columns.Add("TableName", typeof(String));
					TablesdtList.Columns.Add("HallId", typeof(Int64));
					TablesdtList.Columns.Add("HallName", typeof(String));

					// Adds one pseudo row per granted access. If none is granted, all three rows
					// are added below so the grid is never empty.
					if (Check_UserAccessLevel((int)AccessLevel.TakeAway, false))
						Add_TakeAwaye();

					if (Check_UserAccessLevel((int)AccessLevel.Halls, false))
						Add_Halls();

					if (Check_UserAccessLevel((int)AccessLevel.Delivery, false))
						Add_Delivery();

					if (TablesdtList.Rows.Count == 0)
					{
						Add_TakeAwaye();
						Add_Halls();
						Add_Delivery();
					}
				}
				#region add dealert
				// These columns are added after loading, so they start empty for every row. Their
				// ToString gives an empty string until Set_Table_Status fills them from a matching
				// invoice.
				if (TablesdtList != null)
				{
					TablesdtList.Columns.Add("Hour_Minute", typeof(String));
					TablesdtList.Columns.Add("Date", typeof(DateTime));
					TablesdtList.Columns.Add("TableInvoiceCount", typeof(int));
				}
				#endregion

				if (TablesdtList == null)
				{
					Toast.MakeText(this, "خواندن لیست میزهای سالن با خطا مواجه شد.\r\n" + ErrorInfo, ToastLength.Short).Show();
				}
				else
				{
					foreach (DataRow item in TablesdtList.Rows)
					{
						var Item = new TableItems();
						Item.Id = Convert.ToInt64(item["Id"].ToString());
						Item.HallId = Hall.Id;
						Item.Name = item["TableName"].ToString();
						Item.Number = item["Number"].ToString();
						Item.Hour_Minute = item["Hour_Minute"].ToString();
						Item.Date = item["Date"].ToString();

						var TableInvoiceCount = 0;
						// Looks up by the row's Id text, the same key type the invoice TableId
						// uses. Tables with no invoice get 0.
						if (invoiceCountByTable != null && invoiceCountByTable.TryGetValue(item["Id"].ToString(), out var tempValue))
							TableInvoiceCount = tempValue;
						Item.TableInvoiceCount = TableInvoiceCount;
						// Also written back into TablesdtList so the row and the item agree.
						item["TableInvoiceCount"] = TableInvoiceCount;

						Set_Table_Status(tableFactors, Item);

						#region add item to grdview
						// Filter mapping: 0 keeps all tables, 1 keeps empty ones, 2 keeps
						// ThereIsFactor or IsBusy, 3 keeps only ThereIsFactor and 4 keeps only
						// IsBusy.
						if (Table_Type == 0)
						{
							lstHallTables.Add(Item);
						}
						else if (Table_Type == 1)
						{
							if (Item.Status == (int)TableStatus.Empty)
								lstHallTables.Add(Item);
						}
						else if (Table_Type == 2)
						{
							if (Item.Status == (int)TableStatus.ThereIsFactor || Item.Status == (int)TableStatus.IsBusy)
								lstHallTables.Add(Item);
						}
						else if (Table_Type == 3)
						{
							if (Item.Status == (int)TableStatus.ThereIsFactor)
								lstHallTables.Add(Item);
						}
						else if (Table_Type == 4)
						{
							if (Item.Status == (int)TableStatus.IsBusy)
								lstHallTables.Add(Item);
						}
						#endregion
					}
				}

				// Rebuilt on every call so the grid always shows the current lstHallTables.
				dgvList.Adapter = new TableGridviewAdapter(this, lstHallTables);
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, "Error in Fill_HallTables.\r\n" + ex.Message, ToastLength.Long).Show();
			}
		}

		/// <summary>
		/// The pseudo rows use Ids 0, 1 and 3, which gridview_ItemClick copies into
		/// Params.FactorType in four-separated mode. Their Number values are 1, 2 and 3.
		/// </summary>
		private void Add_TakeAwaye()
		{
			DataRow ITem = TablesdtList.NewRow();
			ITem["Id"] = 0;
			ITem["Number"] = 1;
			ITem["TableName"] = Params.FactorType_Takeaway;
			ITem["HallId"] = 0;
			ITem["HallName"] = "نوع فاکتور";
			TablesdtList.Rows.Add(ITem);
		}
		private void Add_Halls()
		{
			DataRow ITem = TablesdtList.NewRow();
			ITem["Id"] = 1;
			ITem["Number"] = 2;
			ITem["TableName"] = Params.FactorType_Hall;
			ITem["HallId"] = 0;
			ITem["HallName"] = "نوع فاکتور";
			TablesdtList.Rows.Add(ITem);
		}
		private void Add_Delivery()
		{
			DataRow ITem = TablesdtList.NewRow();
			ITem["Id"] = 3;
			ITem["Number"] = 3;
			ITem["TableName"] = Params.FactorType_Delivery;
			ITem["HallId"] = 0;
			ITem["HallName"] = "نوع فاکتور";
			TablesdtList.Rows.Add(ITem);
		}

		/// <summary>
		/// Clears the invoice fields, then copies them from the first invoice whose TableId equals
		/// the table Id. With no match the table keeps status 0. An error stops the copy and may
		/// leave the fields part-filled.
		/// </summary>
		private void Set_Table_Status(TableFactors[] lstFactors, TableItems TableItem)
		{
			try
			{
				TableItem.CustomerName = "";
				TableItem.FactorId = TableItem.FactorNumber = "0";
				TableItem.Time = TableItem.Status = 0;

				if (lstFactors != null && lstFactors.Length > 0)
				{
					foreach (var f in lstFactors)
					{
						if (f.TableId == TableItem.Id.ToString())
						{
							TableItem.CustomerName = f.CustomerName;
							TableItem.FactorId = f.FactorId;
							TableItem.FactorNumber = f.FactorNumber;
							TableItem.Status = Convert.ToInt32(f.FactorStatus);
							TableItem.Hour_Minute = f.Hour_Minute;
							// Date receives only the time of day of the invoice, formatted as
							// hours and minutes.
							TableItem.Date = f.Date.ToString("HH:mm");
							break;
						}
					}
				}
			}
			catch { }
		}

		#region ساخت منوی تایدی بار تنظیمات
		/// <summary>
		/// The menuOrderCount item toggles the hall drawer; other items fall through to the base
		/// handler.
		/// </summary>
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.menuOrderCount:
					if (mDrawerLayout.IsDrawerOpen(lvHalls))
						mDrawerLayout.CloseDrawer(lvHalls);
					else
						mDrawerLayout.OpenDrawer(lvHalls);
					return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.tableMenu, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			// Records whether the left drawer is open; nothing in this class reads the value back.
			if (mDrawerLayout.IsDrawerOpen((int)Android.Views.GravityFlags.Left))
				outState.PutString("DrawerState", "Opened");
			else
				outState.PutString("DrawerState", "Closed");
			base.OnSaveInstanceState(outState);
		}

		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			mDrawerToggle.SyncState();
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			mDrawerToggle.OnConfigurationChanged(newConfig);
		}
		#endregion

		/// <summary>
		/// Runs on every return to the screen. It reloads the grid for the saved hall, clears the
		/// packaging, tax and remaining-grant amounts, and records this screen as the start point.
		/// </summary>
		protected override void OnStart()
		{
			SetTableLocation();

			Params.CostPackagingAmount = 0;
			AmountParams.Tax_Amount = 0;
			Params.RemainGrant = 0;
			Params.StartActivityAs = (int)Classes.Params.StartAs.TableActivity;

			base.OnStart();
			// Binds to the service of the configured Android POS app; other POS types bind nothing
			// here.
			switch (Params.UsedAndroidPos_Type)
			{
				case (int)Classes.Params.AndroidPosAppType.Pasargad:
					Service = new Pasargad.PasargadPrinter();
					string packageName = "com.fanap.androidpos.thirdparty.BitmapPrintService";
					BindService(new Intent().SetComponent(new ComponentName("com.fanap.androidpos", packageName)), Service, Bind.AutoCreate);
					break;
				case (int)Classes.Params.AndroidPosAppType.SamanKish:
					Intent intentk = new Intent();
					intentk.SetClassName("ir.sep.android.smartpos", "ir.sep.android.Service.Proxy");
					BindService(intentk, new SamanKish.SamanKish(), Bind.AutoCreate);
					break;
				case (int)Classes.Params.AndroidPosAppType.AsanPardakhtPos:
					var asanpardakhtpos = new AsanPardakht.PosServiceProvider(Application.Context);
					var asanpardakhtcallback = new AsanPardakht.MyServiceCallback();
					asanpardakhtcallback.OnReady(Params.AsanPardakhtPos);
					asanpardakhtpos.Connect(asanpardakhtcallback);
					break;
			}
		}

		/// <summary>
		/// آخرین میزی که کاربر لیست قبلی باز کرده ر به صفحه میز ها بر می گرداند
		/// </summary>
		private void SetTableLocation()
		{
			// Skips the reload when no hall was ever chosen from the drawer or the saved index is
			// out of range. The grid then reloads Params.SelectedHall, not the hall at that index.
			if (Params.LastHallIndex == -1 || Params.LastHallIndex >= lstHalls.Count)
				return;

			HallItems Item = lstHalls[Params.LastHallIndex];
			if (Item != null)
			{
				mDrawerLayout.CloseDrawer(lvHalls);
				Fill_HallTables(Params.SelectedHall);
			}
		}

		/// <summary>
		/// Reloads the grid through the refresh button's click handler, which refills
		/// Params.SelectedHall.
		/// </summary>
		public void Refresh()
		{
			btnRefreshtable.PerformClick();
		}
	}

	#region کلاس مربوط به منوی بازشو برنامه
	/// <summary>
	/// Each override only calls the base, and the stored host and resource ids are not read again
	/// in this class, so it behaves like the base drawer toggle.
	/// </summary>
	public class MyActionBarDrawerToggle : ActionBarDrawerToggle
	{
		private Activity mHostActivity;
		private int mOpenedResource;
		private int mClosedResource;

		public MyActionBarDrawerToggle(Activity host, DrawerLayout drawerLayout, int openedResource, int closedResource)
			: base(host, drawerLayout, openedResource, closedResource)
		{
			mHostActivity = host;
			mOpenedResource = openedResource;
			mClosedResource = closedResource;
		}

		public override void OnDrawerOpened(Android.Views.View drawerView)
		{
			base.OnDrawerOpened(drawerView);
		}

		public override void OnDrawerClosed(Android.Views.View drawerView)
		{
			base.OnDrawerClosed(drawerView);
		}

		public override void OnDrawerSlide(Android.Views.View drawerView, float slideOffset)
		{
			base.OnDrawerSlide(drawerView, slideOffset);
		}
	}
	#endregion
}
