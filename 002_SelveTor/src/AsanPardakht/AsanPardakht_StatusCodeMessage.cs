/*
 * Turns a payment status code, given as a string, into a user-facing Persian message. Nine codes
 * are recognized, and everything else gets a generic unknown-status message.
 */
namespace SelveTor.AsanPardakht
{
    public class AsanPardakht_StatusCodeMessage
    {
        /// <summary>
        /// Matching is an exact string comparison. "10001" matches, but " 10001" or a code
        /// formatted differently does not. A null code falls through to the default case without
        /// throwing.
        /// </summary>
        public static string GetMessage(string statusCode)
        {
            string r = "";
            switch (statusCode)
            {
                case "9999":
                    r = "نتیجه تراکنش نامشخص است";
                    break;
                case "10001":
                    r = "کاربر از انجام تراکنش انصراف داده است";
                    break;
                case "10002":
                    r = "تراکنش به دلیل عدم کشیدن کارت توسط کاربر آغاز نشده است. لطفا کارت را وارد کنید و دوباره امتحان کنید.";
                    break;
                case "10003":
                    r = "تراکنش به دلیل عدم ورود رمز توسط کاربر آغاز نشده است. لطفا رمز خود را وارد کنید و دوباره امتحان کنید.";
                    break;
                case "10004":
                    r = "تراکنش به دلیل عدم وجود داده های معتبر آغاز نشده است. لطفا اطلاعات تراکنش را بررسی کنید و دوباره امتحان کنید.";
                    break;
                case "11000":
                    r = "قبل از آغاز فرآیند ارسال تراکنش به سرور خطایی رخ داده است. لطفا بعدا دوباره امتحان کنید.";
                    break;
                case "11001":
                    r = "تراکنش به دلیل آماده نبودن داده های POSService انجام نشده است. لطفا بعدا دوباره امتحان کنید.";
                    break;
                case "11002":
                    r = "انجام تراکنش با خطا مواجه شده است. لطفا بعدا دوباره امتحان کنید.";
                    break;
                case "11003":
                    r = "تراکنش به دلیل اینکه پایانه متعلق به پذیرنده نمی باشد reject شده است. لطفا با پشتیبانی تماس بگیرید.";
                    break;
                // Unlisted, empty and null codes all end up here alike.
                default:
                    r = "وضعیت تراکنش ناشناخته است";
                    break;
            }
            return r;
        }
    }
}
