using Android.OS;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    /**
     * 15 is fix value and should be at the first of the code 
     */
    public class POSServiceInquiryCode
    {
        /// <summary>
        /// Both values start with 15, as the class comment requires.
        /// </summary>
        public const int SIM_CHARGE_PRODUCTS = 1507;
        public const int MOBILE_BILL_AMOUNTS = 1509;
    }
}
