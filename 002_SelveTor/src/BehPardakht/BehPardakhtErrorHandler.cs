/*
 * Maps an int error code to a Persian message for the user.
 */
namespace SelveTor.BehPardakht
{
    public static class BehPardakhtErrorHandler
    {
        public static string GetErrorMessage(int errorCode)
        {
            // Five known codes have fixed messages. Casting an undefined int to the enum does not
            // throw, so any other value, such as 42, reaches the default case, and the message
            // ends with that number.
            switch ((ReasonCodeAndErrorCode)errorCode)
            {
                case ReasonCodeAndErrorCode.SendFailed:
                    return "ارسال پیام با خطا مواجه شد.";
                case ReasonCodeAndErrorCode.ConnectFailed:
                    return "اتصال به دستگاه برقرار نشد.";
                case ReasonCodeAndErrorCode.InputDataFormatError:
                    return "فرمت داده ورودی نامعتبر است.";
                case ReasonCodeAndErrorCode.CancelByUser:
                    return "عملیات توسط کاربر لغو شد.";
                case ReasonCodeAndErrorCode.Timeout:
                    return "زمان عملیات به پایان رسید.";
                default:
                    return "خطای ناشناخته‌ای رخ داده است. کد خطا: " + errorCode;
            }
        }
    }
}
