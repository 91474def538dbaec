/*
 * Receives results from the Rahpos payment SDK for a bill. The constructor stores the bill
 * activity in the shared Params.MyBill and clears Params.MyFactorPayment. Success records the
 * terminal, saves the final factor, closes the bill if saving worked, and shows the reference
 * number. Every other outcome only shows a toast.
 */
using Android.Content;
using Android.Widget;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using Com.Altadex.Sdk.Rahpos.Rahyab.Models;
using SelveTor.Classes;

namespace SelveTor
{
    /// <summary>
    /// این کلاس برای مدیریت پاسخ پرداخت شاپرک ایجاد شده است
    /// </summary>
    public class MyPaymentCallback : Java.Lang.Object, IPaymentCallback
    {
        /// <summary>
        /// Later callbacks reach the bill through Params.MyBill, so constructing a new callback
        /// redirects them to this instance.
        /// </summary>
        public MyPaymentCallback(BillActivity BillInstance)
        {
            Params.MyBill = BillInstance;
            Params.MyFactorPayment = null;
        }

        public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan)
        {
            string Message = "آغاز فرآیند پرداخت با خطا مواجه شد.";
            Toast.MakeText(Android.App.Application.Context, Message, ToastLength.Long).Show();
        }

        public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string refrence, string amount, string txnDate, string txnTime, string maskedPan)
        {
            try
            {
                // A failure to store the terminal number is swallowed so saving the factor still
                // goes ahead.
                Params.MyBill?.SetPosInfo(terminalNo);
            }
            catch { }

            string Message = "پرداخت با موفقیت انجام شد." + "\r\n";
            Message += "کد پیگیری: " + rrn;

            // The bill is closed only when the save returns true. The success toast is shown in
            // either case.
            if (Params.MyBill.Save_Final_Factor())
                Params.MyBill.Close_AfterSave(Params.MyBill.PrintFactor);
            Toast.MakeText(Android.App.Application.Context, Message, ToastLength.Long).Show();
        }

        public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string refrence, string amount, string txnDate, string txnTime, string maskedPan)
        {
            string Message = "پرداخت با خطا مواجه شد." + "\r\n" + "لطفا مجددا تلاش کنید ...";
            Toast.MakeText(Android.App.Application.Context, Message, ToastLength.Long).Show();
        }

        public void OnPaymentCancelled(string reserveNumber, string maskedPan)
        {
            string Message = "فرآیند پرداخت توسط کاربر لغو شد.";
            Toast.MakeText(Android.App.Application.Context, Message, ToastLength.Long).Show();
        }
    }

}
