/*
 * Keeps the shared Params.proxy in step with a bound service: set from the binder on connect, null
 * before connecting and after disconnect.
 */
using Android.Content;
using Android.OS;
using SelveTor.Classes;
using Ir.Sep.Android.Service;
using Java.Lang;

namespace SelveTor.SamanKish
{
    public class SamanKish : Java.Lang.Object, IServiceConnection
    {
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Params.proxy = IProxyStub.AsInterface(service);
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            Params.proxy = null;
        }
    }
}
