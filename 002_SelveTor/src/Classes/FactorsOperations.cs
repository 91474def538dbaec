/*
 * Loads, prints and manages invoices and hall tables for a point-of-sale Android client, with the
 * static Params and AmountParams as state shared between screens. Opening an invoice runs
 * UpdateFactor, which may first ask the server for permission. Fill_Factor_Info then copies the
 * server header into Params and AmountParams, rebuilds Params.lstFactorItems, and recomputes tax,
 * packaging and sell discount before ProductActivity starts. Fill_HallTables builds the table
 * grid, either from the local hall table list or, in no-table mode, from one pseudo-row per
 * invoice type, and marks each row with the server's open invoices. RePrintFactor and RegistryPos
 * switch on Params.UsedAndroidPos_Type: RegistryPos sets up the matching printer service or
 * receiver beforehand, and RePrintFactor sends an invoice image to that printer. The static fields
 * FacId and Activity carry state from one call into the dialog click handlers, so a handler acts
 * on the values set by the most recent caller.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using SelveTor.AsanPardakht;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using TableItems = SelveTor.Classes.DataItems.TableItems;
using SelveTor.Database;
using SelveTor.DetailsInvoiceItems;
using SelveTor.FactorInfo;
using SelveTor.FactorList;
using SelveTor.Pasargad;
using SelveTor.SamanKish;
using SelveTor.WebService;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using Com.Pos.Sdk.Printer;
using Java.Util;
using Mellat.Pos.Poslib.Printer;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SelveTor.Classes
{
    /// <summary>
    /// All members are static, so the three private fields below are shared by every caller and
    /// every screen. Two operations that overlap, such as a dialog still open from one screen while
    /// another screen calls UpdateFactor, replace each other's FacId and Activity.
    /// </summary>
    public static class FactorsOperations
    {
        /// <summary>
        /// Invoice id of the current operation, which the dialog handlers read later. UpdateFactor
        /// and PayAmount set it, and No_OperationFactorDialogClick resets it to "0". PayAmount
        /// stores a dash-joined list of ids here rather than a single id.
        /// </summary>
        private static string FacId;
        /// <summary>
        /// Activity of the last UpdateFactor or PayAmount call. Fill_Factor_Info uses it for its
        /// toasts and dialogs, so it has to be set before that method runs.
        /// </summary>
        private static Activity Activity;
        /// <summary>
        /// Passed to Get_FactorInfo. It stays 0 until UpdateFactor runs without the permission
        /// check, which sets it to 2. Nothing here sets it back, so every later call in the process
        /// reuses 2.
        /// </summary>
        private static int OpenUserMessage;

        /// <summary>
        /// Opens an invoice for editing. With CheckAllowOpen true, the server is asked first, and
        /// an empty reply means the invoice may be opened. Any other reply is shown in a question
        /// dialog, and the method returns at once, leaving the rest to the dialog's handlers. An
        /// exception from the service or from loading ends in one long toast.
        /// </summary>
        public static void UpdateFactor(bool CheckAllowOpen, string Input_FactorId, Activity activity)
        {
            try
            {
                // Stored before the permission call so the dialog's first button can repeat this
                // call with the same id and activity after the method has returned.
                FacId = Input_FactorId;
                Activity = activity;
                if (CheckAllowOpen)
                {
                    // Only the invoice id and user vary here; the last argument is 0, while
                    // LeaveTable and the table-change methods pass a Changes_Types value in that
                    // slot.
                    string strMessage = MyService.WebServiceInstance.Allow_OpenFactor_ForUser(0, FacId, Params.UserId, 0);
                    if (!string.IsNullOrEmpty(strMessage))
                    {
                        Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
                        // The first button reruns UpdateFactor with CheckAllowOpen false, which
                        // skips the check. The second button only resets FacId to "0".
                        Buttons.Add("بله", Yes_UpdateFactorDialogClick);
                        Buttons.Add("خیر", No_OperationFactorDialogClick);
                        PublicFuncs.Builder(activity, null, strMessage, PublicFuncs.BuilderDialogType.question, Buttons, true);
                        return;
                    }
                }
                else
                    OpenUserMessage = 2;
                // ProductActivity starts only when both the header and the item list loaded. On
                // false, the loader has already shown the user the reason.
                bool IsFillFactorInfo = Fill_Factor_Info(FacId, Params.UserId, OpenUserMessage);
                if (IsFillFactorInfo)
                {
                    Intent intent = new Intent(activity.ApplicationContext, typeof(ProductActivity));
                    activity.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(activity.ApplicationContext, $"Error in select factor.\r\n{ ex.Message }", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Copies one invoice from the server into Params and AmountParams and returns true on
        /// success. Unless GetHeaderFactorInfo is true, it then refuses settled invoices, rebuilds
        /// Params.lstFactorItems and recomputes the derived amounts. The header is read only from
        /// the first array element. An empty array throws at FactorInfo[0], and that exception
        /// leaves this method to the caller's catch.
        /// </summary>
        private static bool Fill_Factor_Info(string FactorId, string UserId, int OpenUserMessage, bool GetHeaderFactorInfo = false)
        {
            FactorInfo_Items[] FactorInfo = null;
            try
            {
                // Service exceptions are swallowed, so a failure and a null reply both reach the
                // same toast and false result below.
                FactorInfo = MyService.WebServiceInstance.Get_FactorInfo(FactorId, UserId, OpenUserMessage);
            }
            catch { }
            if (FactorInfo == null)
            {
                // The toasts here use the static Activity. ChangeTable does not set it, so for
                // that caller the messages go to the activity of the last UpdateFactor or
                // PayAmount call.
                Toast.MakeText(Activity, "دریافت اطلاعات فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                return false;
            }
            // Each header field overwrites the shared Params value, so the previously loaded
            // invoice is replaced field by field from element 0.
            Params.ReLoadPersonInfo = false;
            Params.FactorId = FactorInfo[0].FactorId;
            Params.FactorNumber = FactorInfo[0].FactorNumber;
            Params.FactorComment = FactorInfo[0].FactorComment;
            Params.CustomerId = FactorInfo[0].CustomerId;
            Params.CustomerNumber = FactorInfo[0].CustomerNumber;
            Params.CustomerName = FactorInfo[0].CustomerName;
            Params.CustomerPhone = FactorInfo[0].CustomerPhone;
            Params.CustomerAddress = FactorInfo[0].CustomerAddress;
            Params.CustomerDiscountPrecent = FactorInfo[0].CustomerDiscountPrecent;
            Params.CustomerDiscountAmount = FactorInfo[0].CustomerDiscountAmount;
            Params.NumberPepole = FactorInfo[0].NumberPepole;
            Params.t_soldTo3 = FactorInfo[0].t_soldTo3;
            Params.t_orderNotes = FactorInfo[0].t_orderNotes;
            Params.t_paymentMethod = FactorInfo[0].t_paymentMethod;
            Params.t_driver = FactorInfo[0].t_driver;
            Params.SalesmanId = FactorInfo[0].SalesmanId;
            Params.SalesmanPrecent = FactorInfo[0].SalesmanPrecent;
            Params.SalesmanAmount = FactorInfo[0].SalesmanAmount;
            Params.FactorType = FactorInfo[0].FactorType;
            Params.CustomerSalesmanAmount = FactorInfo[0].CustomerSalesmanAmount;
            Params.CustomerSalesmanPrecent = FactorInfo[0].CustomerSalesmanPrecent;
            Params.FactorSalesmanAmount = FactorInfo[0].FactorSalesmanAmount;
            Params.TotalSalesmanAmount = FactorInfo[0].TotalSalesmanAmount;
            Params.FactorTotalDiscountAmount = FactorInfo[0].t_discount;
            Params.KnowWayId = FactorInfo[0].KnowWayId;
            Params.KnowWayText = FactorInfo[0].KnowWayText;
            // A negative remaining grant is stored as 0, so -500 becomes 0 while 1200 stays 1200.
            Params.RemainGrant = FactorInfo[0].RemainGrant < 0 ? 0 : FactorInfo[0].RemainGrant;

            //for calculate on amounts
            AmountParams.Tax_Amount = Convert.ToInt64(FactorInfo[0].Tax_Amount);
            // TaxAmount and the two sell-discount fields start at zero. SellDiscountAmount gets
            // its real value only after the items are loaded further down.
            AmountParams.TaxAmount = 0;
            // The percent fields arrive as strings and go through float.Parse with the current
            // culture. A null or unparsable value throws and leaves this method.
            AmountParams.ServicePrecent = float.Parse(FactorInfo[0].ServicePrecent);
            AmountParams.ServiceAmount = Convert.ToInt64(FactorInfo[0].ServiceAmount);
            AmountParams.DeliveryPrecent = 0;
            AmountParams.DeliveryAmount = Convert.ToInt64(FactorInfo[0].DriverAmount);
            AmountParams.DiscountPrecent = float.Parse(FactorInfo[0].DiscountPrecent);
            AmountParams.DiscountAmount = Convert.ToInt64(FactorInfo[0].DiscountAmount);
            AmountParams.CustomerDiscountPrecent = float.Parse(FactorInfo[0].CustomerDiscountPrecent);
            AmountParams.CustomerDiscountAmount = Convert.ToInt64(FactorInfo[0].CustomerDiscountAmount);
            AmountParams.SellDiscountPrecent = 0;
            AmountParams.SellDiscountAmount = 0;
            AmountParams.FactorPayAmount = Convert.ToInt64(FactorInfo[0].PayAmounts);
            AmountParams.TaxPrecent = (float)FactorInfo[0].TaxPrecent;
            AmountParams.DiscountPrecentForItems = Convert.ToDecimal(FactorInfo[0].DiscountPrecentForItems);
            AmountParams.RoundDiscountAmount = Convert.ToDecimal(FactorInfo[0].RoundDiscountAmount);
            // The header-only mode used by ChangeTable stops here, before the paid check and the
            // item reload. Params.lstFactorItems and the server Tax_Amount set above stay as they
            // are.
            if (GetHeaderFactorInfo)
                return true;

            //Check FactorPayStatus
            if (Convert.ToDecimal(FactorInfo[0].PayAmounts) >= Convert.ToDecimal(FactorInfo[0].FinalAmount))
            {
                // An invoice whose paid amount reaches or exceeds its final amount, for example
                // 50000 paid of 50000, cannot be edited. After the warning, the selected hall's
                // tables are reloaded without a grid and the result is discarded, so no view is
                // rebound here. Returning false keeps ProductActivity from opening.
                PublicFuncs.Builder(Activity, null, "فاکتور میز انتخاب شده، تسویه شده است امکان اصلاح فاکتور مورد نظر وجود ندارد.", PublicFuncs.BuilderDialogType.Warning, null, true);
                Fill_HallTables(Params.SelectedHall);
                Toast.MakeText(Activity, "به روز رسانی میزها انجام شد.", ToastLength.Long).Show();
                return false;
            }

            FactorItem_Items[] factorItems = null;
            try
            {
                // Items are fetched only after the paid check. As with the header, exceptions are
                // swallowed and treated like a null reply.
                factorItems = MyService.WebServiceInstance.Get_FactorItems(FactorId);
            }
            catch { }
            if (factorItems == null)
            {
                Toast.MakeText(Activity, "دریافت آیتم های فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                return false;
            }
            //Get factor items
            PublicFuncs.Create_ParamsInstance();
            // The shared item list is emptied before it is refilled. If a later item fails to
            // convert, the method returns false with only the items before it in the list.
            Params.lstFactorItems.Clear();
            foreach (var x in factorItems)
            {
                try
                {
                    // Numeric fields come in as strings and go through SafeParser. OldCount keeps
                    // the loaded count alongside Count, and RemainCount starts at 0.
                    FactorProductItems item = new FactorProductItems
                    {
                        Id = SafeParser.ParseLongSafe(x.Id),
                        GroupId = SafeParser.ParseLongSafe(x.GroupId),
                        GroupName = x.GroupName,
                        ProductId = SafeParser.ParseLongSafe(x.ProductId),
                        ProductName = x.ProductName,
                        Count = SafeParser.ParseFloatSafe(x.Count),
                        Price = SafeParser.ParseLongSafe(x.OnePrice),
                        RemainCount = 0,
                        DiscountPrecent = SafeParser.ParseFloatSafe(x.DiscountPrecent),
                        StorageId = x.StorageId,
                        ItemComment = x.ItemComment,
                        OldCount = SafeParser.ParseFloatSafe(x.Count),
                        TaxPrecent = SafeParser.ParseFloatSafe(x.Tax),
                        PackagingCostAmount = SafeParser.ParseLongSafe(x.PackagingCostAmount),
                        PackagingCostPrecent = SafeParser.ParseFloatSafe(x.PackagingCostPrecent),
                        UnitType = x.UnitType
                    };
                    // The line total is Count times unit price. For example, Count 2.5 and Price
                    // 12000 give 30000. The product is computed in decimal and the fraction cut off.
                    item.TotalPrice = (long)((decimal)item.Count * item.Price);
                    Params.lstFactorItems.Add(item);
                }
                catch (Exception ex)
                {
                    // One bad item aborts the whole load with false, so ProductActivity never
                    // opens on a partial list.
                    Toast.MakeText(Activity, $"نمایش آیتم‌های فاکتور با خطا مواجه شد.\r\n{ex.Message}", ToastLength.Long).Show();
                    return false;
                }
            }

            // Both totals come from PublicFuncs over the items just loaded, so they have to be
            // read after the list is rebuilt.
            long Total_Factor_Price = PublicFuncs.Get_Factor_Total_Amount();
            // The percent part is cut to whole units by the long cast, so 100000 at 2.5 percent
            // gives 2500 and 999 at 10 percent gives 99.
            long AmountParams_Discount = AmountParams.DiscountAmount + AmountParams.CustomerDiscountAmount + (long)(Total_Factor_Price * (AmountParams.DiscountPrecent + AmountParams.CustomerDiscountPrecent) / 100d);
            long Total_Factor_Discount = PublicFuncs.Get_Factor_Total_Discount();
            // The sell discount is the part of the server's total discount that item discounts and
            // header discounts do not explain. Example: a total of 100000, header amounts 2000 and
            // 1000, and percents 5 and 5 give 2000 + 1000 + 10000 = 13000. With item discounts of
            // 4000 and a server total of 20000, SellDiscountAmount is 20000 - 17000 = 3000.
            AmountParams.SellDiscountAmount = Convert.ToInt64(Params.FactorTotalDiscountAmount) - (Total_Factor_Discount + AmountParams_Discount);

            // The server tax read earlier is replaced by a local total over the loaded items,
            // rounded to whole units with halves away from zero, so 1620.5 becomes 1621. Packaging
            // cost is rounded the same way into Params.CostPackagingAmount.
            AmountParams.Tax_Amount = Math.Round(CalculateProductTax(Params.lstFactorItems), 0, MidpointRounding.AwayFromZero);
            Params.CostPackagingAmount = Math.Round(CalculatePackaging(Params.lstFactorItems), 0, MidpointRounding.AwayFromZero);
            return true;
        }

        /// <summary>
        /// Sums item tax over a list and counts each ProductId once. The first line of a product
        /// with a nonzero TaxPrecent is taxed, and later lines of the same product are skipped. A
        /// line with zero tax does not mark its product, so a later taxed line of that product
        /// still counts. A null or empty list and any exception both show a toast and give 0.
        /// </summary>
        public static decimal CalculateProductTax(List<FactorProductItems> items)
        {
            decimal taxAmount = 0;
            try
            {
                if (items == null || items.Count == 0)
                {
                    Toast.MakeText(Android.App.Application.Context, "خواندن اطلاعات مالیات کالا با خطا مواجه شد.", ToastLength.Short).Show();
                    return taxAmount;
                }
                var Proid_list = new List<string>();
                for (int i = 0; i < items.Count; i++)
                {
                    decimal Discount = 0;
                    decimal discountAmount = 0;
                    decimal price = 0;

                    // Example: Price 10000, Count 2, DiscountPrecent 10 and TaxPrecent 9 give a
                    // price of 20000, a discount of 2000, and a tax of (20000 - 2000) * 9 / 100 =
                    // 1620.
                    if (!Proid_list.Contains(items[i].ProductId.ToString()) && items[i].TaxPrecent != 0)
                    {
                        // Count and the percents are converted through their string form and
                        // decimal.Parse, both using the current culture. A value that cannot be
                        // read back throws, and the whole sum becomes 0 in the catch.
                        string a = items[i].Count.ToString();
                        price = Convert.ToInt64(items[i].Price) * decimal.Parse(a);

                        if (items[i].DiscountPrecent != 0)
                            Discount = (decimal)items[i].DiscountPrecent;


                        if (Discount != 0)
                            discountAmount = (price * decimal.Parse(Discount.ToString()) / 100);

                        decimal taxPrecent = decimal.Parse(items[i].TaxPrecent.ToString());
                        decimal taxPriceAmount = (price - discountAmount) * taxPrecent / 100;

                        taxAmount += taxPriceAmount;
                        Proid_list.Add(items[i].ProductId.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Android.App.Application.Context, "محاسبه مالیات کالا با خطا مواجه شد\r\n" + ex.Message, ToastLength.Short).Show();
                taxAmount = 0;
            }
            return taxAmount;
        }

        /// <summary>
        /// Sums packaging cost over every line, with no grouping by product. Each line adds (fixed
        /// amount + Price * percent / 100) * Count. For example, an amount of 500, 2 percent, Price
        /// 10000 and Count 3 give (500 + 200) * 3 = 2100. A null or empty list and any exception
        /// give 0 after a toast.
        /// </summary>
        public static decimal CalculatePackaging(List<FactorProductItems> items)
        {
            decimal totalAmount = 0;
            try
            {
                if (items == null || items.Count == 0)
                {
                    Toast.MakeText(Android.App.Application.Context, "خواندن اطلاعات هزینه بسته بندی کالا با خطا مواجه شد.", ToastLength.Short).Show();
                    return totalAmount;
                }
                for (int i = 0; i < items.Count; i++)
                {
                    decimal Precent = 0;
                    decimal Amount = 0;
                    // These starting values are overwritten just below from the item, so only the
                    // checks on Amount and Precent decide what is added for a line.
                    decimal OpPrice = 1;
                    decimal CostAmount = 0;
                    decimal TotalCost = 0;
                    decimal Count = 1;

                    Precent = (decimal)items[i].PackagingCostPrecent;
                    Amount = (decimal)items[i].PackagingCostAmount;
                    Count = (decimal)items[i].Count;
                    OpPrice = (decimal)Convert.ToInt64(items[i].Price);

                    if (Amount != 0)
                        CostAmount = (decimal)items[i].PackagingCostAmount;

                    if (Precent != 0)
                        TotalCost = (OpPrice * Precent / 100);

                    decimal Finalamount = (CostAmount + TotalCost) * Count;
                    totalAmount += Finalamount;
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Android.App.Application.Context, "خواندن اطلاعات هزینه بسته بندی کالا با خطا مواجه شد\r\n" + ex.Message, ToastLength.Short).Show();
                totalAmount = 0;
            }
            return totalAmount;
        }

        /// <summary>
        /// First button of UpdateFactor's permission dialog. It reruns UpdateFactor with the stored
        /// FacId and Activity and with CheckAllowOpen false, so the server is not asked again and
        /// OpenUserMessage becomes 2.
        /// </summary>
        private static void Yes_UpdateFactorDialogClick(object sender, EventArgs e)
        {
            UpdateFactor(false, FacId, Activity);
        }
        /// <summary>
        /// Attached to the dismissing buttons in the dialogs of UpdateFactor, LeaveTable,
        /// ChangeTable and AssignFactorsToTabel. It only clears FacId to "0".
        /// </summary>
        private static void No_OperationFactorDialogClick(object sender, EventArgs e)
        {
            FacId = "0";
        }

        /// <summary>
        /// True when the intent is not null and at least one installed activity can handle it, as
        /// checked through the package manager with no query flags.
        /// </summary>
        public static bool IsAvailable(Intent intent)
        {
            return intent != null &&
                Application.Context.PackageManager.QueryIntentActivities(intent, 0).Count != 0;
        }

        /// <summary>
        /// Opens the payment screen for one or more invoices. The ids are joined with dashes, so
        /// ["12","15"] becomes "12-15". The joined text is stored in FacId and passed to
        /// Fill_Factor_InfoForPayment, and FactorPaymentActivity starts only when that returns
        /// true.
        /// </summary>
        public static void PayAmount(List<string> Input_FactorId, Activity activity)
        {
            try
            {
                FacId = string.Join("-", Input_FactorId);
                Activity = activity;
                bool IsFillFactorInfo = PublicFuncs.Fill_Factor_InfoForPayment(FacId);
                if (IsFillFactorInfo)
                {
                    Intent intent = new Intent(Activity.ApplicationContext, typeof(FactorPaymentActivity));
                    Activity.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity, $"Error in select factor for PayAmount.\r\n{ ex.Message }", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Builds the table list of a hall and returns it in a FillHallTables_ResultMethode. Any
        /// optional argument may be null: a missing list is created, and a missing grid or name
        /// view is left alone. Table_Type filters by status: 0 keeps every table, 1 empty ones, 2
        /// tables with an invoice or busy, 3 only tables with an invoice, and 4 only busy ones. Any
        /// other value keeps none. Errors show a toast and return the result as far as it was
        /// filled.
        /// </summary>
        public static FillHallTables_ResultMethode Fill_HallTables(HallItems Hall, Activity activity = null, DialogFragment dialog = null, List<TableItems> LstTableItems = null, DataTable TablesdtList = null, int Table_Type = 0, GridView dgvList = null, TextView txtHallName = null)
        {
            var result = new FillHallTables_ResultMethode();
            try
            {
                // The hall is remembered before anything can fail, so later refreshes through
                // Params.SelectedHall, such as those in Fill_Factor_Info and LeaveTable, reload
                // this hall.
                Params.SelectedHall = Hall;
                if (txtHallName != null)
                    txtHallName.Text = Hall.Name;
                if (LstTableItems == null)
                    LstTableItems = new List<TableItems>();

                TableFactors[] tableFactors = null;
                // In no-table mode no table invoices are fetched. Without ManageSaleTable access
                // they are not fetched either. tableFactors then stays null, so every table reads
                // as empty. A failed fetch shows the error and leaves the tables as they were.
                if (!PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.OrderWithoutTable))
                {
                    try
                    {
                        if (PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.ManageSaleTable))
                            tableFactors = MyService.WebServiceInstance.Get_Table_Factors();
                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(activity, $"{ Params.ErrorInConnectToServer }\r\n{ ex.Message }", ToastLength.Long).Show();
                        // A failed fetch returns the fresh, empty result, so the caller's grid and
                        // list are not changed.
                        return result;
                    }
                }

                // Counts open invoices per table id. For example, factors with TableId "5", "5"
                // and "7" give {"5": 2, "7": 1}. A null array is treated as empty, so every count
                // below is then 0.
                var tableFactorCounts = (tableFactors ?? Array.Empty<TableFactors>())
                    .GroupBy(f => f.TableId)
                    .ToDictionary(g => g.Key, g => g.Count());

                string GetTablesMessage = "";
                if (!PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.OrderWithoutTable))
                {
                    // In table mode, the hall's tables come from the local database, and
                    // GetTablesMessage receives its error text for the toast further down.
                    TablesdtList = DBExecuteCommand.DbInstance.Get_HallTableList(Hall.Id.ToString(), ref GetTablesMessage);
                }
                else
                {
                    // No-table mode builds an in-memory table with the columns the loop reads. It
                    // holds one pseudo-row for each invoice type the user may open.
                    TablesdtList = new DataTable();
                    TablesdtList.Columns.Add("Id", typeof(Int64));
                    TablesdtList.Columns.Add("Number", typeof(Int64));
                    TablesdtList.Columns.Add("TableName", typeof(string));
                    TablesdtList.Columns.Add("HallId", typeof(Int64));
                    TablesdtList.Columns.Add("HallName", typeof(string));
                    if (PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.TakeAwayFactor))
                        Add_TakeAwaye(TablesdtList);

                    if (PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.InHallFactor))
                        Add_Halls(TablesdtList);

                    if (PublicFuncs.Check_UserAccessLevel((int)PublicFuncs.Changes_Types.DeliveryFactor))
                        Add_Delivery(TablesdtList);

                    // When the user may open none of the three types, all three rows are added
                    // anyway, so the grid is not empty in this mode.
                    if (TablesdtList.Rows.Count == 0)
                    {
                        Add_TakeAwaye(TablesdtList);
                        Add_Halls(TablesdtList);
                        Add_Delivery(TablesdtList);
                    }
                }

                // These three columns are added in both modes and start empty. DBNull reads back
                // as an empty string through ToString, so Hour_Minute and Date stay blank unless
                // Set_Table_Status fills them from an invoice.
                TablesdtList.Columns.Add("Hour_Minute", typeof(string));
                TablesdtList.Columns.Add("Date", typeof(DateTime));
                TablesdtList.Columns.Add("TableInvoiceCount", typeof(int));

                if (TablesdtList == null)
                {
                    Toast.MakeText(activity, $"خواندن لیست میزهای سالن با خطا مواجه شد.\r\n{ GetTablesMessage }", ToastLength.Short).Show();
                }
                else
                {
                    //Set table properties
                    foreach (DataRow dr in TablesdtList.Rows)
                    {
                        TableItems tableItems = new TableItems();
                        // Rows are matched to invoices by the string form of Id, both for the
                        // count and in Set_Table_Status, so an Id of 5 matches TableId "5".
                        tableItems.Id = Convert.ToInt64(dr["Id"].ToString());
                        tableItems.HallId = Hall.Id;
                        tableItems.Name = dr["TableName"].ToString();
                        tableItems.Number = dr["Number"].ToString();
                        tableItems.Hour_Minute = dr["Hour_Minute"].ToString();
                        tableItems.Date = dr["Date"].ToString();

                        int detailFactorCount = 0;
                        if (tableFactorCounts != null && tableFactorCounts.TryGetValue(dr["Id"].ToString(), out var count))
                            detailFactorCount = count;
                        tableItems.TableInvoiceCount = detailFactorCount;
                        // The count is written both into the item and back into the row, so the
                        // returned DataTable carries it too.
                        dr["TableInvoiceCount"] = detailFactorCount;
                        // Status has to be set before the Table_Type filter below, which reads it.
                        Set_Table_Status(tableFactors, tableItems);

                        if (Table_Type == 0)
                        {
                            LstTableItems.Add(tableItems);
                        }
                        else if (Table_Type == 1)
                        {
                            if (tableItems.Status == (int)PublicFuncs.TableStatus.Empty)
                                LstTableItems.Add(tableItems);
                        }
                        else if (Table_Type == 2)
                        {
                            if (tableItems.Status == (int)PublicFuncs.TableStatus.ThereIsFactor || tableItems.Status == (int)PublicFuncs.TableStatus.IsBusy)
                                LstTableItems.Add(tableItems);
                        }
                        else if (Table_Type == 3)
                        {
                            if (tableItems.Status == (int)PublicFuncs.TableStatus.ThereIsFactor)
                                LstTableItems.Add(tableItems);
                        }
                        else if (Table_Type == 4)
                        {
                            if (tableItems.Status == (int)PublicFuncs.TableStatus.IsBusy)
                                LstTableItems.Add(tableItems);
                        }
                    }
                }
                if (dgvList != null)
                {
                    // A new adapter is bound only when a grid view was passed; otherwise the
                    // caller works from the list in the result.
                    dgvList.Adapter = new TableGridviewAdapter(activity, LstTableItems);
                    result.dgvList = dgvList;
                }

                // ⭐⭐ پر کردن نتیجه
                if (result.TablesdtList == null)
                    result.TablesdtList = new DataTable();
                // The returned table is the one built in this call, because the caller's
                // TablesdtList argument is replaced in both modes.
                result.LstTableItems = LstTableItems;
                result.TablesdtList = TablesdtList;
                result.Table_Type = Table_Type;
            }
            catch (Exception ex)
            {
                Toast.MakeText(activity, $"Error in Fill_HallTables.\r\n{ ex.Message }", ToastLength.Long).Show();
            }

            return result;
        }

        /// <summary>
        /// Each of the three Add_ methods appends one pseudo-row for an invoice type, with HallId 0
        /// and the same group label. The Ids are 0 for takeaway, 1 for in-hall and 3 for delivery,
        /// and the Numbers are 1, 2 and 3. These Ids are what the invoice-count lookup and
        /// Set_Table_Status compare against.
        /// </summary>
        private static void Add_TakeAwaye(DataTable TablesdtList)
        {
            DataRow dr;
            dr = TablesdtList.NewRow();
            dr["Id"] = 0;
            dr["Number"] = 1;
            dr["TableName"] = Params.FactorType_Takeaway;
            dr["HallId"] = 0;
            dr["HallName"] = "نوع فاکتور";
            TablesdtList.Rows.Add(dr);
        }
        private static void Add_Halls(DataTable TablesdtList)
        {
            DataRow dr;
            dr = TablesdtList.NewRow();
            dr["Id"] = 1;
            dr["Number"] = 2;
            dr["TableName"] = Params.FactorType_Hall;
            dr["HallId"] = 0;
            dr["HallName"] = "نوع فاکتور";
            TablesdtList.Rows.Add(dr);
        }
        private static void Add_Delivery(DataTable TablesdtList)
        {
            DataRow dr;
            dr = TablesdtList.NewRow();
            dr["Id"] = 3;
            dr["Number"] = 3;
            dr["TableName"] = Params.FactorType_Delivery;
            dr["HallId"] = 0;
            dr["HallName"] = "نوع فاکتور";
            TablesdtList.Rows.Add(dr);
        }
        /// <summary>
        /// Resets the table to no customer: FactorId and FactorNumber become "0", and Time and
        /// Status become 0. It then copies fields from the first invoice whose TableId equals the
        /// table's Id. Later invoices on the same table are ignored here, although Fill_HallTables
        /// counts them. Date receives the invoice time formatted as HH:mm. Any exception is
        /// swallowed, leaving the fields set before it.
        /// </summary>
        private static void Set_Table_Status(TableFactors[] lstFactors, TableItems TableItem)
        {
            try
            {
                TableItem.CustomerName = "";
                TableItem.FactorId = TableItem.FactorNumber = "0";
                TableItem.Time = TableItem.Status = 0;
                if (lstFactors != null && lstFactors.Length > 0)
                {
                    foreach (var item in lstFactors)
                    {
                        if (item.TableId == TableItem.Id.ToString())
                        {
                            TableItem.CustomerName = item.CustomerName;
                            TableItem.FactorId = item.FactorId;
                            TableItem.FactorNumber = item.FactorNumber;
                            TableItem.Status = Convert.ToInt32(item.FactorStatus);
                            TableItem.Hour_Minute = item.Hour_Minute;
                            TableItem.Date = item.Date.ToString("HH:mm");
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prints an invoice on the device type in Params.UsedAndroidPos_Type, and an unlisted type
        /// does nothing. Most branches render the invoice to a bitmap with Print.Get_FactorImage,
        /// stop with a message when that gives null, and hand the image to the device's print
        /// service or activity. Several branches run partly outside a try, so their exceptions
        /// reach the caller. RegistryPos has to run first for the types it prepares.
        /// </summary>
        public static void RePrintFactor(string FacId, Activity activity = null, DialogFragment dialog = null, Context context = null, SDKManager sdkManager = null)
        {
            switch (Params.UsedAndroidPos_Type)
            {
                case (int)DevicePosList.BradetoPOS1:
                    Print.PrintFactor(FacId, context);
                    break;
                case (int)DevicePosList.FanAva:
                    try
                    {
                        // Params.FactorId holds the invoice only while the print call runs, and it
                        // is set back to "0" afterwards, also when the printer is not ready. A
                        // PrinterStatus other than 1 shows a not-ready toast instead of printing.
                        Params.FactorId = FacId;
                        if (sdkManager != null && sdkManager.PrinterStatus == 1)
                        {
                            sdkManager.Print(new FanAvaPrintImage(), null);
                        }
                        else
                            Toast.MakeText(activity, "چاپگر دستگاه جهت چاپ فاکتور آماده نمی باشد.", ToastLength.Long).Show();
                        Params.FactorId = "0";
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "چاپ فاکتور با خطا مواجه شد\r\n" + ex.Message + "\r\nکدخطای دریافتی: " + string.Format("( PrinterStatus ={0})", sdkManager.PrinterStatus), PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.NovinJam:
                    // Prints only when RegistryPos has created Print.mPrinterManager. Otherwise
                    // this case does nothing and shows no message.
                    if (Print.mPrinterManager != null)
                        Print.PrintFactor_ByNovinPos(FacId, activity);
                    break;
                case (int)DevicePosList.Tosan:
                    try
                    {
                        Context context1 = Application.Context;
                        PackageManager packageManager = activity.ApplicationContext.PackageManager;
                        // The print app is started through its launch intent. IsAvailable also
                        // covers a null intent, which GetLaunchIntentForPackage returns when the
                        // package is not installed.
                        var tosanPrintIntent = packageManager.GetLaunchIntentForPackage("ir.parsmobiledesign.pmdinterface");
                        if (IsAvailable(tosanPrintIntent))
                        {
                            Bitmap image = Print.Get_FactorImage(FacId);
                            if (image == null)
                            {
                                Toast.MakeText(activity.Parent, "دریافت تصویر فاکتور با خطا مواجه شد.", ToastLength.Short).Show();
                                return;
                            }
                            // The image goes in an extra as PNG bytes, with the intent flags
                            // cleared. Request code 666 lets the calling activity tell this result
                            // apart in its result handler.
                            tosanPrintIntent.PutExtra("printType", "bitmap");
                            MemoryStream memoryStream = new MemoryStream();
                            image.Compress(Bitmap.CompressFormat.Png, 20, memoryStream);
                            byte[] byteArray = memoryStream.ToArray();
                            tosanPrintIntent.PutExtra("imageToPrint", byteArray);
                            tosanPrintIntent.SetFlags((ActivityFlags)0);
                            tosanPrintIntent.PutExtra("action", "Print");
                            activity.StartActivityForResult(tosanPrintIntent, 666);
                        }
                        else
                        {
                            Toast.MakeText(activity.Parent, "چاپگر دستگاه جهت چاپ فاکتور آماده نمی باشد.", ToastLength.Long).Show();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "چاپ فاکتور با خطا مواجه شد\r\n" + ex.Message + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.Parsian:
                    // This branch fetches the image before its try, so an exception there reaches
                    // the caller. The missing-image message uses the question dialog type rather
                    // than the error type.
                    Bitmap image1 = Print.Get_FactorImage(FacId);
                    if (image1 == null)
                    {
                        PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.question, null, true);
                        return;
                    }

                    try
                    {
                        Intent bankServiceIntent = new Intent();
                        List<Bitmap> imageParts = new List<Bitmap>();

                        // The bitmap is saved to a file, and the intent carries the number of
                        // images, 1 here, rather than the image bytes. The service is started as a
                        // foreground service.
                        imageParts.Add(image1);
                        ParsianPrintClass.saveFile(image1);


                        var cm = new Android.Content.ComponentName(
                                        "com.pec.smartpos",
                                        "com.pec.smartpos.cpsdk.PecService"
                                    );

                        bankServiceIntent.SetComponent(cm);
                        bankServiceIntent.PutExtra(ParsianDeviceSettingClass.TAGS.CompanyName, "Bradeto");
                        bankServiceIntent.PutExtra("printType", "receiptBitMap");
                        bankServiceIntent.PutExtra(ParsianDeviceSettingClass.TAGS.NumOfBitMap, imageParts.Count);
                        activity.StartForegroundService(bankServiceIntent);
                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(activity, "راه اندازی سرویس چاپگر پارسیان با خطا مواجه شد.\r\nلطفا دستگاه را مجددا راه اندازی نمایید." + "\r\n" + ex.Message, ToastLength.Long).Show();
                    }
                    break;
                case (int)DevicePosList.Sadad:
                    try
                    {
                        Params.FactorId = FacId;
                        // Full-quality PNG bytes go in an extra to a service that is started by
                        // its action alone, with no package set.
                        Bitmap factorImage = Print.Get_FactorImage(Params.FactorId);
                        if (factorImage == null)
                        {
                            PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true);
                            return;
                        }
                        MemoryStream bs = new MemoryStream();
                        factorImage.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, bs);
                        byte[] receiptDataBytes = bs.ToArray();
                        Intent printIntent = new Intent("ir.sadadpsp.apos.services.PRINT");
                        printIntent.PutExtra("ir.sadadpsp.apos.services.print.DATA", receiptDataBytes);
                        activity.StartService(printIntent);
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "چاپ فاکتور با خطا مواجه شد\r\n" + ex.Message + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.Pasargad:
                    Params.FactorId = FacId;
                    Bitmap PasargadFactorImage = Print.Get_FactorImage(Params.FactorId);
                    if (PasargadFactorImage == null)
                    {
                        PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true);
                        return;
                    }
                    // When the service is not bound, the branch returns without a message after
                    // the image has already been made.
                    if (!Params.Pasargad_Bound)
                        return;
                    // What 1 asks for a print, with the bitmap as the message object. ReplyTo lets
                    // the service answer through the response messenger.
                    global::Android.OS.Message msg = new global::Android.OS.Message();
                    msg.What = 1; //Print
                    msg.Obj = PasargadFactorImage;
                    msg.ReplyTo = Params.Pasargad_ResponseMessenger;
                    try
                    {
                        Params.Pasargad_RequestMessenger.Send(msg);
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "خطا در چاپ فاکتور مشتری\n\r" + ex.Message + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.Intech:
                    Params.FactorId = FacId;
                    Bitmap factorImage2 = Print.Get_FactorImage(Params.FactorId);
                    if (factorImage2 == null)
                    {
                        PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true);
                        return;
                    }
                    try
                    {
                        // PrintByBitmap returns a status: 0 shows the success toast, 2 shows a
                        // separate toast, and any other value shows the failure toast.
                        int isPrinted = Params.proxy.PrintByBitmap(factorImage2);

                        // ارائه یک پیام یا مدیریت بر اساس علت بازگشتن کد مقدار
                        if (isPrinted == 0)
                            Toast.MakeText(global::Android.App.Application.Context, "چاپ فاکتور با موفقیت انجام شد ", ToastLength.Long).Show();
                        else if (isPrinted == 2)
                            Toast.MakeText(global::Android.App.Application.Context, "چاپگر دستگاه فاقد کاغذ می باشد  ", ToastLength.Long).Show();
                        else
                            Toast.MakeText(global::Android.App.Application.Context, "چاپ فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "خطا در چاپ فاکتور مشتری\n\r" + ex.Message + "\n\r" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.AsanPardakht:
                    try
                    {
                        Params.FactorId = FacId;
                        var factorImage3 = Print.Get_FactorImage(Params.FactorId);
                        if (factorImage3 == null)
                        {
                            PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true);
                            return;
                        }
                        // The image is stretched to exactly 981 by 2500 pixels whatever its own
                        // size, so its aspect ratio is not kept.
                        int width = 981;
                        int height = 2500;
                        Bitmap finalSizeImage = Bitmap.CreateScaledBitmap(factorImage3, width, height, true);
                        if (finalSizeImage == null)
                        {
                            PublicFuncs.Builder(activity, null, "تبدیل فاکتور به فرمت مناسب برای دستگاه با خطا مواجه شد.\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error, null, true);
                            return;
                        }
                        Java.Util.Random rand = new Java.Util.Random();
                        // The job id is a random number from 0 to 99998, and the callback object
                        // receives the print outcome.
                        int requestJob = rand.NextInt(99999);
                        MyPrintCallBack callBack = new MyPrintCallBack();
                        Params.AsanPardakhtPos.BitmapPrint("fa", finalSizeImage, requestJob, callBack);
                        // Both bitmaps are recycled right after BitmapPrint returns, so nothing
                        // can use them after this point.
                        factorImage3.Recycle();
                        finalSizeImage.Recycle();
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "خطا در چاپ فاکتور مشتری\n\r" + ex.Message + "\n\r" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
                case (int)DevicePosList.NovinP3:
                    Params.FactorId = FacId;
                    Print.PrintFactor_ByNovinP3(Params.FactorId, activity);
                    break;
                case (int)DevicePosList.Saman:
                    Params.FactorId = FacId;
                    Bitmap SamanKishFactorImage = Print.Get_FactorImage(Params.FactorId);
                    if (SamanKishFactorImage == null)
                    {
                        PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true);
                        return;
                    }
                    MemoryStream ss = new MemoryStream();
                    // H is twice the width and W twice the height, and they are passed as the new
                    // width and height, so a 384 by 1000 image becomes 768 by 2000. This branch
                    // has no try, so errors reach the caller.
                    var H = SamanKishFactorImage.Width * 2;
                    var W = SamanKishFactorImage.Height * 2;
                    Bitmap finalSizeImage1 = Bitmap.CreateScaledBitmap(SamanKishFactorImage, H, W, true);
                    finalSizeImage1.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, ss);
                    byte[] productReceipt = ss.ToArray();
                    Intent printService = new Intent("ir.sadadpsp.apos.services.PRINT");
                    // The intent is limited to one package and started as an activity, unlike the
                    // earlier branch that starts a service with the same action.
                    printService.SetPackage("ir.sadadpsp.apos");
                    printService.PutExtra("ir.sadadpsp.apos.services.print.DATA", productReceipt);
                    activity.StartActivity(printService);
                    break;
                case (int)DevicePosList.BMI:
                    Params.FactorId = FacId;
                    Bitmap BMIFactorImage = Print.Get_FactorImage(Params.FactorId);
                    if (BMIFactorImage == null)
                    {
                        PublicFuncs.Builder(activity, null, "دریافت تصویر فاکتور با خطا مواجه شد", PublicFuncs.BuilderDialogType.Error, null, true);
                        return;
                    }
                    try
                    {
                        using (var stream = new MemoryStream())
                        {
                            BMIFactorImage.Compress(Bitmap.CompressFormat.Png, 100, stream);
                            var imageBytes = stream.ToArray();
                            // The PNG bytes are sent as a Base64 string with preview turned off,
                            // under request code 671.
                            var base64String = Android.Util.Base64.EncodeToString(imageBytes, Android.Util.Base64Flags.Default);
                            // ایجاد Intent برای فراخوانی بانک ملت
                            var intent = new Intent("com.bpmellat.merchant.print");
                            intent.PutExtra("PreviewStatus", false);
                            intent.PutExtra("PrintBase64", base64String);
                            activity.StartActivityForResult(intent, 671);
                            // The calling thread then blocks for three seconds before the branch
                            // ends.
                            Task.Delay(3000).Wait();
                        }
                    }
                    catch (Exception ex)
                    {
                        PublicFuncs.Builder(activity, null, "چاپ فاکتور با خطا مواجه شد\r\n" + ex.Message + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error, null, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the detail dialog for one invoice through the fragment manager of the given
        /// dialog, and the user can dismiss it.
        /// </summary>
        public static void ShowFactorDetails(DialogFragment dialogFragment, string FactorSelectedId, string FactorNumber)
        {
            DetailsInvoiceItems.DetailsInvoiceItems dialog = DetailsInvoiceItems.DetailsInvoiceItems.NewInstance(
            new DetailsInvoiceItemsArgs(FactorSelectedId, FactorNumber));
            dialog.Cancelable = true;
            dialog.Show(dialogFragment.FragmentManager, "DetailsInvoiceItems");
        }

        /// <summary>
        /// Prepares the printer link for the device type in Params.UsedAndroidPos_Type before
        /// printing. sdkManager is passed by ref so the caller keeps the instance created here, and
        /// it is created only when null. The broadcast receiver is registered once, guarded by
        /// Params.ParsianRegister, and unlisted types do nothing. An exception is logged to the
        /// server and shown in an error dialog whose only button closes the app. Without an
        /// exception, the final call shows nothing.
        /// </summary>
        public static void RegistryPos(Context context, ref SDKManager sdkManager, Android.App.Activity activity = null, DialogFragment dialogFragment = null)
        {
            string ErrorMessage = "";
            try
            {
                switch (Params.UsedAndroidPos_Type)
                {
                    case (int)DevicePosList.FanAva:
                        if (sdkManager == null)
                        {
                            sdkManager = SDKManager.GetInstance(context);
                        }
                        break;
                    case (int)DevicePosList.NovinJam:
                        // A new printer manager is created on every call and replaces any earlier
                        // one.
                        Print.mPrinterManager = new Android.Device.PrinterManager();
                        break;
                    case (int)DevicePosList.Parsian:
                        if (!Params.ParsianRegister)
                        {
                            IntentFilter filter = new IntentFilter("com.pec.ThirdCompany");
                            ParsianSetting ParsianSetting = new ParsianSetting();
                            context.RegisterReceiver(ParsianSetting, filter);
                            Params.ParsianRegister = true;
                        }
                        break;
                    case (int)DevicePosList.Pasargad:
                        BindPasargadService(context);
                        break;
                    case (int)DevicePosList.Intech:
                        BindSamanKishService(context);
                        break;
                    case (int)DevicePosList.AsanPardakht:
                        ConnectAsanPardakhtService();
                        break;
                    case (int)DevicePosList.NovinP3:
                        Print.P3PrinterManager = new POIPrinterManager(Android.App.Application.Context);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = GenerateErrorMessage(ex);
                MyService.WebServiceInstance.AndroidErrorLog("FactorsOpertions-RegistryPos", ex.Message, ex.StackTrace);
            }

            ShowErrorDialog(activity, dialogFragment, ErrorMessage);
        }

        private static void ConnectAsanPardakhtService()
        {
            // Connect Asan Pardakht Service
            PosServiceProvider AsanPardakhtserviceProvider = new PosServiceProvider(Application.Context);
            MyServiceCallback Mycallback = new MyServiceCallback();
            // OnReady is called with Params.AsanPardakhtPos before Connect receives the same
            // callback object.
            Mycallback.OnReady(Params.AsanPardakhtPos);
            AsanPardakhtserviceProvider.Connect(Mycallback);
        }

        /// <summary>
        /// Does nothing for a null or empty message. Otherwise it shows an error dialog whose
        /// single button calls FinishAffinity, which closes this activity and the ones below it in
        /// the same task.
        /// </summary>
        private static void ShowErrorDialog(Activity activity, DialogFragment dialogFragment, string errorMessage)
        {
            if (!string.IsNullOrEmpty(errorMessage))
            {
                var Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>
                {
                    { "خروج از برنامه",(sender, e) => activity.FinishAffinity() }
                };

                PublicFuncs.Builder(activity, dialogFragment, errorMessage, PublicFuncs.BuilderDialogType.Error, Buttons);
            }
        }

        private static string GenerateErrorMessage(Exception ex)
        {
            // The shared order error text and the exception message are joined with "\n\r".
            return Params.ErrorInBradetoOrder + "\n\r" + ex.Message;
        }

        /// <summary>
        /// Binds to a print service named by an explicit component. AutoCreate starts the service
        /// if needed, and the PasargadPrinter instance receives the connection callbacks.
        /// </summary>
        private static void BindPasargadService(Context context)
        {
            PasargadPrinter printer = new PasargadPrinter();
            string bitmapPrintService = "com.fanap.androidpos.thirdparty.BitmapPrintService";

            var intent = new Intent()
                .SetComponent(new ComponentName("com.fanap.androidpos", bitmapPrintService));

            context.BindService(intent, printer, Bind.AutoCreate);
        }

        /// <summary>
        /// Binds to a service named by package and class, creating it if needed, and the SamanKish
        /// instance receives the connection callbacks.
        /// </summary>
        private static void BindSamanKishService(Context context)
        {
            Intent intent = new Intent();
            intent.SetClassName("ir.sep.android.smartpos", "ir.sep.android.Service.Proxy");
            SamanKish.SamanKish sep = new SamanKish.SamanKish();
            context.BindService(intent, sep, Bind.AutoCreate);
        }

        public static bool IsPosAndroidDevice()
        {
            // True when the device model contains "posandroid" in any letter case.
            return global::Android.OS.Build.Model.ToLowerInvariant().Contains("posandroid");
        }

        /// <summary>
        /// Leaves the table of an invoice for the current user. The server is first asked with the
        /// CloseInvoice change type; a non-empty reply is shown, and the method returns false
        /// without leaving. Otherwise Leave_Factor runs, and an empty or whitespace reply means
        /// success. Both outcomes are shown in a dialog whose button resets FacId, and on failure
        /// the selected hall's tables are reloaded. Exceptions show a toast and return false.
        /// </summary>
        public static bool LeaveTable(Activity activity, string facId)
        {
            try
            {
                Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>
                {
                    { "متوجه شدم", No_OperationFactorDialogClick }
                };
                var message = MyService.WebServiceInstance.Allow_OpenFactor_ForUser(0, facId, Params.UserId, (int)PublicFuncs.Changes_Types.CloseInvoice);
                if (!string.IsNullOrWhiteSpace(message))
                {
                    PublicFuncs.Builder(activity, null, message, PublicFuncs.BuilderDialogType.question, Buttons);
                    return false;
                }

                var leaveTableMessage = MyService.WebServiceInstance.Leave_Factor(Params.UserId, facId);
                var isSuccsess = string.IsNullOrWhiteSpace(leaveTableMessage);
                var text = isSuccsess ? "ترک میز با موفقیت انجام شد." : leaveTableMessage;
                PublicFuncs.Builder(activity, null, text, (isSuccsess ? PublicFuncs.BuilderDialogType.Succsess : PublicFuncs.BuilderDialogType.Error), Buttons, true, "ترک میز");

                if (!isSuccsess)
                {
                    Fill_HallTables(Params.SelectedHall);
                }

                return isSuccsess;
            }
            catch (Exception ex)
            {
                Toast.MakeText(activity, "ترک میز\r\n" + Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
                return false;
            }
        }

        /// <summary>
        /// Asks the server whether the item counts allow saving. StrMessage receives the server's
        /// text, or a local message when the call throws, in which case the result is false.
        /// </summary>
        public static bool CheckProductCountBeforSaveFactor_IsOk(FactorItem_Items[] items, ref string StrMessage, Factor_Items factorInfo = null)
        {
            try
            {
                return MyService.WebServiceInstance.CheckProductCountBeforSaveFactor_IsOk(items, factorInfo, ref StrMessage);
            }
            catch (Exception ex)
            {
                StrMessage = "چک کردن تعداد ایتم های فاکتور، با خطا مواجه شد" + "\r\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// True when any row of Params.DtListProductCustoms has a ProductId equal to ProductId when
        /// both are read as integers, so "0012" matches 12. An empty id or a missing or empty table
        /// gives false. A non-numeric value throws and gives false after a toast.
        /// </summary>
        public static bool Check_ProductHasPrductCustom(string ProductId)
        {
            try
            {
                if (string.IsNullOrEmpty(ProductId))
                    return false;
                if (Params.DtListProductCustoms == null || Params.DtListProductCustoms.Rows.Count == 0)
                    return false;

                foreach (DataRow dr in Params.DtListProductCustoms.Rows)
                {
                    if (Convert.ToInt32(dr["ProductId"].ToString()) == Convert.ToInt32(ProductId))
                        return true;
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Android.App.Application.Context, "بررسی مخلفات کالا با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
                return false;
            }
            return false;
        }

        /// <summary>
        /// Adds up the custom prices of the first line in Params.lstFactorItems whose ProductId
        /// matches and whose custom list is not null, then stops. Only positive counts are added:
        /// customs at 5000 with count 2 and at 3000 with count -1 give 10000. The line's own Count
        /// is not applied. A parse failure shows a dialog and gives 0.
        /// </summary>
        public static long CalculateTo_TotalPriceProCustom(string ProductId, Android.App.Activity activity)
        {
            int _proCustomCount = 0;
            long _proCustomPrice = 0;
            try
            {
                foreach (var eachProduct in Params.lstFactorItems)
                {
                    if (eachProduct.ProductsCustom == null)
                        continue;
                    if (eachProduct.ProductId.ToString() != ProductId)
                        continue;

                    for (int i = 0; i < eachProduct.ProductsCustom.Count; i++)
                    {
                        _proCustomCount = eachProduct.ProductsCustom[i].ProductCustomCount;
                        if (_proCustomCount > 0)
                            _proCustomPrice = _proCustomPrice + (long.Parse(eachProduct.ProductsCustom[i].Price) * _proCustomCount);
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(activity, null, "خطا در محاسبه قیمت مخلفات\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true);
                _proCustomPrice = 0;
            }
            return _proCustomPrice;
        }

        /// <summary>
        /// Builds a suffix from every custom of each matching line: " (-)name" for a negative
        /// count, " (+)name* n" for a positive one. A zero count gives nothing.
        /// </summary>
        public static string FillProductNameAndProDuctCustomName(string ProdoctId, Android.App.Activity activity)
        {
            // For example, customs Cheese with count 2 and Onion with count -1 on one line give "
            // (+)Cheese* 2 (-)Onion". Unlike CalculateTo_TotalPriceProCustom, the loop does not
            // stop at the first matching line.
            string _proCustomName = "";
            try
            {
                foreach (var eachProduct in Params.lstFactorItems)
                {
                    if (eachProduct.ProductsCustom == null)
                        continue;
                    if (eachProduct.ProductId.ToString() != ProdoctId)
                        continue;

                    for (int i = 0; i < eachProduct.ProductsCustom.Count; i++)
                    {
                        int ProCustomCount = eachProduct.ProductsCustom[i].ProductCustomCount;
                        if (ProCustomCount < 0)
                            _proCustomName += " (-)" + eachProduct.ProductsCustom[i].ProductItemname;
                        else if (ProCustomCount > 0)
                            _proCustomName += " (+)" + eachProduct.ProductsCustom[i].ProductItemname + string.Format("* {0}", ProCustomCount);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(activity, null, "خطا در دریافت نام کالا های انتخاب شده\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true);
                _proCustomName = "";
            }
            return _proCustomName;
        }

        /// <summary>
        /// Recomputes AmountParams.Tax_ProductCustomAmount from scratch. For each line with customs
        /// and a nonzero TaxPrecent, every custom whose ProductId equals the line's ProductId adds
        /// custom price * custom count * tax / 100 times the line Count, rounded to whole units
        /// with halves away from zero. For example, a custom at 5000 with count 2 and tax 9 gives
        /// 900 per unit, and a line Count of 3 adds 2700. Negative custom counts lower the total.
        /// On error, the total is 0 after a dialog.
        /// </summary>
        public static void CalculateTaxAmountForCustomProduct(Android.App.Activity LayoutActivity)
        {
            try
            {
                int ProItem_SelectedInDGVIndex = -1;
                AmountParams.Tax_ProductCustomAmount = 0;
                foreach (var eachProduct in Params.lstFactorItems)
                {
                    // The index advances with the foreach, so Params.lstFactorItems at this index
                    // is the current line. It is incremented before the continue checks so that it
                    // stays in step.
                    ProItem_SelectedInDGVIndex++;
                    decimal TaxPriceAmountPerOne = 0;
                    decimal taxPrecent = (decimal)Params.lstFactorItems[ProItem_SelectedInDGVIndex].TaxPrecent; // ایندکسی که انتخاب شده است
                    string ProductId = Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductId.ToString(); // ایندکسی که انتخاب شده است
                    decimal ProductCount = (decimal)Params.lstFactorItems[ProItem_SelectedInDGVIndex].Count; // ایندکسی که انتخاب شده است

                    if (Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductsCustom == null)
                        continue;

                    if (taxPrecent == 0)
                        continue; // چنانچه درصد مالیات برابر با صفر باشد، هم نیازی به ادامه دسترسی نرم افزار نیست.


                    foreach (var eachPro in Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductsCustom)
                    {
                        if (eachPro.ProductId != ProductId)
                            continue;
                        int ProductCustomCount = eachPro.ProductCustomCount;
                        long ProductCustomPrice = long.Parse(eachPro.Price);

                        TaxPriceAmountPerOne = (decimal)(ProductCustomPrice * ProductCustomCount) * taxPrecent / 100;
                        AmountParams.Tax_ProductCustomAmount += Math.Round(TaxPriceAmountPerOne * ProductCount, 0, MidpointRounding.AwayFromZero);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(LayoutActivity, null, "محاسبه مالیات مخلفات با خطا مواجه شد.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true);
                AmountParams.Tax_ProductCustomAmount = 0;
            }
        }

        /// <summary>
        /// Recomputes AmountParams.PackagingCostAmount_ProductCustom and skips lines with neither a
        /// packaging percent nor a fixed amount, and also lines without customs. For the rest, the
        /// first custom with the line's ProductId sets the percent base to the line price plus
        /// custom price times custom count. The fixed amount is added, and the sum times the line
        /// Count is cut to a whole number. For example, Price 10000, a custom of 2000 with count 1,
        /// 5 percent and an amount of 300 give 600 + 300 = 900, and Count 2 gives 1800.
        /// </summary>
        public static void CalculatePackagingCostAmount_ForCustomProduct(Android.App.Activity LayoutActivity)
        {
            try
            {
                int ProItem_SelectedInDGVIndex = -1;
                AmountParams.PackagingCostAmount_ProductCustom = 0;
                foreach (var eachProduct in Params.lstFactorItems)
                {
                    ProItem_SelectedInDGVIndex++;
                    decimal Precent = (decimal)Params.lstFactorItems[ProItem_SelectedInDGVIndex].PackagingCostPrecent;
                    decimal Amount = (decimal)Params.lstFactorItems[ProItem_SelectedInDGVIndex].PackagingCostAmount;
                    decimal Input_finalPrice = 0;
                    decimal TotalCost = 0;

                    if (Precent == 0 && Amount == 0)
                        continue;

                    string ProductId = Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductId.ToString(); // ایندکسی که انتخاب شده است
                    decimal ProductCount = (decimal)Params.lstFactorItems[ProItem_SelectedInDGVIndex].Count; // ایندکسی که انتخاب شده است
                    long ProductPrice = Params.lstFactorItems[ProItem_SelectedInDGVIndex].Price;

                    long ProductCustomPrice = 0;
                    int ProductCustomCount = 0;

                    if (Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductsCustom == null)
                        continue;

                    foreach (var eachPro in Params.lstFactorItems[ProItem_SelectedInDGVIndex].ProductsCustom)
                    {
                        if (eachPro.ProductId != ProductId)
                            continue;
                        ProductCustomCount = eachPro.ProductCustomCount;
                        ProductCustomPrice = long.Parse(eachPro.Price);

                        if (Precent != 0)
                            TotalCost = ((ProductPrice + (ProductCustomPrice * ProductCustomCount)) * Precent / 100);

                        break;
                    }

                    // With no matching custom, TotalCost stays 0, and only the fixed amount times
                    // Count is added for the line.
                    Input_finalPrice = (TotalCost + Amount);
                    AmountParams.PackagingCostAmount_ProductCustom += (long)(Input_finalPrice * ProductCount);
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(LayoutActivity, null, "محاسبه هزینه ی بسته بندی مخلفات با خطا مواجه شد.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true);
                AmountParams.PackagingCostAmount_ProductCustom = 0;
            }
        }

        /// <summary>
        /// Marked Obsolete. It checks the MerginTables permission and shows a server reply in an
        /// alert whose button resets FacId. Otherwise it loads only the invoice header, using the
        /// current OpenUserMessage, and shows the table-change dialog, setting that dialog's
        /// activity and list properties after Show is called.
        /// </summary>
        [Obsolete]
        public static void ChangeTable(Activity activity, FactorList.FactorList factorList, TableActivity tableActivity, string FacId, global::Android.App.FragmentManager fragment)
        {
            try
            {
                string strMessage = MyService.WebServiceInstance.Allow_OpenFactor_ForUser(0, FacId, Params.UserId, (int)PublicFuncs.Changes_Types.MerginTables);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    global::Android.Support.V7.App.AlertDialog.Builder builder = new global::Android.Support.V7.App.AlertDialog.Builder(activity);
                    builder.SetMessage(strMessage);
                    builder.SetNegativeButton("متوجه شدم", No_OperationFactorDialogClick).Create();
                    builder.Show();
                    return;
                }
                Params.FactorId = FacId;
                // Header-only load: the items, the paid check and the recalculations are skipped,
                // and the dialog opens whatever this call returns.
                Fill_Factor_Info(FacId, Params.UserId, OpenUserMessage, true);
                global::Android.App.FragmentTransaction ftrans = fragment.BeginTransaction();
                // Create and show the dialog.
                ChangeFactorTableModal FactorInfo = new ChangeFactorTableModal();
                FactorInfo.Show(ftrans, "dialog fragment");
                FactorInfo.ActivityInstance = activity;
                FactorInfo.TableActivityInstance = tableActivity;
                FactorInfo.FactorList = factorList;
            }
            catch (Exception ex)
            {
                Toast.MakeText(activity, $"Error in change factortable.\r\n{ ex.Message }", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Asks the user to pick a table for the invoices in Params.FactorId_SelectedToAddTable.
        /// The task completes with true on the dialog's OK and false on its Cancel. The ids are
        /// joined with a trailing dash, so 12 and 15 give "12-15-". The permission call is outside
        /// the try, so its exception faults the returned task, and a server reply is shown in an
        /// alert and gives false.
        /// </summary>
        public static async Task<bool> AssignFactorsToTabel(Activity activity, FactorList.FactorList factorList)
        {
            string FactorIds = "";
            try
            {
                for (int i = 0; i < Params.FactorId_SelectedToAddTable.Count; i++)
                {
                    FactorIds += Params.FactorId_SelectedToAddTable[i] + "-";
                }
            }
            catch (Exception ex)
            {
                // An exception while joining the ids, such as a null selection list, is logged to
                // the server and gives false.
                MyService.WebServiceInstance.AndroidErrorLog("AssignFactorsToTabel", ex.Message, ex.StackTrace);
                Toast.MakeText(Application.Context, "خطا در پردازش فاکتور های انتخاب شده.\r\n" + ex.Message, ToastLength.Long).Show();
                return false;
            }
            string strMessage = MyService.WebServiceInstance.Allow_OpenFactor_ForUser(0, FactorIds, Params.UserId, (int)PublicFuncs.Changes_Types.MerginTables);
            if (!string.IsNullOrEmpty(strMessage))
            {
                global::Android.Support.V7.App.AlertDialog.Builder builder = new global::Android.Support.V7.App.AlertDialog.Builder(activity);
                builder.SetMessage(strMessage);
                builder.SetNegativeButton("متوجه شدم", No_OperationFactorDialogClick).Create();
                builder.Show();
                return false;
            }
            // The dialog raises OkClicked or CancelClicked later, and the TaskCompletionSource
            // turns the first of them into the awaited result. TrySetResult ignores any later
            // click.
            var tcs = new TaskCompletionSource<bool>();
            var dlg = new ChangeFactorTableModal
            {
                ActivityInstance = activity,
                FactorList = factorList,
                AssignFactorToTable = true
            };
            dlg.OkClicked += (s, args) => tcs.TrySetResult(true);
            dlg.CancelClicked += (s, args) => tcs.TrySetResult(false);
            dlg.Show(activity.FragmentManager, "ChangeFactorTableModal");
            return await tcs.Task;
        }
    }
}
