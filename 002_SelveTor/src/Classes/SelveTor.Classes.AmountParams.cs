/*
 * Holds the amount settings as shared static fields: tax, service, delivery, the different
 * discounts and final rounding. Select_Settings copies them from the first row of the local
 * AmountSettings table, and copies the customer discount from Params. Other code reads and writes
 * these fields directly, so their values are only meaningful after Select_Settings has run.
 * DetailsInvoiceItems later writes SellDiscountAmount back into this class.
 */
using Android.Content;
using Android.Widget;
using SelveTor.Database;
using System;
using System.Data;
using System.Linq;

namespace SelveTor.Classes
{
    public class AmountParams
    {
        /// <summary>
        /// Each charge or discount is a pair of a percent and a fixed amount, and each starts at 0
        /// until Select_Settings loads a row.
        /// </summary>
        public static float TaxPrecent = 0;
        public static long TaxAmount = 0;

        /// <summary>
        /// Select_Settings never assigns these three fields, so they keep whatever other code last
        /// stored in them.
        /// </summary>
        public static decimal Tax_Amount = 0;
        public static decimal Tax_ProductCustomAmount = 0;
        public static long PackagingCostAmount_ProductCustom = 0;

        public static float ServicePrecent = 0;
        public static long ServiceAmount = 0;

        public static float DeliveryPrecent = 0;
        public static long DeliveryAmount = 0;

        /// <summary>
        /// Select_Settings resets these two to zero at the start of every load, even when no
        /// settings row is found.
        /// </summary>
        public static float SellDiscountPrecent = 0;
        public static long SellDiscountAmount = 0;

        public static float DiscountPrecent = 0;
        public static long DiscountAmount = 0;

        public static float CustomerDiscountPrecent = 0;
        public static long CustomerDiscountAmount = 0;

        /// <summary>
        /// Kept as the raw text of the DiscountPriority column; nothing here interprets it.
        /// </summary>
        public static string DiscountPriority = "";

        /// <summary>
        /// Any stored value other than the text "0" turns rounding on, including an empty value.
        /// </summary>
        public static bool RoundFinal = false;
        public static long RoundFinal_BaseAmount = 0;

        public static long FactorFinalAmount = 0;
        public static long FactorPayAmount = 0;
        /// <summary>
        /// DiscountForItems decides which field receives the DiscountPrecent column: "1" fills this
        /// decimal, and any other value fills the float DiscountPrecent. The field that is not
        /// chosen keeps its previous value.
        /// </summary>
        public static decimal DiscountPrecentForItems = 0;
        public static string DiscountForItems = "0";

        public static string TaxCalculateType = "0"; //0=>محاسبه قبل از تخفیف سفارش و تخفیف اشخاص   1=>بعد تخفیف ها
        public static int ServiceCalculateType = 0;
        public static int DiscountCalculateType = 0; //0=>برای همه اقلام به طور یکسان تخفیف می خورد 1=> به ازای واحد هر کالا تخفیف داده می شود.و به نسبت مقدار خریداری شده تعیین می گردد. 2=>بر اساس قیمت کالا و مبلغ فاکتور تخفیف تعیین می شود.
        /// <summary>
        /// Cleared to 0 on every successful settings load.
        /// </summary>
        public static decimal RoundDiscountAmount = 0; //تخفیف قابل محاسبه که گرد شده است


        /// <summary>
        /// Loads every setting from the first AmountSettings row, so it must run before any amount
        /// calculation that reads these fields.
        /// </summary>
        public static void Select_Settings(Context Parent)
        {
            try
            {
                // Done before the read, so the sell discount is zero even when the method returns
                // early or fails.
                SellDiscountPrecent = SellDiscountAmount = 0;
                //Settings from Server
                //------------------------------
                string message = "";
                // A null table (query error) and an empty table both take the early return below;
                // only row 0 is ever read.
                DataTable dataTable = DBExecuteCommand.DbInstance.Get_AmountSettings(ref message);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Parsing runs field by field, so a bad value throws partway through: fields
                    // already assigned keep their new values and the later ones keep their old
                    // values.
                    TaxPrecent = float.Parse(dataTable.Rows[0]["TaxPrecent"].ToString());
                    TaxAmount = Convert.ToInt64(dataTable.Rows[0]["TaxAmount"].ToString());
                    ServicePrecent = float.Parse(dataTable.Rows[0]["ServicePrecent"].ToString());
                    ServiceAmount = Convert.ToInt64(dataTable.Rows[0]["ServiceAmount"].ToString());
                    DeliveryPrecent = float.Parse(dataTable.Rows[0]["DeliveryPrecent"].ToString());
                    DeliveryAmount = Convert.ToInt64(dataTable.Rows[0]["DeliveryAmount"].ToString());
                    DiscountForItems = dataTable.Rows[0]["DiscountForItems"].ToString();
                    if (DiscountForItems == "1")
                        DiscountPrecentForItems = Convert.ToDecimal(dataTable.Rows[0]["DiscountPrecent"].ToString());
                    else
                        DiscountPrecent = float.Parse(dataTable.Rows[0]["DiscountPrecent"].ToString());
                    DiscountAmount = Convert.ToInt64(dataTable.Rows[0]["DiscountAmount"].ToString());
                    // The customer discount comes from the string values in Params rather than
                    // from the settings table, so a null or unparseable value there throws like
                    // any bad column.
                    CustomerDiscountPrecent = float.Parse(Params.CustomerDiscountPrecent);
                    CustomerDiscountAmount = Convert.ToInt64(Params.CustomerDiscountAmount);
                    DiscountPriority = dataTable.Rows[0]["DiscountPriority"].ToString();
                    RoundFinal = dataTable.Rows[0]["RoundFinal"].ToString() == "0" ? false : true;
                    RoundFinal_BaseAmount = Convert.ToInt64(dataTable.Rows[0]["RoundFinal_BaseAmount"].ToString());
                    TaxCalculateType = dataTable.Rows[0]["TaxCalculateType"].ToString();

                    ServiceCalculateType = Convert.ToInt32(dataTable.Rows[0]["ServiceCalculateType"].ToString());
                    DiscountCalculateType = Convert.ToInt32(dataTable.Rows[0]["DiscountCalculateType"].ToString());
                    RoundDiscountAmount = 0;
                }
                else
                {
                    // Prior values stay in place, apart from the sell discount that was reset
                    // above.
                    return;
                }
                //------------------------------
                //Settings from Server
            }
            catch (System.Exception ex)
            {
                // A failure is shown to the user as a long toast and is not rethrown, so the
                // caller cannot tell that loading failed.
                Toast.MakeText(Parent, "Error in fill settings.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }
    }
}
