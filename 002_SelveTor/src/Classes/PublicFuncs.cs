/*
 * Keeps the in-memory order in Params.lstFactorItems and the running tax and packaging totals in
 * AmountParams and Params in step as products are added, removed or re-counted, after access-flag,
 * stock and per-invoice limit checks. Login reads the user, access flags and settings from the web
 * service, then rebuilds the local Products and Tables tables; MoveSetting rebuilds the settings
 * tables that Login later reads. Other helpers normalise digits and phone numbers, format money,
 * show dialogs, look up scanned barcodes for the price screens and build JSON request text for
 * card readers. All state is static and shared, so Create_ParamsInstance and a successful Login
 * are expected before the order and access helpers are used.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware.Fingerprints;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using SelveTor.Database;
using SelveTor.Home;
using SelveTor.Loading;
using SelveTor.Classes.DataItems;
using SelveTor.Classes.Demo;
using SelveTor.PriceCheck;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace SelveTor.Classes
{
    /// <summary>
    /// Every member is static; apart from LastBarcode the class keeps no state of its own and reads
    /// and writes Params and AmountParams instead.
    /// </summary>
    public class PublicFuncs
    {
        /// <summary>
        /// Selects the icon and, when no title is given, the default title that Builder puts on a
        /// dialog.
        /// </summary>
        public enum BuilderDialogType
        {
            question,
            Error,
            Succsess,
            Warning
        }
        /// <summary>
        /// شماره خانه در UserAccessLevel؛ نوع سفارش ها همان خانه های AccessLevel هستند
        /// </summary>
        public enum UserAccessLevels
        {
            /// <summary>
            /// Each value is a zero-based character position handed to Check_UserAccessLevel, so 16
            /// reads the seventeenth character of Params.UserAccessLevel.
            /// </summary>
            ImmediateOrder = 16,
            OrderInRestaurant = 17,
            OrderInTable = 24,
            OrderInCustomerPlace = 18,
            Settlement_with_table_selection = 25
        }
        /// <summary>
        /// خانه های دسترسی (همان AccessLevel) و نوع تغییر ارسالی به Allow_OpenFactor_ForUser
        /// (صفر = ویرایش فاکتور)
        /// </summary>
        public enum Changes_Types
        {
            /// <summary>
            /// These positions share the numbering of UserAccessLevels: 16, 17 and 18 are the same
            /// positions as ImmediateOrder, OrderInRestaurant and OrderInCustomerPlace.
            /// </summary>
            OrderWithoutTable = 13,
            ManageSaleTable = 15,
            TakeAwayFactor = 16,
            InHallFactor = 17,
            DeliveryFactor = 18,
            CloseInvoice = 3,
            MerginTables = 2
        }
        public enum TableStatus
        {
            Empty = 0,
            ThereIsFactor = 1,
            IsBusy = 2
        }
        /// <summary>
        /// Three of the four names share the value 0. When one of them is used as a
        /// ControlsForFont.FontName, SetFontsAndStyle gives 0 the light face and any other value
        /// the bold face, so only BYekan picks the bold file.
        /// </summary>
        public static class FontNames { public const int YekanBakh = 0, YekanBakhFaNum = 0, Font_Yekan = 0, BYekan = 1; }
        /// <summary>
        /// Bold = 1 has the same value as Android's TypefaceStyle.Bold, which is what
        /// SetFontsAndStyle compares a control's FontStyle with.
        /// </summary>
        public static class FontStyles { public const int Normal = 0, Bold = 1; }
        public static class FontStyle { public const int Normal = 0; }
        /// <summary>
        /// Creates the shared order list only when it does not exist yet, so calling it again keeps
        /// the current lines. Add_Product_ToFactor, the total helpers and the discount resets
        /// enumerate Params.lstFactorItems without a null check, so this must run before them.
        /// </summary>
        public static void Create_ParamsInstance()
        {
            if (Params.lstFactorItems == null)
                Params.lstFactorItems = new List<SelveTor.Classes.DataItems.FactorProductItems>();
        }
        /// <summary>
        /// Returns true at once when access flag 45 is off, so stock is only checked for users who
        /// have that flag. With the flag on, the first product row is wrapped in a one-item
        /// FactorItem_Items carrying the total count the line would reach, and FactorsOperations
        /// decides for the current Params.FactorId. A refusal shows its message in a warning
        /// dialog. A null or empty product table is logged and refused, and so is any exception.
        /// </summary>
        private static bool Check_ProductCount_AfterSelectProduct(DataTable dtList, string Count, Activity activity)
        {
            try
            {
                if (Check_UserAccessLevel(45, false))
                {
                    if (dtList != null && dtList.Rows.Count > 0)
                    {
                        // Id and FactorId are fixed values here. Only the product, group and count
                        // vary, and the order being checked is passed separately through
                        // Params.FactorId.
                        WebService.FactorItem_Items Item = new WebService.FactorItem_Items()
                        {
                            Id = "100",
                            FactorId = "0",
                            ProductId = dtList.Rows[0]["ProductId"].ToString(),
                            ProductName = dtList.Rows[0]["ProductName"].ToString(),
                            Count = Count,
                            GroupName = dtList.Rows[0]["GroupName"].ToString()
                        };

                        // Filled by the check through ref with the text to show when stock is
                        // short.
                        string ErrorMessage = "";
                        if (!FactorsOperations.CheckProductCountBeforSaveFactor_IsOk(new WebService.FactorItem_Items[] { Item }, ref ErrorMessage, new WebService.Factor_Items() { Id = Params.FactorId }))
                        {
                            Dictionary<string, EventHandler<DialogClickEventArgs>> lstBtn = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
                            // A null handler just closes the dialog. As the only entry, it becomes
                            // the negative key in Builder.
                            lstBtn.Add("باشه", null);

                            Builder(activity, null, ErrorMessage, PublicFuncs.BuilderDialogType.Warning, lstBtn);
                            return false;
                        }
                    }
                    else
                    {
                        // The activity is passed so the logger can use it, but no message is shown
                        // to the user on this path.
                        ErrorLog.SaveErrorLogOnServer("خطا در خواندن اطلاعات کالا", "PublicFuncs On Methode Check_ProductCount_AfterSelectProduct", activity, null);
                        return false;
                    }
                }
                else
                    return true;
            }
            catch (System.Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer("خطا در بررسی موجودی کالا", "PublicFuncs On Methode Check_ProductCount_AfterSelectProduct", null, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enforces the per-invoice cap in the product's Invoicesaleslimit column, where -1 means
        /// no cap. The amount being added is tested alone first, then added to the quantity already
        /// on the line. A failure shows a toast on the given activity, or on the application
        /// context when none is given, and returns false. A negative Count, or a product missing
        /// from dataTable, passes.
        /// </summary>
        private static bool CheckProductLimitOnFactor(long ProductId, DataTable dataTable, float Count = 0f, Activity activity = null)
        {
            // Starts at the no-cap marker.
            float outPriceNumber = -1;

            // A negative Count skips the limit check.
            if (Count < 0)
                return true;

            // The cell is unboxed straight to long, so the ProductId column must hold 64-bit
            // integers for this comparison to work.
            var row = dataTable.Rows.Cast<DataRow>().FirstOrDefault(r => (long)r["ProductId"] == ProductId);
            if (row == null)
                return true;

            outPriceNumber = SafeParser.ParseFloatSafe(row["Invoicesaleslimit"].ToString());
            // A product whose limit reads as -1 has no cap.
            if (outPriceNumber == -1)
                return true;

            // First test: the amount added in one step may not exceed the cap. With a cap of 5,
            // adding 6 at once is refused even to an empty line.
            if (outPriceNumber != -1 && Count > outPriceNumber)
            {
                Context context = activity;
                if (activity == null)
                {
                    context = Android.App.Application.Context;
                }
                // The cap is shown as a whole number, so a cap of 5 reads "5" in the message.
                Toast.MakeText(context, string.Format("کاربر گرامی، به دلیل محدودیت تعداد کالا در هر فاکتور، امکان ثبت بیش از {0} عدد وجود ندارد.", SafeParser.ParseLongSafe(outPriceNumber.ToString())), ToastLength.Long).Show();
                return false;
            }
            // The existing line, if any. Without one, the first test was all that applied.
            var ItemInFactor = Params.lstFactorItems.FirstOrDefault(x => x.ProductId == ProductId);
            // The same cap, read back through its text form for the second comparison.
            float toPrice = SafeParser.ParseFloatSafe(outPriceNumber.ToString());
            // This second check blocks an addition that takes the line above the limit. With a
            // limit of 5 and a line already at 4, adding 3 is refused.
            if (outPriceNumber != -1 && ItemInFactor != null && ItemInFactor?.Count + Count > toPrice)
            {
                Context context = activity;
                if (activity == null)
                {
                    context = Android.App.Application.Context;
                }
                Toast.MakeText(context, string.Format("کاربر گرامی، به دلیل محدودیت تعداد کالا در هر فاکتور، امکان ثبت بیش از {0} عدد وجود ندارد.", SafeParser.ParseLongSafe(outPriceNumber.ToString())), ToastLength.Long).Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Central entry for changing the order. A positive Count adds to a product's line or
        /// creates the line, and a negative Count takes quantity away. The product row is read from
        /// the local database. Positive amounts go through the stock check and the per-invoice cap.
        /// The line is then updated, AmountParams.Tax_Amount and Params.CostPackagingAmount move by
        /// the same quantity, and the product screen recounts. Any exception is logged and gives
        /// false, and changes already made before it stay in place.
        /// </summary>
        public static bool Add_Product_ToFactor(long ProductId, float Count, byte[] Image = null, Activity activity = null)
        {
            try
            {
                // Null when the product is not on the order yet.
                DataItems.FactorProductItems p = Params.lstFactorItems.Where(x => x.ProductId == ProductId).FirstOrDefault();
                string ErrorMessage = "";
                // A null or empty table stops a new line from being created. For an existing line,
                // it makes the tax and packaging helpers return 0.
                DataTable dt = DBExecuteCommand.DbInstance.Get_ProductInfo(ProductId.ToString(), ref ErrorMessage);
                // The stock check is given the total the line would reach.
                if (Count > 0 && Check_ProductCount_AfterSelectProduct(dt, p == null ? Count.ToString() : (p.Count + Count).ToString(), activity) == false)
                    return false;
                // Only a positive Count can be refused here. Removals already pass inside the
                // check, and for a Count of zero its result is ignored.
                if (CheckProductLimitOnFactor(ProductId, dt, Count, activity) == false && Count > 0)
                {
                    return false;
                }

                // A line is created only when none exists and Count is positive. The product row
                // must also be present, otherwise nothing is added and true is still returned.
                if (p == null && Count > 0)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataItems.FactorProductItems r = new DataItems.FactorProductItems();
                        // Id is the list size plus one, so a third line gets Id 3. Existing lines
                        // are not renumbered when one is removed.
                        r.Id = Params.lstFactorItems.Count + 1;
                        r.GroupId = 0;
                        r.GroupName = dt.Rows[0]["GroupName"].ToString();
                        r.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"].ToString());
                        r.ProductName = dt.Rows[0]["ProductName"].ToString();
                        r.Count = Count;
                        r.Price = Convert.ToInt64(dt.Rows[0]["Price"].ToString());
                        // Line total = count × unit price, cut toward zero by the long cast. For
                        // example, 1.5 × 10,001 = 15,001.5, which is stored as 15,001.
                        r.TotalPrice = (long)((decimal)r.Count * r.Price);
                        // OldCount starts at 0 for a new line. It is the floor that a later
                        // removal is compared with before the access check.
                        r.RemainCount = 0;
                        r.OldCount = 0;
                        // The product's own percentage applies only when its Discount flag is "1".
                        if (dt.Rows[0]["Discount"].ToString() == "1")
                            r.DiscountPrecent = float.Parse(dt.Rows[0]["DiscountPrecent"].ToString());
                        else
                            r.DiscountPrecent = 0;

                        // A non-zero order-wide item discount replaces the product's own
                        // percentage on the new line.
                        if (AmountParams.DiscountPrecentForItems != 0)
                            r.DiscountPrecent = (float)AmountParams.DiscountPrecentForItems;

                        r.Image = Image;
                        // These columns are parsed with the device culture. They come from the
                        // Products table written by MoveProductsAndCustom.
                        r.TaxPrecent = float.Parse(dt.Rows[0]["TaxPrecent"].ToString());
                        r.PackagingCostAmount = long.Parse(dt.Rows[0]["PackagingCostAmount"].ToString());
                        r.PackagingCostPrecent = float.Parse(dt.Rows[0]["PackagingCostPrecent"].ToString());
                        r.UnitType = Convert.ToInt32(dt.Rows[0]["UnitType"].ToString());
                        // The unit tax and packaging are multiplied by Count and rounded to whole
                        // money units, with halves away from zero. A unit tax of 4.5 with Count 3
                        // gives 13.5, which adds 14.
                        AmountParams.Tax_Amount += Math.Round(CalculateProductTax(dt) * (decimal)Count, 0, MidpointRounding.AwayFromZero);
                        Params.CostPackagingAmount += Math.Round(CalculatePackaging(dt) * (decimal)Count, 0, MidpointRounding.AwayFromZero);
                        Params.lstFactorItems.Add(r);
                    }
                }
                else
                {
                    // Check For Access Level 
                    if (Count <= -1)
                    {
                        // Taking the line below its OldCount needs access flag 33, and a refusal
                        // shows a toast. Removals smaller than one unit, such as -0.5, skip this
                        // test because of the Count <= -1 guard.
                        if (p.Count + Count < p.OldCount)
                        {
                            if (!Check_UserAccessLevel(33, true))
                                return false;
                        }
                    }

                    // Quantities are floats, so a line can hold fractional amounts such as 2.5.
                    p.Count = p.Count + Count;

                    // Recomputed from the new count with the same truncating cast used when the
                    // line was created.
                    p.TotalPrice = (long)((decimal)p.Count * p.Price);

                    // A line at zero or below is dropped. The tax and packaging adjustment below
                    // still runs for the removed amount.
                    if (p.Count <= 0)
                        Params.lstFactorItems.Remove(p);

                    // A single unit adds one unrounded-then-rounded unit tax. This matches what
                    // the general positive branch would give for Count 1.
                    if (Count == 1)
                    {
                        AmountParams.Tax_Amount += Math.Round(CalculateProductTax(dt), 0, MidpointRounding.AwayFromZero);
                        Params.CostPackagingAmount += Math.Round(CalculatePackaging(dt), 0, MidpointRounding.AwayFromZero);
                    }
                    else if (Count > 0)
                    {
                        AmountParams.Tax_Amount += Math.Round(CalculateProductTax(dt) * (decimal)Count, 0, MidpointRounding.AwayFromZero);
                        Params.CostPackagingAmount += Math.Round(CalculatePackaging(dt) * (decimal)Count, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Removals subtract using the size of Count. Count -2 with a unit tax of
                        // 3.25 subtracts round(6.5) = 7. A Count of zero also ends here and
                        // subtracts nothing.
                        AmountParams.Tax_Amount -= Math.Round(CalculateProductTax(dt) * ((decimal)Count * -1), 0, MidpointRounding.AwayFromZero);
                        Params.CostPackagingAmount -= Math.Round(CalculatePackaging(dt) * ((decimal)Count * -1), 0, MidpointRounding.AwayFromZero);
                    }
                }

                // Params.ProductActivityInstance must be set. If it is null, the catch below
                // returns false after the order has already changed.
                Params.ProductActivityInstance.Calculate_ProductCount();

                return true;
            }
            catch (System.Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "Add_Product_ToFactor", null, ex);
                return false;
            }
        }
        /// <summary>
        /// Accepts 11 characters starting 09, 10 starting 9, 12 starting 98, or a plus sign
        /// followed by 12 starting 98; anything else, including spaces or dashes, is rejected. A
        /// null string throws from Regex.IsMatch.
        /// </summary>
        public static bool chckPhoneNumber(string mobile)
        {
            if (Regex.IsMatch(mobile, @"^09\d{9}$") || Regex.IsMatch(mobile, @"^9\d{9}$") || Regex.IsMatch(mobile, (@"^98\d{10}$")) || Regex.IsMatch(mobile, (@"^\+98\d{10}$")))
            { return true; }
            else
                return false;
        }

        /// <summary>
        /// Returns the tax on one unit of the first row's product. The price is reduced by the
        /// row's own discount percentage when its Discount flag is "1", then multiplied by
        /// TaxPrecent / 100. For example, price 10,000 with a 10 % discount and 9 % tax gives
        /// (10,000 − 1,000) × 9 / 100 = 810. The result is not rounded; Add_Product_ToFactor
        /// multiplies it by quantity and rounds. A null or empty table gives 0, and a conversion
        /// failure shows a toast and gives 0.
        /// </summary>
        public static decimal CalculateProductTax(DataTable ProductInfo)
        {
            decimal TotalAmount = 0;
            // Fixed at one, so each multiplication by it leaves the value unchanged and the result
            // is per unit.
            string FactorCount = "1";
            try
            {
                if (ProductInfo == null || ProductInfo.Rows.Count == 0)
                    return TotalAmount;

                decimal Precent = 0;
                decimal ReduceAmount = 0;
                decimal ProductePrice = 0;

                if (!string.IsNullOrEmpty(ProductInfo.Rows[0]["TaxPrecent"].ToString()) || ProductInfo.Rows[0]["TaxPrecent"].ToString() != "0")
                {
                    ProductePrice = Convert.ToDecimal(ProductInfo.Rows[0]["Price"].ToString());
                    if (ProductInfo.Rows[0]["Discount"].ToString() == "1")
                        Precent = Convert.ToDecimal(ProductInfo.Rows[0]["DiscountPrecent"].ToString());

                    // With no discount, ReduceAmount stays 0 and the tax is taken on the full
                    // price.
                    if (Precent != 0)
                        ReduceAmount = (ProductePrice * Convert.ToDecimal(FactorCount) * Precent) / 100;

                    decimal PrecentTax = Convert.ToDecimal(ProductInfo.Rows[0]["TaxPrecent"].ToString());

                    decimal TaxAmount = ((ProductePrice - ReduceAmount) * Convert.ToDecimal(FactorCount) * PrecentTax) / 100;

                    TotalAmount = TaxAmount;
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Application.Context, "محاسبه مالیات کالا با خطا مواجه شد\r\n" + ex.Message, ToastLength.Short).Show();
                TotalAmount = 0;
            }

            return TotalAmount;
        }
        /// <summary>
        /// Returns the packaging cost of one unit: the fixed PackagingCostAmount plus
        /// PackagingCostPrecent of the list price, with no discount taken off. Price 20,000 with
        /// 500 fixed and 2 % gives 500 + 400 = 900. A null or empty table gives 0, and a parse
        /// failure shows a toast and gives 0.
        /// </summary>
        public static decimal CalculatePackaging(DataTable ProductInfo)
        {
            decimal TotalAmount = 0;
            try
            {
                if (ProductInfo == null || ProductInfo.Rows.Count == 0)
                    return TotalAmount;

                decimal PrecentPackaging = 0;
                decimal AmountPackaging = 0;
                decimal ProductePrice = 0;
                decimal PackagingAmount = 0;
                decimal PackagingPrecent = 0;
                decimal PackagingTotalAmount = 0;

                // decimal.Parse uses the device culture, so these cells must be in a form that
                // culture reads.
                PrecentPackaging = decimal.Parse(ProductInfo.Rows[0]["PackagingCostPrecent"].ToString());
                AmountPackaging = decimal.Parse(ProductInfo.Rows[0]["PackagingCostAmount"].ToString());
                ProductePrice = decimal.Parse(ProductInfo.Rows[0]["Price"].ToString());

                if (AmountPackaging != 0)
                    PackagingAmount = decimal.Parse(ProductInfo.Rows[0]["PackagingCostAmount"].ToString());

                if (PrecentPackaging != 0)
                    PackagingPrecent = (ProductePrice * PrecentPackaging) / 100;

                // Both parts are added when both are set; either one alone is also allowed.
                PackagingTotalAmount = PackagingAmount + PackagingPrecent;
                TotalAmount += PackagingTotalAmount;
            }
            catch (Exception ex)
            {
                Toast.MakeText(Application.Context, "محاسبه هزینه بسته بندی کالا با خطا مواجه شد\r\n" + ex.Message, ToastLength.Short).Show();
                TotalAmount = 0;
            }
            return TotalAmount;
        }
        /// <summary>
        /// Overwrites the percentage on every line, whatever each product's own discount was.
        /// Get_Factor_Total_Discount reads these values afterwards.
        /// </summary>
        public static void Reset_ProductDiscounts(decimal Precent)
        {
            foreach (var item in Params.lstFactorItems)
            {
                item.DiscountPrecent = (float)Precent;
            }
        }

        /// <summary>
        /// Holds the last scan, trailing newline included, that opened a price screen. OpenLayout
        /// compares against it to ignore the same scan twice in a row.
        /// </summary>
        public static string LastBarcode = "";
        
        /// <summary>
        /// Returns 0 for a product that is not on the order, otherwise the current quantity of its
        /// line.
        /// </summary>
        public static float Get_Factor_ProductCount(long ProductId)
        {
            var p = Params.lstFactorItems.Where(x => x.ProductId == ProductId).FirstOrDefault();

            if (p == null)
                return 0;
            else
                return p.Count;
        }
        /// <summary>
        /// MoneyUnit "0" means rial and "1" means toman. Any other value, including an empty one,
        /// gives afghani. Login resets MoneyUnit to "0" before reading it from settings.
        /// </summary>
        public static string GetStrMonyUnit()
        {
            string tmp = "";
            if (Params.MoneyUnit == "0")
                tmp = "ریال";
            else if (Params.MoneyUnit == "1")
                tmp = "تومان";
            else
                tmp = "افغانی";
            return tmp;
        }
        /// <summary>
        /// Adds each line's TotalPrice to the cost of its selected add-ons. For each line, the
        /// add-ons with a positive count contribute count × Price (Price is parsed from text) to a
        /// per-unit sum, which is then scaled by the line's quantity. A line of 2 at 10,000 with
        /// one add-on of 1,500 chosen once gives 20,000 + 1,500 × 2 = 23,000. Discount, tax and
        /// packaging are not included.
        /// </summary>
        public static long Get_Factor_Total_Amount()
        {
            long TotalAmount = 0;
            foreach (var item in Params.lstFactorItems)
            {
                long PriceUnitCustom = 0;
                long PriceCustomMultiCountProduct = 0;
                if (item.ProductsCustom != null)
                {
                    for (int i = 0; i < item.ProductsCustom.Count; i++)
                    {
                        // Add-ons with a count of zero or below are skipped. A non-numeric Price
                        // throws, because long.Parse is outside any catch.
                        if (item.ProductsCustom[i].ProductCustomCount > 0)
                            PriceUnitCustom += item.ProductsCustom[i].ProductCustomCount * long.Parse(item.ProductsCustom[i].Price);

                        // A fractional count such as 1.5 multiplies too; the fraction of the
                        // product is cut off, as for the line total.
                        PriceCustomMultiCountProduct = (long)(PriceUnitCustom * (decimal)item.Count);
                    }
                }

                // A line without add-ons contributes only its TotalPrice.
                TotalAmount += item.TotalPrice + PriceCustomMultiCountProduct;
            }

            return TotalAmount;
        }
        /// <summary>
        /// Applies each line's DiscountPrecent to its TotalPrice plus the per-unit add-on sum,
        /// which here is not scaled by the line's quantity. A line of 20,000 with an add-on of
        /// 1,500 at 10 % gives (21,500 × 10) / 100 = 2,150. The decimal sum is cut to a whole
        /// number at the end.
        /// </summary>
        public static long Get_Factor_Total_Discount()
        {
            decimal TotalDiscount = 0;
            foreach (var item in Params.lstFactorItems)
            {
                long PriceUnitCustom = 0;
                if (item.ProductsCustom != null)
                {
                    for (int i = 0; i < item.ProductsCustom.Count; i++)
                    {
                        if (item.ProductsCustom[i].ProductCustomCount > 0)
                            PriceUnitCustom += item.ProductsCustom[i].ProductCustomCount * long.Parse(item.ProductsCustom[i].Price);
                    }
                }

                TotalDiscount += (((item.TotalPrice + PriceUnitCustom) * Convert.ToDecimal(item.DiscountPrecent)) / 100);
            }

            return (long)TotalDiscount;
        }
        /// <summary>
        /// Sets every line's percentage to zero, which has the same effect as
        /// Reset_ProductDiscounts(0).
        /// </summary>
        public static void Reset_Factor_Total_Discount()
        {
            foreach (DataItems.FactorProductItems item in Params.lstFactorItems)
                item.DiscountPrecent = 0;
        }
        /// <summary>
        /// Works out the grouping mark used in a formatted amount. If the whole text parses as a
        /// long, there is no mark and the default "," is returned. Otherwise each character is
        /// tried as a digit, and the last one that fails wins: "1.234.567" gives ".", and "1 234"
        /// gives a space.
        /// </summary>
        public static string Find_Money_Separator(string Amount)
        {
            string Result = ",";

            try
            {
                Convert.ToInt64(Amount);
            }
            catch
            {
                char[] arr = Amount.ToCharArray();

                foreach (char item in arr)
                {
                    try
                    {
                        Convert.ToInt32(item.ToString());
                    }
                    catch
                    {
                        Result = item.ToString();
                    }
                }
            }

            return Result;
        }
        /// <summary>
        /// Replaces the Persian yeh (ی) with the Arabic yeh (ي) and Persian digits with ASCII
        /// digits. Arabic-Indic digits are left as they are, unlike MakeEnglishNumbers. A null Text
        /// throws.
        /// </summary>
        public static string Convert_Text_ToArabic(string Text)
        {
            Text = Text.Replace("ی", "ي");

            Text = Text.Replace("۰", "0");
            Text = Text.Replace("۱", "1");
            Text = Text.Replace("۲", "2");
            Text = Text.Replace("۳", "3");
            Text = Text.Replace("۴", "4");
            Text = Text.Replace("۵", "5");
            Text = Text.Replace("۶", "6");
            Text = Text.Replace("۷", "7");
            Text = Text.Replace("۸", "8");
            Text = Text.Replace("۹", "9");

            return Text;
        }
        /// <summary>
        /// Keeps each character that parses as a digit and turns every other character into ".".
        /// For example, "12,5" becomes "12.5", so a decimal comma from the device culture is
        /// written as a point in SQL text. MoveSetting and MoveProductsAndCustom use it for float
        /// percentages.
        /// </summary>
        public static string Change_Float_Format(string Precent)
        {
            string Temp = Precent.ToString();
            string OutPut = "";

            for (int i = 0; i < Temp.Length; i++)
            {
                try
                {
                    Convert.ToInt32(Temp.Substring(i, 1));
                    OutPut += Temp.Substring(i, 1);
                }
                catch
                {
                    OutPut += ".";
                }
            }

            return OutPut;
        }
        /// <summary>
        /// Has an event-handler signature so it can be attached directly to a click. It opens this
        /// app's system details page, where the user can grant permissions. The NewTask flag is
        /// needed because the activity is started from the application context.
        /// </summary>
        public static void OpenSettingPermission(object sender, EventArgs e)
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Application.Context.PackageName));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
        /// <summary>
        /// Params.UserAccessLevel is a string of "0"/"1" flags set at login, and position Part is
        /// allowed only when it holds "1". With "0110", Part 1 is allowed and Part 3 is not. A
        /// position past the end or a null string falls into the empty catch and counts as denied.
        /// When ShowMessage is true, a denial is reported by toast.
        /// </summary>
        public static bool Check_UserAccessLevel(int Part, bool ShowMessage = false)
        {
            try
            {
                if (Params.UserAccessLevel.Substring(Part, 1) == "1")
                    return true;
            }
            catch
            {
            }

            if (ShowMessage)
                Toast.MakeText(Application.Context, "کاربری شما اجازه دسترسی به این قسمت را ندارد.", ToastLength.Long).Show();

            return false;
        }
        /// <summary>
        /// Runs the device activation check in a background task while Params.Check_Active_Device
        /// is false. The flag is set in finally, so once a task has ended, success or failure,
        /// later calls do nothing. If the server returns an error text, a warning that cannot be
        /// dismissed is shown on the UI thread and the app closes after a delay. The
        /// AndroidErrorLog calls numbered "6" to "9" trace how far the check got.
        /// </summary>
        public static void CheckActive(Activity activity)
        {

            if (!Params.Check_Active_Device)
            {
                MyService.WebServiceInstance.AndroidErrorLog("CheckActive", "6", "");
                Task.Run(() =>
                {
                    MyService.WebServiceInstance.AndroidErrorLog("CheckActive", "7", "");
                    // GetLocalAddress gives "-1" when the host name resolves to no address, and
                    // that text is sent as the IP.
                    string IPAddress = GetLocalAddress().ToString();
                    string strError = "";
                    try
                    {

                        // The app version is sent with its dots removed, so "2.3.1" becomes 231.
                        // The server reports a problem by filling strError rather than by
                        // throwing.
                        MyService.WebServiceInstance.CheckActive(
                            Params.PackNumber,
                            Params.SoftwareVersion,
                            Params.SystemCode,
                            Convert.ToInt32(Params.UserId),
                            Android.OS.Build.Model,
                            IPAddress,
                            Convert.ToInt32(Params.AppVersion.Replace(".", "")),
                            ref strError
                        );


                        if (!string.IsNullOrEmpty(strError))
                        {
                            // Dialogs must be created on the UI thread, and this code runs on a
                            // pool thread.
                            activity.RunOnUiThread(() =>
                            {
                                // Not cancelable and with no keys, so the warning stays until
                                // CloseAppAfterDelay closes the app.
                                Builder(activity, null, strError, BuilderDialogType.Warning, null, false);
                                CloseAppAfterDelay(activity);
                            });

                        }
                        MyService.WebServiceInstance.AndroidErrorLog("CheckActive", "8", "");
                    }
                    catch (System.Exception ex)
                    {
                        // A failed call is only logged; the app keeps running and the flag below
                        // still marks the check as done.
                        ErrorLog.SaveErrorLogOnServer(ex.Message, "Error On CheckActive", Application.Context, ex);
                    }
                    finally
                    {
                        // Being set in finally, a failed or thrown check is not retried for the
                        // rest of this process.
                        Params.Check_Active_Device = true;
                        MyService.WebServiceInstance.AndroidErrorLog("CheckActive", "9", "");
                    }

                });

            }
        }

        /// <summary>
        /// Because this is async void, the caller continues at once. After nine seconds it finishes
        /// this activity and the ones below it in the task.
        /// </summary>
        private static async void CloseAppAfterDelay(Activity activity)
        {
            await Task.Delay(9000);
            activity.FinishAffinity();
        }

        /// <summary>
        /// Removes dashes and spaces first. Only a code of exactly 30 characters gives a result,
        /// and any other length leaves PackNumber empty. PackNumber is built from the characters at
        /// positions 16, 10, 1 and 28, in that order. For "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234" that
        /// gives "QKB3".
        /// </summary>
        public static void Get_System_Code_Objects(string SystemCode, ref string PackNumber)
        {
            SystemCode = SystemCode.Replace("-", "").Replace(" ", "");
            PackNumber = "";

            if (SystemCode.Length != 30)
                return;

            char[] Arr = SystemCode.ToCharArray();

            PackNumber = Arr[16].ToString() + Arr[10].ToString() + Arr[1].ToString() + Arr[28].ToString();
        }
        /// <summary>
        /// Maps both Persian (۰–۹) and Arabic-Indic (٠–٩) digits to ASCII, then trims. Null or
        /// empty input gives "" rather than throwing, and letters are left unchanged.
        /// </summary>
        public static string MakeEnglishNumbers(string message)
        {
            if (string.IsNullOrEmpty(message)) return "";
            message = message.Replace('۰', '0');
            message = message.Replace('۱', '1');
            message = message.Replace('۲', '2');
            message = message.Replace('۳', '3');
            message = message.Replace('۴', '4');
            message = message.Replace('۵', '5');
            message = message.Replace('۶', '6');
            message = message.Replace('۷', '7');
            message = message.Replace('۸', '8');
            message = message.Replace('۹', '9');
            message = message.Replace('٠', '0');
            message = message.Replace('١', '1');
            message = message.Replace('٢', '2');
            message = message.Replace('٣', '3');
            message = message.Replace('٤', '4');
            message = message.Replace('٥', '5');
            message = message.Replace('٦', '6');
            message = message.Replace('٧', '7');
            message = message.Replace('٨', '8');
            message = message.Replace('٩', '9');
            message = message.Trim();
            return message;
        }
        /// <summary>
        /// Normalises a list of phone numbers into "-"-joined digit strings. The separator is "-"
        /// when present, otherwise ",", and otherwise the whole text is one item. Each item must
        /// parse as a long, which drops a leading zero and a leading plus sign. Leading "98" pairs
        /// are then removed, so "+98" followed by nine digits leaves just those nine digits. Items
        /// that do not parse, including ones with inner spaces, are skipped silently.
        /// </summary>
        public static string Fixed_Mobiles(string Moblies)
        {
            List<string> lst_Number = new List<string>();
            char char_Sep = '-';
            if (Moblies.Contains("-"))
                char_Sep = '-';
            else if (Moblies.Contains(","))
                char_Sep = ',';

            string[] Arr = Moblies.Split(char_Sep);

            if (Arr != null && Arr.Length > 0)
            {
                foreach (var item in Arr)
                {
                    // Blank items from doubled or trailing separators are skipped.
                    var Temp = item.Trim();

                    if (string.IsNullOrEmpty(Temp))
                    {
                        continue;
                    }

                    try
                    {
                        Temp = Convert.ToInt64(Temp).ToString();

                        // Repeats while the text still starts with 98, so an item made only of 98
                        // pairs becomes empty and is dropped below.
                        while (Temp.StartsWith("98"))
                            Temp = Temp.Substring(2);

                        if (!string.IsNullOrEmpty(Temp))
                        {
                            // Parsing again drops zeros exposed by the stripping: "98012" becomes
                            // "012" and then "12".
                            Temp = Convert.ToInt64(Temp).ToString();
                            lst_Number.Add(Temp);
                        }
                    }
                    catch { }
                }
            }

            string Result = "";
            foreach (var item in lst_Number)
            {
                Result += item + "-";
            }

            // Removes the separator after the last number; an empty list gives "".
            if (Result.Length > 0)
                Result = Result.Substring(0, Result.Length - 1);

            return Result;
        }
        /// <summary>
        /// The Android settings text is split on "%". Parts 3, 4 and 5 carry the takeaway, delivery
        /// and hall factor types after their "Name=" prefix. Login reads parts 1 and 2 for BankId
        /// and MoneyUnit. A missing part leaves the earlier Params value unchanged. For
        /// "x%BankId=3%MoneyUnit=1%FactorType_Takeaway=5", Takeaway becomes "5".
        /// </summary>
        private static void FillFactorTypes(string FactorType)
        {
            var FactorTypes = FactorType.Split('%');
            if (FactorTypes.Length > 3)
                Params.FactorType_Takeaway = FactorTypes[3].Replace("FactorType_Takeaway=", "");
            if (FactorTypes.Length > 4)
                Params.FactorType_Delivery = FactorTypes[4].Replace("FactorType_Delivery=", "");
            if (FactorTypes.Length > 5)
                Params.FactorType_Hall = FactorTypes[5].Replace("FactorType_Hall=", "");
        }
        /// <summary>
        /// Each settings table is dropped and created again before it is filled. A failure part way
        /// through therefore leaves that table empty, and any table after it missing. The order is
        /// AmountSettings, AndroidSettings, KnowWays, Persons.
        /// </summary>
        public static void MoveSetting(string type, ref string ErrorMessage)
        {
            // type only decides whether a success toast is shown; "splash" in any letter case
            // hides it. On success ErrorMessage keeps whatever the caller passed. Most failures
            // set it, but a null amount-settings response only shows a toast and returns.
            try
            {
                if (!Create_AmountSetting_Table())
                {
                    ErrorMessage = "ایجاد جدول تنظیمات مبالغ با خطا مواجه شد.";
                    return;
                }

                var Setting = MyService.WebServiceInstance.Get_Settings("0");
                if (Setting == null)
                {
                    Toast.MakeText(Android.App.Application.Context, "خواندن تنظیمات مبالغ با خطا مواجه شد.", ToastLength.Long).Show();
                    return;
                }

                // Values are placed into the SQL text in the AmountSettings column order, and the
                // 18 values must match the 18 columns because the insert names none. The three
                // text columns are quoted. Float percentages go through Change_Float_Format so a
                // decimal comma cannot split one value into two.
                string SqlCommand = string.Format(@"
            Insert Into AmountSettings 
            Values({0}, {1}, 
                   {2}, {3}, 
                   {4}, {5}, 
                   '{6}', {7}, 
                   {8}, {9}, 
                   {10}, '{11}', {12}, {13}, 
                   {14}, '{15}', {16}, 
                   {17})",
                PublicFuncs.Change_Float_Format(Setting.TaxPrecent.ToString()),
                Setting.TaxAmount,
                PublicFuncs.Change_Float_Format(Setting.ServicePrecent.ToString()),
                Setting.ServiceAmount,
                PublicFuncs.Change_Float_Format(Setting.SalesmanPrecent.ToString()),
                Setting.SalesmanAmount,
                Setting.SalesmanPriority,
                PublicFuncs.Change_Float_Format(Setting.DeliveryPrecent.ToString()),
                Setting.DeliveryAmount,
                PublicFuncs.Change_Float_Format(Setting.DiscountPrecent.ToString()),
                Setting.DiscountAmount,
                Setting.DiscountPriority,
                Setting.RoundFinal,
                Setting.RoundFinal_BaseAmount,
                Setting.DiscountForItems,
                Setting.TaxCalculateType,
                Setting.ServiceCalculateType,
                Setting.DiscountCalculateType);

                string Message = "";

                // The same Message variable is reused for each later database step, so it holds
                // the latest error.
                if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                {
                    ErrorMessage = Message;
                    return;
                }

                if (!Create_AndoridSetting_Table())
                {
                    ErrorMessage = "ایجاد جدول تنظیمات اندروید با خطا مواجه شد.";
                    return;
                }

                // The whole settings text is stored as a single row. Login reads it back later to
                // find BankId and MoneyUnit.
                string AndroidSettingText = MyService.WebServiceInstance.Get_AndroidAppSettings();

                // Quotes are doubled so the text stays one SQL string literal. A null text inserts
                // an empty string.
                SqlCommand = "Insert Into AndroidSettings Values('" + AndroidSettingText?.Replace("'", "''") + "')";

                if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                {
                    ErrorMessage = Message;
                    return;
                }

                // Runs only after the insert succeeded, so Params factor types are updated only
                // from text that was also stored.
                FillFactorTypes(AndroidSettingText);

                // Unlike the other steps, this one throws. The catch logs it and copies the
                // message into ErrorMessage.
                if (!Create_KnowWays(ref Message))
                {
                    throw new System.Exception("ایجاد جدول تنظیمات طریقه ی آشنایی با خطا مواجه شد.\r\n" + Message);
                }

                var ways = MyService.WebServiceInstance.AndroidKnowWays();
                if (ways != null && ways.Length > 0)
                {
                    foreach (var item in ways)
                    {
                        // A row with ResId -1 or -2 stops the loop, and its ResMessage becomes the
                        // error. Rows inserted before it stay in the table.
                        if (item.ResId == -1 || item.ResId == -2)
                        {
                            ErrorMessage = item.ResMessage;
                            return;
                        }

                        SqlCommand = "Insert Into KnowWays Values('" + item.Id + "', '" + item.WayText?.Replace("'", "''") + "')";
                        if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                        {
                            ErrorMessage = Message;
                            return;
                        }
                    }
                }

                // Rebuilt last and holding only the default customer row.
                if (!Create_Persons_Table(ref Message))
                {
                    ErrorMessage = Message;
                    return;
                }

                if (type.ToLower() != "splash")
                {
                    Toast.MakeText(Android.App.Application.Context, "تنظیمات با موفقیت منتقل شد.", ToastLength.Long).Show();
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "MoveSetting", null, ex);
                ErrorMessage = ex.Message;
            }
        }
        /// <summary>
        /// The result of the DROP is ignored. Only a failed CREATE shows a toast and returns false.
        /// </summary>
        private static bool Create_AndoridSetting_Table()
        {
            string Message = "";
            string SqlCommand = "DROP TABLE IF EXISTS AndroidSettings";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message);

            Message = "";
            SqlCommand = "CREATE TABLE AndroidSettings (SettingText TEXT)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Android.App.Application.Context, "ایجاد جدول تنظیمات با خطا مواجه شد.r\n" + Message, ToastLength.Long).Show();
                return false;
            }
        }
        /// <summary>
        /// Unlike the other table builders, a failed DROP stops here, and Message keeps the
        /// database error for the caller. On success Message is cleared.
        /// </summary>
        private static bool Create_KnowWays(ref string Message)
        {
            Message = "";
            var SqlCommand = "DROP TABLE IF EXISTS KnowWays";
            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                return false;

            SqlCommand = "CREATE TABLE KnowWays (Id INTEGER PRIMARY KEY, WayText TEXT)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
            {
                Message = "";
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Persons holds only the walk-in customer (Id 1000, "فروش نقدی") that every new order
        /// starts with; FactorActivity reads it through Get_Customer_Info.
        /// </summary>
        private static bool Create_Persons_Table(ref string Message)
        {
            Message = "";
            var SqlCommand = "DROP TABLE IF EXISTS Persons";
            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                return false;

            SqlCommand = "CREATE TABLE Persons (Id INTEGER PRIMARY KEY, Number TEXT, FName TEXT, LName TEXT, Mobile TEXT, Address TEXT, DiscountPrecent REAL, DiscountAmount INTEGER)";
            if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                return false;

            // The row fills all eight columns in order: Id 1000, Number "1", first and last name,
            // empty mobile and address, and zero discounts.
            SqlCommand = "Insert Into Persons Values(1000, '1', 'فروش', 'نقدی', '', '', 0, 0)";
            return DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message);
        }
        /// <summary>
        /// As with the other builders, a failed DROP is ignored and only a failed CREATE reports an
        /// error.
        /// </summary>
        private static bool Create_AmountSetting_Table()
        {
            string Message = "";
            string SqlCommand = "DROP TABLE IF EXISTS AmountSettings";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message);

            Message = "";
            SqlCommand = "CREATE TABLE AmountSettings (TaxPrecent REAL, TaxAmount INTEGER, ServicePrecent REAL, ServiceAmount INTEGER, SalesmanPrecent REAL, SalesmanAmount INTEGER, SalesmanPriority TEXT, DeliveryPrecent REAL, DeliveryAmount INTEGER, DiscountPrecent REAL, DiscountAmount INTEGER, DiscountPriority TEXT, RoundFinal INTEGER, RoundFinal_BaseAmount INTEGER, DiscountForItems INTEGER, TaxCalculateType TEXT, ServiceCalculateType INTEGER, DiscountCalculateType INTEGER)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Android.App.Application.Context, "ایجاد جدول تنظیمات مبالغ با خطا مواجه شد.r\n" + Message, ToastLength.Long).Show();
                return false;
            }
        }
        /// <summary>
        /// Removes existing commas, parses the value, then formats it as a whole number with the
        /// current culture's group separator. Under a culture that groups with commas, "1234567"
        /// gives "1,234,567". Blank input is treated as "0". A null Value throws inside the try and
        /// also gives "0".
        /// </summary>
        public static string Money_separator(string Value)
        {
            try
            {
                if (string.IsNullOrEmpty(Value.Trim()))
                    Value = "0";

                Value = Value.Replace(",", "");
                Value = SafeParser.ParseDecimalSafe(Value).ToString();
                Value = string.Format("{0:N0}", SafeParser.ParseLongSafe(Value)).ToString();
            }
            catch
            {
                Value = "0";
            }

            return Value;
        }
        /// <summary>
        /// Recreates Products on every call, so a login always starts from an empty product table
        /// before the insert.
        /// </summary>
        private static bool Create_ProductTable()
        {
            string Message = "";
            string SqlCommand = "DROP TABLE IF EXISTS Products";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message);

            Message = "";
            // The insert in MoveProductsAndCustom names these columns. Invoicesaleslimit feeds
            // CheckProductLimitOnFactor, and TaxPrecent, Discount and the packaging columns feed
            // the tax and packaging helpers.
            SqlCommand = "CREATE TABLE Products (ProductId INTEGER PRIMARY KEY, ProductName TEXT, GroupID INTEGER, GroupName TEXT, Price INTEGER, Discount INTEGER," +
                         " DiscountPrecent REAL, Salesman INTEGER, SalesmanPrecent REAL, SalesmanAmount INTEGER, GroupIndex INTEGER, ItemPage INTEGER, ItemIndex INTEGER," +
                         " TaxPrecent REAL, PackagingCostPrecent REAL, PackagingCostAmount INTEGER, UnitType INTEGER, Invoicesaleslimit REAL, Barcode TEXT)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Android.App.Application.Context, "ایجاد جدول محصولات با خطا مواجه شد.r\n" + Message, ToastLength.Long).Show();
                return false;
            }
        }
        /// <summary>
        /// Same drop-and-create pattern for the tables list; MoveTables fills it.
        /// </summary>
        private static bool Create_Tables_Table()
        {
            string Message = "";
            string SqlCommand = "DROP TABLE IF EXISTS Tables";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message);

            Message = "";
            SqlCommand = "CREATE TABLE Tables (Id INTEGER PRIMARY KEY, Number INTEGER, TableName TEXT, HallId INTEGER, HallName TEXT)";
            if (DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
            {
                return true;
            }
            else
            {
                Toast.MakeText(Android.App.Application.Context, "ایجاد جدول میزها با خطا مواجه شد.r\n" + Message, ToastLength.Long).Show();
                return false;
            }
        }
        /// <summary>
        /// Sends the password, device time and chosen user id to the web service and turns the
        /// reply into app state. An empty password returns false without a message. A thrown or
        /// null reply, and result codes -1, -4, -5, -8 and 0, each show an error popup and return
        /// false. Otherwise user fields go into Params, bank and money unit are read from the
        /// stored settings, and further checks run. Products and tables are saved to the local
        /// database only after every check passes.
        /// </summary>
        public static bool Login(string Password, Activity activity, string UserIdSelected)
        {
            if (string.IsNullOrEmpty(Password))
                return false;

            // Result codes that are not handled before the user fields are stored, such as -2 and
            // -3, continue to the later checks.
            int LoginResult = -1;
            SelveTor.WebService.LoginUserResponse WebResult = null;

            SelveTor.WebService.LoginRequest PrmData = null;
            try
            {
                PrmData = new WebService.LoginRequest
                {
                    Password = Password,
                    AndroidDateTime = DateTime.Now,
                    UserIdSelected = UserIdSelected
                };

                WebResult = MyService.WebServiceInstance.Login_User(PrmData);
            }
            catch (System.Exception ex)
            {
                // The connection error text from Params is shown together with the exception
                // message.
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    Params.ErrorInConnectToServer + "\r\n" + ex.Message,
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                );

                return false;

            }

            if (WebResult == null)
            {
                AppPopupDialog.AppPopupDialog.Show(
                   activity,
                   AppPopupDialog.AppDialogType.Error,
                   "خطا",
                   "پاسخ معتبری از سرور دریافت نشد.",
                   AppPopupDialog.AppDialogButtons.Ok("باشه"),
                   true,
                   null
                );

                return false;
            }

            LoginResult = WebResult.ResultCode;

            if (LoginResult == -1)
            {

                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    string.IsNullOrEmpty(WebResult.ErrorMessage) ? "چک کردن اطلاعات کاربری با خطا مواجه شد." : WebResult.ErrorMessage,
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                );
                return false;
            }
            else if (LoginResult == -4)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "خواندن اطلاعات کالا ها و میز با خطا مواجه شد.",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                 );
                return false;
            }
            else if (LoginResult == -5)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "خواندن لیست میز ها با خطا مواجه شد.",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                 );
                return false;
            }
            else if (LoginResult == -8)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "خطای پیش بینی نشده ای رخ داده است.",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                 );
                return false;
            }
            else if (LoginResult == 0)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "رمز عبور وارد شده صحیح نمی باشد.",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                 );
                return false;
            }

            string Message = "";

            // From here on Params holds the new user even if a later check fails, so
            // Check_UserAccessLevel already reflects this user's flags.
            Params.UserId = WebResult.UserIdResult;
            Params.Username = WebResult.Username;
            Params.UserStorageId = WebResult.UserStorageId;
            Params.UserAccessLevel = WebResult.Android_AccessLevel;
            Params.PackNumber = WebResult.Packnumber;
            // Both are reset first so values from a previous session never carry over when the
            // settings text lacks them.
            Params.BankId = "0";
            Params.MoneyUnit = "0";
            Params.ShopName = WebResult.ShopName;
            Params.CC_Settings = WebResult.CC_Settings;

            // Read from the AndroidSettings table that MoveSetting fills. Without a "%"-separated
            // text, BankId stays "0" and the login stops at the bank check.
            Params.AndroidSettingText = DBExecuteCommand.DbInstance.Get_AndroidSetting(ref Message);

            if (Params.AndroidSettingText.Contains("%"))
            {
                // For "x%BankId=12%MoneyUnit=1", BankId becomes "12" and MoneyUnit becomes "1".
                var Part = Params.AndroidSettingText.Split('%');
                if (Part != null)
                {
                    if (Part.Length > 1)
                        Params.BankId = Part[1].Replace("BankId=", "");

                    if (Part.Length > 2)
                        Params.MoneyUnit = Part[2].Replace("MoneyUnit=", "");
                }
            }

            // Codes -2 and -3 block the login only when access flag 37 is set. Without that flag
            // they continue like a success.
            if (Check_UserAccessLevel(37, false) && LoginResult == -2)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "چک کردن تاریخ و ساعت سرور با خطا مواجه شد.",
                        AppPopupDialog.AppDialogButtons.Ok("باشه"),
                        true,
                        null
                    );
                    return false;
            }
            else if (Check_UserAccessLevel(37, false) && LoginResult == -3)
            {
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "زمان دستگاه با زمان سرور مطابقت ندارد.",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                );
                return false;
            }
            else if (Params.BankId == "0" || string.IsNullOrEmpty(Params.BankId))
            {
                // A BankId of "0" or empty stops the login before any product or table data is
                // written.
                AppPopupDialog.AppPopupDialog.Show(
                    activity,
                    AppPopupDialog.AppDialogType.Error,
                    "خطا",
                    "لطفاً ابتدا بانک را در نرم افزار باران انتخاب کنید",
                    AppPopupDialog.AppDialogButtons.Ok("باشه"),
                    true,
                    null
                );
                return false;
            }
            else if (!MoveProductsAndCustom(WebResult.ProductItems, WebResult.ProductCustoms, activity))
                return false;

            else if (!MoveTables(WebResult.TableItems, activity))
                return false;
            else
            {
                // Products and tables have been stored by this point. UserColumns replaces the
                // previous value only when the reply carries at least one entry.
                if (WebResult.UserColumns != null && WebResult.UserColumns.Length > 0)
                {
                    Params.UserColumns = WebResult.UserColumns;
                }
            }

            return true;
        }

        /// <summary>
        /// انتقال محصولات و مخلفات
        /// </summary>
        /// <param name="productItems"></param>
        /// <param name="ProductCustom"></param>
        /// <param name="activity"></param>
        /// <returns></returns>
        private static bool MoveProductsAndCustom(SelveTor.WebService.ProductItems[] productItems, SelveTor.WebService.ProductCustom[] ProductCustom, Activity activity)
        {
            // Shows a loading dialog while Products is rebuilt from the server list in one
            // multi-row INSERT. The add-on list is then loaded into an in-memory DataTable on
            // Params, not into the database. A null product list or null add-on list fails with a
            // toast. An empty product list leaves an empty table and still succeeds. Each return
            // path dismisses the loading dialog it opened.
            LoadingDialogFragment fragment = null;
            try
            {
                fragment = LoadingDialogFragment.ShowNow(activity.FragmentManager, "در حال انتقال کالا...");

                // The table is dropped and recreated before the null check, so a null list leaves
                // no products. A failed CREATE shows its own toast, but loading continues.
                Create_ProductTable();
                if (productItems == null)
                {
                    Toast.MakeText(Application.Context, "خواندن اطلاعات محصولات با خطا مواجه شد.", ToastLength.Long).Show();
                    fragment.SafeDismiss();
                    return false;
                }

                string SqlCommand = "";
                string Message = "";

                if (productItems.Length > 0)
                {
                    SqlCommand = "Insert Into Products (ProductId, ProductName, GroupID, GroupName, Price, Discount, DiscountPrecent, Salesman, SalesmanPrecent, SalesmanAmount, GroupIndex, ItemPage, ItemIndex, TaxPrecent, PackagingCostPrecent, PackagingCostAmount, UnitType, Invoicesaleslimit, Barcode) VALUES ";
                    // Each product becomes one bracketed tuple ending in a comma. Text values have
                    // quotes doubled, and floats use invariant culture or Change_Float_Format so a
                    // decimal comma cannot break the statement. ProductName is written with a
                    // space on each side inside its quotes.
                    foreach (var item in productItems)
                        SqlCommand += "(" +
                            item.ProductId.ToString() + ", ' " +
                            item.ProductName?.Replace("'", "''") + " ', " +
                            item.GroupId.ToString() + ", '" +
                            item.GroupName?.Replace("'", "''") + "', " +
                            item.Price.ToString() + ", " +
                            item.Discount.ToString() + ", " +
                            Change_Float_Format(item.DiscountPrecent.ToString()) + ", " +
                            item.Salesman.ToString() + ", " +
                            Change_Float_Format(item.SalesmanPrecent.ToString()) + ", " +
                            item.SalesmanAmount.ToString() + ", " +
                            item.GroupIndex.ToString() + ", " +
                            item.ItemPage.ToString() + ", " +
                            item.ItemIndex.ToString() + ", " +
                            item.TaxPrecent.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                            item.PackagingCostPrecent.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                            item.PackagingCostAmount.ToString() + ", " +
                            item.UnitType.ToString() + ", " +
                            item.Invoicesaleslimit.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" +
                            item.Barcode?.Replace("'", "''") + "'),";

                    // Removes the comma after the last tuple so the statement ends cleanly.
                    SqlCommand = SqlCommand.Substring(0, SqlCommand.Length - 1);

                    if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                    {
                        Toast.MakeText(Application.Context, "انتقال کالاها با خطا مواجه شد.", ToastLength.Long).Show();
                        fragment.SafeDismiss();
                        return false;
                    }
                }

                // The product dialog is closed before the add-on step, which opens its own dialog
                // only when there are add-ons.
                fragment.SafeDismiss();
                if (ProductCustom == null)
                {
                    Toast.MakeText(Application.Context, "خواندن اطلاعات مخلفات کالاها با خطا مواجه شد.", ToastLength.Long).Show();
                    return false;
                }

                // A new table replaces the previous one even for an empty list, in which case it
                // has no columns.
                Params.DtListProductCustoms = new DataTable();
                if (ProductCustom.Length > 0)
                {
                    fragment = LoadingDialogFragment.ShowNow(activity.FragmentManager, "در حال انتقال مخلفات کالاها...");
                    // All four columns are text, so the add-on price is kept as a string here.
                    Params.DtListProductCustoms.Columns.Add("Id", typeof(string));
                    Params.DtListProductCustoms.Columns.Add("ProductId", typeof(string));
                    Params.DtListProductCustoms.Columns.Add("ItemName", typeof(string));
                    Params.DtListProductCustoms.Columns.Add("price", typeof(string));

                    foreach (SelveTor.WebService.ProductCustom dr in ProductCustom)
                    {
                        DataRow dt = Params.DtListProductCustoms.NewRow();
                        dt["Id"] = dr.Id;
                        dt["ProductId"] = dr.ProductId;
                        dt["ItemName"] = dr.ItemName;
                        dt["price"] = dr.price;
                        Params.DtListProductCustoms.Rows.Add(dt);
                    }

                    fragment.SafeDismiss();
                }
            }
            catch (System.Exception ex)
            {
                fragment?.SafeDismiss();
                Builder(activity, null, "در انتقال کالا ها و میز ها خطایی به وجود آمده است" + System.Environment.NewLine + ex.Message, BuilderDialogType.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// انتقال میز ها
        /// </summary>
        /// <param name="tableItems"></param>
        /// <param name="activity"></param>
        /// <returns></returns>
        private static bool MoveTables(SelveTor.WebService.TableItems[] tableItems, Activity activity)
        {
            // Follows the same pattern as the product step, without a loading dialog. Here a null
            // list is rejected before the old Tables data is dropped, so the previous tables
            // survive that failure.
            try
            {
                if (tableItems == null)
                {
                    Toast.MakeText(Application.Context, "خواندن اطلاعات میزها با خطا مواجه شد.", ToastLength.Long).Show();
                    return false;
                }

                Create_Tables_Table();
                string SqlCommand = "";
                string Message = "";
                if (tableItems.Length > 0)
                {
                    SqlCommand = "Insert Into Tables (Id ,Number ,TableName ,HallId ,HallName) VALUES ";

                    foreach (var item in tableItems)
                        SqlCommand += "(" +
                            item.Id.ToString() + ", " +
                            item.Number.ToString() + ", '" +
                            item.TableName?.Replace("'", "''") + "', " +
                            item.HallId.ToString() + ", '" +
                            item.HallName?.Replace("'", "''") + "'),";

                    // Removes the comma after the last tuple.
                    SqlCommand = SqlCommand.Substring(0, SqlCommand.Length - 1);

                    if (!DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(SqlCommand, ref Message))
                    {
                        Toast.MakeText(Application.Context, "انتقال میز با خطا مواجه شد.", ToastLength.Long).Show();
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Builder(activity, null, "در انتقال کالا ها و میز ها خطایی به وجود آمده است" + System.Environment.NewLine + ex.Message, BuilderDialogType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles scanner text that arrives with a trailing newline. It returns 3 while the text
        /// does not yet end in Environment.NewLine, and 2 when it repeats LastBarcode. It returns
        /// -1 with Result set when the lookup reports an error. Otherwise it returns GetProducts'
        /// layout code: 0 opens the simple price screen and 1 opens the one with a picture.
        /// </summary>
        public static int OpenLayout(string Barcode, Activity MyActi, ref string Result)
        {
            Result = "";
            if (Barcode.EndsWith(System.Environment.NewLine))
            {
                if (PublicFuncs.LastBarcode != Barcode)
                {
                    string ResultExeption = "";
                    // Only "\n" is removed before the lookup, and GetProducts trims what is left.
                    int LayOut = GetProducts(Barcode.Replace("\n", ""), ref ResultExeption);
                    if (!string.IsNullOrEmpty(ResultExeption))
                    {
                        Result = ResultExeption;
                        return -1;
                    }

                    if (LayOut == 0)
                    {
                        // LastBarcode is updated only when a screen opens, so a code that failed
                        // can be scanned again straight away.
                        PublicFuncs.LastBarcode = Barcode;
                        Intent Nextintent = new Intent(MyActi, typeof(PriceCheckerSimpleBase));
                        MyActi.StartActivity(Nextintent);
                    }
                    else if (LayOut == 1)
                    {
                        PublicFuncs.LastBarcode = Barcode;
                        Intent Nextintent = new Intent(MyActi, typeof(PriceCheckerPictureBase));
                        MyActi.StartActivity(Nextintent);
                    }

                    return LayOut;
                }

                return 2;
            }

            return 3;
        }
        /// <summary>
        /// ORs full-screen and immersive-sticky flags into the window's current flags, hiding the
        /// navigation and status bars. The user can swipe them back for a moment, and they hide
        /// again.
        /// </summary>
        public static void HideNavigationBarButton(Android.Views.Window view)
        {
            var uiOptions = (int)view.DecorView.SystemUiVisibility;
            uiOptions |= (int)SystemUiFlags.HideNavigation;
            uiOptions |= (int)SystemUiFlags.Fullscreen;
            uiOptions |= (int)SystemUiFlags.ImmersiveSticky;
            uiOptions |= (int)SystemUiFlags.LowProfile;
            view.DecorView.SystemUiVisibility = (StatusBarVisibility)uiOptions;
        }
        /// <summary>
        /// تنظیم لگو
        /// </summary>
        /// <param name="ResultException"></param>
        /// <returns></returns>
        public static bool SetLogo(ref string ResultException)
        {
            // Loads the price checker start settings into Params.checkerStartParams and returns
            // false when the call throws or returns null. ResultException is set only when the
            // call throws, to the connection error text.
            bool Result = true;
            try
            {
                Params.checkerStartParams = MyService.WebServiceInstance.GetPriceCheckerStartParameters();
            }
            catch
            {
                ResultException = Params.ErrorInConnectToServer;
                Params.checkerStartParams = null;
            }
            if (Params.checkerStartParams == null)
            {
                Result = false;
            }
            return Result;
            }
        /// <summary>
        ///  لیست کالا ها
        /// </summary>
        /// <param name="ProductsBarcode"></param>
        /// <param name="ResultExeption"></param>
        /// <returns></returns>
        public static int GetProducts(string ProductsBarcode, ref string ResultExeption)
        {
            // Looks up a barcode through the web service, or in ProductsFunc.itemsDemos in demo
            // mode, and fills Params.infoProducts for the price screens. It returns 0 for a
            // product without an image and 1 for one with an image. Otherwise it returns -1, with
            // ResultExeption set for a null reply, no match, or an exception.
            int Result = -1;
            ProductsBarcode = ProductsBarcode.Trim();

            try
            {
                if (!Params.DemoType)
                {
                    WebService.ProvidersProductsManagement[] ListFromWebService = null;

                    ListFromWebService = MyService.WebServiceInstance.productsManagements("", ProductsBarcode);
                    // Converted only after the lookup, so the server receives the trimmed scan
                    // unchanged. The stored Barcode gets Arabic yeh and ASCII digits.
                    ProductsBarcode = Convert_Text_ToArabic(ProductsBarcode);

                    if (ListFromWebService == null)
                        ResultExeption = "خواندن اطلاعات کالا با خطا مواجه شد";
                    else if (ListFromWebService.Length == 0)
                        ResultExeption = "کالای با بارکد مورد نظر یافت نشد";
                    else
                    {
                        // Only the first match is used; the image decides which price screen
                        // opens.
                        if (ListFromWebService[0].ImageData == null)
                            Result = 0;
                        else
                            Result = 1;

                        Params.infoProducts = new DataItems.PriceCheckerGetInfoProducts();
                        Params.infoProducts.ProductsName = ListFromWebService[0].ProductName;
                        Params.infoProducts.PriceOnProducts = ListFromWebService[0].SellPrice;
                        Params.infoProducts.DiscountPercent = ListFromWebService[0].DiscountPrecent;
                        Params.infoProducts.PriceOnShop = ListFromWebService[0].FinalPrice;
                        Params.infoProducts.ProductsCode = ListFromWebService[0].ProductId;
                        Params.infoProducts.ProductsDescription = ListFromWebService[0].Comment;
                        Params.infoProducts.ProductsImage = ListFromWebService[0].ImageData;
                        Params.infoProducts.Barcode = ProductsBarcode;
                    }
                }
                else
                {

                    int foundFlag = -1;
                    for (int i = 0; i < ProductsFunc.itemsDemos.Count; i++)
                    {
                        // foundFlag becomes 0 as soon as any demo item is examined. An empty demo
                        // list therefore gives -1 with no message.
                        foundFlag = 0;
                        if (ProductsFunc.itemsDemos[i].Barcode == ProductsBarcode)
                        {
                            Params.infoProducts = new DataItems.PriceCheckerGetInfoProducts();
                            Params.infoProducts.ProductsName = ProductsFunc.itemsDemos[i].ProductName;
                            Params.infoProducts.PriceOnProducts = ProductsFunc.itemsDemos[i].SellPrice;
                            Params.infoProducts.DiscountPercent = ProductsFunc.itemsDemos[i].DiscountPrecent;
                            Params.infoProducts.PriceOnShop = ProductsFunc.itemsDemos[i].FinalPrice;
                            Params.infoProducts.ProductsCode = ProductsFunc.itemsDemos[i].ProductId;
                            Params.infoProducts.ProductsDescription = ProductsFunc.itemsDemos[i].Comment;
                            Params.infoProducts.ProductImageDemo = ProductsFunc.itemsDemos[i].ImageData;

                            // In demo mode ImageData is a number, and 0 means the product has no
                            // image.
                            Result = ProductsFunc.itemsDemos[i].ImageData == 0 ? 0 : 1;

                            Params.infoProducts.Barcode = ProductsBarcode;
                            foundFlag = 1;
                            break;
                        }
                    }

                    if (foundFlag == 0)
                    {
                        ResultExeption = "کالای با بارکد مورد نظر یافت نشد";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The full exception text, stack included, becomes the message OpenLayout returns.
                ResultExeption = ex.ToString();
            }
            return Result;
        }
        /// <summary>
        /// Both font files are loaded from assets on each call. A control whose FontName is 0 gets
        /// the light face and any other value the bold face. A FontStyle equal to
        /// TypefaceStyle.Bold requests the bold style.
        /// </summary>
        public static void SetFontsAndStyle(List<ControlsForFont> lstControls)
        {
            var LigthFont = Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/Dana-FaNum-Light.ttf");
            var BoldFont = Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/Dana-FaNum-Bold.ttf");
            TypefaceStyle Style = TypefaceStyle.Normal;

            foreach (var item in lstControls)
            {
                if (item.FontStyle == (int)Android.Graphics.TypefaceStyle.Bold)
                    Style = TypefaceStyle.Bold;

                if (item.FontName == 0)
                    item.Control.SetTypeface(LigthFont, Style);
                else
                    item.Control.SetTypeface(BoldFont, Style);
            }
        }
        /// <summary>
        /// Shows an AlertDialog built from the activity, or from the fragment's context when a
        /// fragment is given. level chooses the icon and, when Title is empty, the default title.
        /// The first entry of First_Keys becomes the negative key and later entries the positive
        /// key. With three or more entries, each later one replaces the previous positive key, so
        /// at most two keys appear. Any exception is caught and ignored, and then no dialog
        /// appears.
        /// </summary>
        public static void Builder(Activity activity, DialogFragment dialogFragment, string Message, BuilderDialogType level,
                                    Dictionary<string, EventHandler<DialogClickEventArgs>> First_Keys = null, bool Cancelabel = true, string Title = "", EventHandler On_Canceled = null)
        {
            try
            {
                Android.Support.V7.App.AlertDialog.Builder DialogBuilder = null;

                if (dialogFragment == null)
                    DialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(activity);
                else
                    DialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(dialogFragment.Context);

                DialogBuilder.SetMessage(Message);
                // When false, neither the back key nor a touch outside closes the dialog, so only
                // its keys can.
                DialogBuilder.SetCancelable(Cancelabel);

                if (level == PublicFuncs.BuilderDialogType.Error)
                    DialogBuilder.SetIcon(Resource.Drawable.error);

                if (level == PublicFuncs.BuilderDialogType.question)
                    DialogBuilder.SetIcon(Resource.Drawable.help);

                if (level == PublicFuncs.BuilderDialogType.Succsess)
                    DialogBuilder.SetIcon(Resource.Drawable.ok);

                if (level == PublicFuncs.BuilderDialogType.Warning)
                    DialogBuilder.SetIcon(Resource.Drawable.warning);

                // A non-empty Title overrides the default for every level.
                if (string.IsNullOrEmpty(Title))
                {
                    if (level == PublicFuncs.BuilderDialogType.Error)
                        Title = "خطا";
                    else if (level == PublicFuncs.BuilderDialogType.question)
                        Title = "؟";
                    else if (level == PublicFuncs.BuilderDialogType.Succsess)
                        Title = "موفق";
                    else if (level == PublicFuncs.BuilderDialogType.Warning)
                        Title = "هشدار";
                }

                DialogBuilder.SetTitle(Title);



                if (First_Keys != null)
                {
                    int i = 0;
                    foreach (var item in First_Keys)
                    {
                        if (i == 0)
                            DialogBuilder.SetNegativeButton(item.Key, item.Value).Create();
                        else
                            DialogBuilder.SetPositiveButton(item.Key, item.Value).Create();

                        i++;
                    }
                }

                // Show both creates and displays the dialog. The cancel handler is attached to the
                // dialog it returns.
                var ShownDialog = DialogBuilder.Show();
                // The back key closes a cancelable dialog without pressing any of its keys.
                if (On_Canceled != null)
                    ShownDialog.CancelEvent += On_Canceled;
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns the first address DNS gives for the device's own host name, whether IPv4 or IPv6
        /// as listed, or "-1" when there is none.
        /// </summary>
        public static string GetLocalAddress()
        {
            IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault();
            if (ip != null)
                return ip.ToString();
            else
                return "-1";
        }
        /// <summary>
        /// Turns the device's result key into a Persian message. Any other key, including null,
        /// gets the default message saying no response parameter was received.
        /// </summary>
        public static string Sadad_GetMesage(string key)
        {
            //txn_failed	تراکنش ناموفق
            //invalid_parameter	پارامتر نادرست
            //txn_not_support	تراکنش پشتیبانی نمی شود
            //unable_connect	عدم ارتباط با مرکز
            //fatal_error	خطای ناشناخته
            string Message = "";
            try
            {
                switch (key)
                {
                    case "txn_failed":
                        Message = "تراکنش ناموفق";
                        break;
                    case "invalid_parameter":
                        Message = "پارامتر نادرست";
                        break;
                    case "txn_not_support":
                        Message = "تراکنش پشتیبانی نمی شود";
                        break;
                    case "unable_connect":
                        Message = "عدم ارتباط با مرکز";
                        break;
                    case "fatal_error":
                        Message = "خطای ناشناخته";
                        break;
                    default:
                        Message = "پارامتری برای دریافت پاسخ تراکنش از سمت دستگاه دریافت نشد";
                        break;
                }
                return Message;
            }
            catch (System.Exception ex)
            {
                return "خطای پیش بینی نشده ای رخ داده است\n\r" + ex.Message;
            }
        }
        /// <summary>
        /// When the server returns several rows, the ids and numbers are joined with '-' and the
        /// amounts are added up. FactorId and RemainGrant are left as they were. Returns false for
        /// a null or empty response, and for an exception, which is logged.
        /// </summary>
        public static bool Fill_Factor_InfoForPayment(string FactorId)
        {
            try
            {
                //بارگذاری اطلاعات فاکتور از وب سرویس
                SelveTor.WebService.FactorInfo_Items[] ArrInfo = MyService.WebServiceInstance.Get_FactorInfo(FactorId, "0", 0);
                if (ArrInfo == null || ArrInfo.Length == 0)
                {
                    Toast.MakeText(Application.Context, "دریافت اطلاعات فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                    return false;
                }

                if (ArrInfo.Length > 1)
                {
                    // For rows with ids 41 and 42, FactorIds becomes "41-42". Final amounts of
                    // 100,000 and 50,000 add up to 150,000.
                    Params.FactorIds = string.Join("-", ArrInfo.Select(x => x.FactorId));
                    Params.FactorNumber = string.Join("-", ArrInfo.Select(x => x.FactorNumber));
                    AmountParams.FactorFinalAmount = ArrInfo.Sum(x => SafeParser.ParseLongSafe(x.FinalAmount));
                    AmountParams.FactorPayAmount = ArrInfo.Sum(x => SafeParser.ParseLongSafe(x.PayAmounts));
                }
                else
                {
                    // With one row, Params.FactorId is replaced and a negative RemainGrant is
                    // stored as 0. Params.FactorIds is not written in this branch.
                    Params.FactorId = ArrInfo[0].FactorId;
                    Params.FactorNumber = ArrInfo[0].FactorNumber;
                    Params.RemainGrant = ArrInfo[0].RemainGrant < 0 ? 0 : ArrInfo[0].RemainGrant;
                    AmountParams.FactorFinalAmount = SafeParser.ParseLongSafe(ArrInfo[0].FinalAmount);
                    AmountParams.FactorPayAmount = SafeParser.ParseLongSafe(ArrInfo[0].PayAmounts);
                }

            }
            catch (Exception ex)
            {
                Toast.MakeText(Application.Context, "دریافت اطلاعات فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                MyService.WebServiceInstance.AndroidErrorLog("Fill_Factor_InfoForPayment", ex.Message, ex.StackTrace);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Without access flag 42, it always returns to TableActivity. With the flag, the target
        /// depends on Params.StartActivityAs: TableActivity for StartAs.TableActivity, and
        /// HomeActivity for StartActivityModes.FactorsListToTable. Other modes set no intent.
        /// </summary>
        public static void ReturenActivity(Activity activity)
        {
            Intent _intent = null;

            if (Check_UserAccessLevel(42, false))
            {
                if (Params.StartActivityAs == (int)Params.StartAs.TableActivity)
                    _intent = new Intent(Application.Context, typeof(TableActivity));
                else if (Params.StartActivityAs == (int)Params.StartActivityModes.FactorsListToTable)
                    _intent = new Intent(Application.Context, typeof(SelveTor.Home.HomeActivity));
            }
            else
                _intent = new Intent(Application.Context, typeof(TableActivity));


            activity.StartActivity(_intent);
        }

        /// <summary>
        /// Resets the POS type to None and receipts to 1, then reads the first row of the local
        /// settings. A DeviceStatus of "1" to "11" becomes that number, and anything else keeps
        /// None. Errors are swallowed, so a failure while reading DevicePrints keeps the type
        /// already set and leaves receipts at 1.
        /// </summary>
        public static void Read_FanAvaSettings()
        {
            Params.UsedAndroidPos_Type = Android_PosType.None;
            Params.UsedAndroidPos_Receipt = 1;
            string error = "";
            try
            {
                var dt = DBExecuteCommand.DbInstance.Get_FanAvaSetting(ref error);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["DeviceStatus"].ToString() == "1")
                        Params.UsedAndroidPos_Type = 1;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "2")
                        Params.UsedAndroidPos_Type = 2;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "3")
                        Params.UsedAndroidPos_Type = 3;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "4")
                        Params.UsedAndroidPos_Type = 4;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "5")
                        Params.UsedAndroidPos_Type = 5;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "6")
                        Params.UsedAndroidPos_Type = 6;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "7")
                        Params.UsedAndroidPos_Type = 7;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "8")
                        Params.UsedAndroidPos_Type = 8;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "9")
                        Params.UsedAndroidPos_Type = 9;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "10")
                        Params.UsedAndroidPos_Type = 10;
                    else if (dt.Rows[0]["DeviceStatus"].ToString() == "11")
                        Params.UsedAndroidPos_Type = 11;

                    // Get_RequestText_ForNovinPos sends this value plus one as ReceiptType, so 1
                    // here goes out as "2".
                    Params.UsedAndroidPos_Receipt = Convert.ToInt32(dt.Rows[0]["DevicePrints"].ToString());
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Sets a line to an absolute quantity typed by the user by turning it into the difference
        /// Add_Product_ToFactor expects. For a line at 3, a new value of 5 adds 2, 1 adds -2, and 0
        /// adds -3, which removes the line. It returns false when the value equals the current
        /// count. It returns true whenever Add_Product_ToFactor was called, whether that call
        /// succeeded or not.
        /// </summary>
        public static bool HandleProductCountChange(string proId, string count, Activity activity)
        {
            try
            {
                long productId = Convert.ToInt64(proId);
                var currentProduct = Params.lstFactorItems.FirstOrDefault(p => p.ProductId == productId);

                // Typing the same number again changes nothing and reports no change.
                if (Params.lstFactorItems.Count > 0 && currentProduct != null && currentProduct.Count == SafeParser.ParseFloatSafe(count, 0f))
                {
                    return false;
                }

                if (SafeParser.ParseFloatSafe(count, 0f) <= 0)
                {
                    // The negative of the current count empties the line. For a product not on the
                    // order, the increment is 0.
                    float increment = currentProduct == null ? 0 : -SafeParser.ParseFloatSafe(currentProduct.Count.ToString(), 0f);
                    Add_Product_ToFactor(productId, increment, null, activity);

                    return true;

                }

                if (currentProduct == null || currentProduct.Count != SafeParser.ParseFloatSafe(count, 0f))
                {
                    float baseNumber = currentProduct == null ? 0 : currentProduct.Count;
                    // The difference can be fractional, such as 2.5 − 1 = 1.5.
                    float number = SafeParser.ParseFloatSafe(count, 0f) - baseNumber;

                    Add_Product_ToFactor(productId, number, null, activity);

                    return true;
                }

                return false;


            }
            catch (Exception ex)
            {
                MyService.WebServiceInstance.AndroidErrorLog("HandleProductCountChange", ex.Message, ex.StackTrace);
                Toast.MakeText(activity, "Error in HandleProductCountChange.\r\n" + ex.Message, ToastLength.Long).Show();
                return false;
            }
        }


        /// <summary>
        /// Reads the hardware address of the interface named wlan0, writes each byte as two hex
        /// digits joined by colons, then removes the colons and upper-cases the result. Bytes 0A
        /// and 1B give "0A1B". If enumerating interfaces throws a Java exception, it falls back to
        /// WifiManager's connection info. The result, possibly empty, is also stored in
        /// Params.MackAddress.
        /// </summary>
        public static string GetMacAddress()
        {
            string physicalAddress = "";
            try
            {
                var networkInterfaces = Java.Util.Collections.List(Java.Net.NetworkInterface.NetworkInterfaces);
                foreach (Java.Net.NetworkInterface networkInterface in networkInterfaces)
                {
                    if (!networkInterface.Name.Equals("wlan0", StringComparison.OrdinalIgnoreCase))
                        continue;
                    byte[] address = networkInterface.GetHardwareAddress();

                    // Returns at once with an empty string, without updating Params.MackAddress.
                    if (address == null || address.Length == 0)
                        return "";

                    var buffer = new StringBuilder();

                    foreach (var data in address)
                        buffer.AppendFormat("{0:X2}:", data);

                    // Removes the colon after the last byte.
                    if (buffer.Length > 0)
                        buffer.Length--;

                    physicalAddress = buffer.ToString();
                    break;
                }
            }
            catch (Java.Lang.Exception)
            {
                try
                {
                    Android.Net.Wifi.WifiManager wifiManager = (Android.Net.Wifi.WifiManager)Application.Context.GetSystemService(Context.WifiService);
                    Android.Net.Wifi.WifiInfo wifiInfo = wifiManager.ConnectionInfo;
                    physicalAddress = wifiInfo.MacAddress;

                }
                catch (System.Exception exx)
                {
                    Toast.MakeText(Application.Context, "خطا در دریافت مک آدرس دستگاه.", ToastLength.Long).Show();
                    MyService.WebServiceInstance.AndroidErrorLog("GetMacAddress-try2", exx.Message, exx.StackTrace);

                }
            }

            var macAddress = physicalAddress?.Replace(":", "")?.ToUpperInvariant() ?? "";
            Params.MackAddress = macAddress;

            return macAddress;


        }


        /// <summary>
        /// True only when the permission is already granted; this does not ask the user for it.
        /// </summary>
        public static bool CheckPermissions(Context context, string permission)
        {
            return (ContextCompat.CheckSelfPermission(context, permission) == Permission.Granted);
        }


        /// <summary>
        /// Writes the ASCII-digit form back into the EditText, then parses it with commas removed.
        /// Blank text, "0" or non-numeric text gives 0. For example, "۱,۲۰۰" shows as "1,200" in
        /// the box and returns 1200. Exceptions are logged and also give 0.
        /// </summary>
        public static long ParseAmount(EditText textBox)
        {
            try
            {
                textBox.Text = MakeEnglishNumbers(textBox?.Text);

                if (textBox != null && !string.IsNullOrWhiteSpace(textBox.Text) && textBox.Text != "0")
                    return long.TryParse(textBox.Text.Replace(",", ""), out long parseAmount) ? parseAmount : 0;
                else
                    return 0;
            }
            catch (System.Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "ParseAmount", Application.Context, ex);
                return 0;
            }
        }


        /// <summary>
        /// Builds the JSON request text for this card reader. With no account row or one, it is a
        /// single purchase of type "00". With several, it is type "04", and the amount is split
        /// across the accounts by their Precent column. Any rounding difference goes to the first
        /// account so the shares add up to the total. A failed account read or any exception shows
        /// an error dialog and returns "".
        /// </summary>
        public static string Get_RequestText_ForNovinPos(string TotalAmount, Activity parent)
        {
            string Result = "";
            string Message = "";
            var dtPosAccount = DBExecuteCommand.DbInstance.Get_NovinPosAccounts(ref Message);

            if (dtPosAccount == null)
            {
                Builder(parent, null, "دریافت اطلاعات حساب کارتخوان با خطا مواجه شد.\r\n" + Params.ErrorInBradetoOrder, BuilderDialogType.Error);
                return Result;
            }

            if (dtPosAccount.Rows.Count == 0 || dtPosAccount.Rows.Count == 1)
            {
                try
                {
                    Novin.PosNovin_Params1 PosParams = new Novin.PosNovin_Params1();

                    PosParams.AndroidPosMessageHeader = "@@PNA@@";
                    PosParams.ECRType = "1";
                    PosParams.Amount = TotalAmount;
                    PosParams.TransactionType = "00";
                    // The stored receipt setting is sent plus one.
                    PosParams.ReceiptType = (Params.UsedAndroidPos_Receipt + 1).ToString();

                    var text = JsonConvert.SerializeObject(PosParams);

                    Result = text.ToString();
                }
                catch (System.Exception)
                {
                    Builder(parent, null, "خطای پیش بینی نشده ای رخ داده است.\r\n" + Params.ErrorInDevicePos, BuilderDialogType.Error);
                    return "";
                }
            }
            else
            {
                try
                {
                    Novin.PosNovin_Params2 PosParams = new Novin.PosNovin_Params2();

                    PosParams.AndroidPosMessageHeader = "@@PNA@@";
                    PosParams.ECRType = "1";
                    PosParams.Amount = TotalAmount;
                    PosParams.TransactionType = "04";
                    PosParams.ReceiptType = (Params.UsedAndroidPos_Receipt + 1).ToString();

                    PosParams.AdditionalData = new List<Addit_Items>();

                    decimal InitAmountFactor = Convert.ToDecimal(TotalAmount);
                    foreach (DataRow dr in dtPosAccount.Rows)
                    {
                        decimal TempPrecentAccount = Convert.ToDecimal(dr["Precent"].ToString());
                        // Math.Round on a decimal rounds halves to even. For example, 1,001 split
                        // 50/50 gives 500.5 → 500 for each account.
                        string TempAmountAccount = Math.Round((InitAmountFactor * TempPrecentAccount) / 100).ToString();

                        PosParams.AdditionalData.Add(new Addit_Items()
                        {
                            Index = dr["Index1"].ToString(),
                            AccountAmount = TempAmountAccount
                        });
                    }

                    decimal TotalPrecentAccount = 0;
                    foreach (var item in PosParams.AdditionalData)
                    {
                        TotalPrecentAccount += Convert.ToDecimal(item.AccountAmount);
                    }

                    // Continuing that example, the shares sum to 1,000, so the missing 1 is added
                    // to the first account, giving 501 + 500 = 1,001. A surplus is subtracted in
                    // the same way.
                    if (InitAmountFactor != TotalPrecentAccount)
                    {
                        PosParams.AdditionalData[0].AccountAmount = (Convert.ToDecimal(PosParams.AdditionalData[0].AccountAmount) + (InitAmountFactor - TotalPrecentAccount)).ToString();
                    }

                    var text = JsonConvert.SerializeObject(PosParams);

                    Result = text.ToString();
                }
                catch (System.Exception)
                {
                    Builder(parent, null, "خطای پیش بینی نشده ای رخ داده است.\r\n" + Params.ErrorInDevicePos, BuilderDialogType.Error);
                    return "";
                }
            }

            return Result;
        }

        /// <summary>
        /// Serialises a fixed payment request in which only totalAmount varies. The amount is
        /// passed through exactly as the caller's string.
        /// </summary>
        public static string Get_RequestText_ForBehPardakht(string TotalAmount)
        {
            var data = new BehPardakht.PaymentData
            {
                applicationId = 0,
                sessionId = "671",
                totalAmount = TotalAmount,
                versionName = "1.0.0"
            };

            return JsonConvert.SerializeObject(data);
        }


        /// <summary>
        /// Does nothing for a null field or a max of zero or less. Because an earlier length filter
        /// is replaced, calling this twice leaves only the last limit.
        /// </summary>
        public static void ApplyMaxLengthTo(Android.Widget.EditText et, int max)
        {
            if (et == null || max <= 0) return;

            // حفظ فیلترهای فعلی (به جز LengthFilter قبلی خودمون)
            var old = et.GetFilters();
            var list = new System.Collections.Generic.List<Android.Text.IInputFilter>();
            if (old != null)
            {
                foreach (var f in old)
                    if (!(f is Android.Text.InputFilterLengthFilter))
                        list.Add(f);
            }

            // فیلتر طول را اضافه کن
            list.Add(new Android.Text.InputFilterLengthFilter(max));
            et.SetFilters(list.ToArray());

            // اگر متن فعلی طولانی‌تر از max بود، کوتاه کن
            var current = et.Text ?? string.Empty;
            if (current.Length > max)
            {
                et.Text = current.Substring(0, max);
                // Setting Text puts the cursor at the start, so it is moved back to the end of the
                // shortened text.
                et.SetSelection(et.Text.Length);
            }
        }
    }
}
