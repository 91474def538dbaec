/*
 * Receives payment results from the card payment SDK for a factor payment. The constructor stores
 * the paying activity in Params.MyFactorPayment, which the success callback later uses to save
 * payments and close the screen. The other callbacks only show toasts.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using System;
using Android.Graphics;
using SelveTor.Classes;
using static SelveTor.Classes.PublicFuncs;
using Java.IO;
using Android.Database.Sqlite;
using Android.Webkit;
using Java.Security;
using Com.Altadex.Sdk.Hardware.Modules.Printer;
using static Android.Resource;
using Android.Gms.Samples.Vision.Barcodereader;
using Android.Media.Audiofx;
using Android.Support.V4.App;
using Com.Zcs.Sdk;
using System.Security.Policy;
using Android.Provider;
using SelveTor.WebService;
using SelveTor.Resources.values;

namespace SelveTor
{
    public class MyFactorPaymentCallback : Java.Lang.Object, IPaymentCallback
    {
        /// <summary>
        /// Also clears Params.MyBill, so payment state shared through Params points to this factor
        /// payment screen and not a bill.
        /// </summary>
        public MyFactorPaymentCallback(FactorPaymentActivity PaymentInstance)
        {
            Params.MyFactorPayment = PaymentInstance;
            Params.MyBill = null;
        }

        public void OnPaymentInitializationFailed(string reserveNumber, string maskedPan)
        {
            string msg = "آغاز فرآیند پرداخت با خطا مواجه شد.";
            Toast.MakeText(Application.Context, msg, ToastLength.Long).Show();
        }

        public void OnPaymentSucceed(string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber, string rrn, string refrence,
            string amount, string txnDate, string txnTime, string maskedPan)
        {
            try
            {
                // Errors while recording the terminal number are ignored so the payment is still
                // saved.
                Params.MyFactorPayment?.SetPosInfo(terminalNo);
            }
            catch
            {

            }
            
            string msg = "پرداخت با موفقیت انجام شد.\r\n";

            msg += "کد پیگیری: " + rrn;
            // The activity closes only when Save_Payments returns true. Either way, the success
            // toast with the rrn tracking code is shown.
            if (Params.MyFactorPayment.Save_Payments()) Params.MyFactorPayment.CloseActivity();
            
            Toast.MakeText(Application.Context, msg, ToastLength.Long).Show();
        }

        public void OnPaymentFailed(int errorCode, string errorDescription, string terminalNo, string merchantId, string posSerial, string reserveNumber, string traceNumber,
            string rrn, string refrence, string amount, string txnDate, string txnTime, string maskedPan)
        {
            // Only the numeric errorCode is shown. errorDescription and the other details are not
            // displayed.
            string msg = "پرداخت با خطا مواجه شد.\r\nلطفا مجددا تلاش کنید ...\r\nکد خطای دریافتی: " + errorCode;
            Toast.MakeText(Application.Context, msg, ToastLength.Long).Show();
        }

        public void OnPaymentCancelled(string reserveNumber, string maskedPan)
        {
            string msg = "فرآیند پرداخت توسط کاربر لغو شد.";
            Toast.MakeText(Application.Context, msg, ToastLength.Long).Show();
        }
    }
}
