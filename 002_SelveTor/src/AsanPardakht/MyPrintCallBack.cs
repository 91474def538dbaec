/*
 * Implements the print-status callback with empty handlers, so start, success and error
 * notifications are accepted and ignored.
 */
using Android.OS;
using SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl;

namespace SelveTor.AsanPardakht
{
    public class MyPrintCallBack : Java.Lang.Object, IPOSPrintStatusCallBack
    {
        IBinder IInterface.AsBinder()//به صورت دیفالت باید وجود داشته باشد
        {
            // Returns a new Binder on each call rather than one tied to this object.
            return new Binder();
        }

        void IPOSPrintStatusCallBack.OnError(int errorCode, int printId)
        {

        }

        void IPOSPrintStatusCallBack.OnStartPrinting(int printId)
        {

        }

        void IPOSPrintStatusCallBack.OnSuccess(int printId)
        {

        }
    }
}
