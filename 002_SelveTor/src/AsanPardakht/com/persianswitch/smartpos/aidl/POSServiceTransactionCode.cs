using Android.OS;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    /**
     * 15 is fix value and should be at the first of the code 
     */

    public class POSServiceTransactionCode
    {
        /// <summary>
        /// 1501 to 1508 start with 15. GENERAL_NON_FINANCIAL and GENERAL_FINANCIAL have other
        /// prefixes.
        /// </summary>
        public const int BALANCE = 1501;
        public const int PURCHASE = 1502;
        public const int SERVICE_BILL = 1503;
        public const int CHARGE_VOUCHER = 1504;
        public const int CHARGE_TOP_UP = 1505;
        public const int CHARGE_WONDERFUL_VOUCHER = 1508;
        public const int GENERAL_NON_FINANCIAL = 1002;
        public const int GENERAL_FINANCIAL = 10003;
    }

}
