/*
 * Binds to the external POS service package and hands the resulting service to a caller's
 * callback, caching it here and in Params.AsanPardakhtPos. Connect either reports busy, reuses the
 * cached service or starts a bind. When it starts a bind, the result arrives later in
 * OnServiceConnected, which uses the callback saved by Connect. isRunning marks a bind in progress
 * and is cleared once the service arrives or the attempt fails.
 */
using Android.Content;
using Android.OS;
using SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl;
using SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.exception;
using SelveTor.Classes;
using Com.Persianswitch.Smartpos.Aidl;

namespace SelveTor.AsanPardakht
{
    public class PosServiceProvider : Java.Lang.Object, IServiceConnection
    {
        private readonly Context appContext;
        private IPosService service;
        private bool isRunning;
        private ServiceCallback afterConnectCallback;

        //Do not change these constants
        private readonly string ServicePackage = "com.persianswitch.smartpos.service";
        private readonly string ServiceAction = "com.persianswitch.smartpos.coreservice.ApplicationService";

        public PosServiceProvider(Context appContext)
        {
            this.appContext = appContext;
        }

        public interface ServiceCallback
        {
            void OnReady(IPosService service);
            void OnError(System.Exception e);
        }

        public void Connect(ServiceCallback callback)
        {
            // A second Connect while a bind is pending is rejected, so the saved callback is not
            // overwritten.
            if (isRunning)
            {
                callback.OnError(new Java.Lang.IllegalAccessException("Service is already running. Please wait until it finishes."));
                return;
            }

            // With a cached service, the callback runs synchronously and no new bind is made.
            if (service != null)
            {
                callback.OnReady(service);
                Params.AsanPardakhtPos = service;
                return;
            }

            try
            {
                Intent intent = new Intent();
                intent.SetPackage(ServicePackage);
                intent.SetAction(ServiceAction);
                // The callback is saved before BindService because OnServiceConnected needs it
                // once the bind completes.
                afterConnectCallback = callback;

                bool bindingResult = Android.App.Application.Context.BindService(intent, this, Bind.AutoCreate);
                // False means no matching service could be bound. The state is reset so that a
                // later Connect can try again.
                if (!bindingResult)
                {
                    afterConnectCallback = null;
                    callback.OnError(new Java.Lang.RuntimeException("Pos service is unavailable on this device."));
                    return;
                }

                isRunning = true;

            }
            catch (System.Exception e)
            {
                isRunning = false;
                afterConnectCallback = null;
                callback.OnError(e);
            }
        }

        public void OnReady(IPosService service)
        {
            this.service = service;
            afterConnectCallback.OnReady(service);
            isRunning = false;
            Params.AsanPardakhtPos = service;
        }

        public void OnServiceConnected(ComponentName componentName, IBinder iBinder)
        {
            // The raw binder is turned into the typed service before the saved callback sees it.
            // Clearing isRunning afterwards allows the next Connect.
            service = IPosServiceStub.AsInterface(iBinder);
            afterConnectCallback.OnReady(service);
            isRunning = false;
            Params.AsanPardakhtPos = service;
        }

        public void OnServiceDisconnected(ComponentName componentName)
        {
            // Unbinding and clearing the cached service means the next Connect performs a fresh
            // bind.
            appContext.UnbindService(this);
            service = null;
            afterConnectCallback = null;
            isRunning = false;
            Params.AsanPardakhtPos = service;
        }
    }
}
