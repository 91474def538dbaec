/*
 * Receives callbacks from the POS printer manager and reports them as toasts: a success notice
 * when printing starts, the error code and detail on error, and nothing on finish.
 */
using Android.Widget;
using Com.Pos.Sdk.Printer;
using System;
using Android.App;

namespace SelveTor.Novin_P3
{
    public class NovinPosP3 : Java.Lang.Object, POIPrinterManager.IPrinterListener
    {
        public void OnFinish()
        {
        }

        public void OnError(int errorCode, string detail)
        {
            string ToShowMessage = string.Format("خطا با کد {0}:\n{1}", errorCode, detail);
            Toast.MakeText(Application.Context, ToShowMessage, ToastLength.Long).Show();
        }

        void POIPrinterManager.IPrinterListener.OnStart()
        {
            Toast.MakeText(Application.Context, "چاپ فاکتور با موفقیت ارسال شد", ToastLength.Long).Show();
        }
    }
}
