/*
 * Receives the connected POS service and stores it in Params.AsanPardakhtPos for the rest of the
 * app. The error and print hooks do nothing.
 */
using SelveTor.Classes;
using Com.Persianswitch.Smartpos.Aidl;
using SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl;
using Android.OS;

namespace SelveTor.AsanPardakht
{
    public class MyServiceCallback : Java.Lang.Object, PosServiceProvider.ServiceCallback
    {
        public void OnReady(IPosService service)
        {
            Params.AsanPardakhtPos = service;
        }

        public void OnError(System.Exception e)
        {

        }

        public void OnSuccess(int printId)
        {

        }

        public void OnStartPrinting(int printId)
        {

        }

        public void OnError(int errorCode, int printId)
        {

        }

        public IBinder AsBinder()
        {
            // The binder comes from the service that OnReady stored, not from this object, so
            // OnReady must have run first.
            return ((IInterface)Params.AsanPardakhtPos).AsBinder();
        }
    }
}
