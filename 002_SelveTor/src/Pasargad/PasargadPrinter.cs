using Android.Content;
using Android.OS;
using SelveTor.Classes;

namespace SelveTor.Pasargad
{
    public class PasargadPrinter : Java.Lang.Object, IServiceConnection
    {
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Print requests go to the service's messenger; its replies come back to ResponseMessenger, which the app
            // does not act on.
            Params.Pasargad_RequestMessenger = new Messenger(service);
            Params.Pasargad_ResponseMessenger = new Messenger(new Handler(msg => { }));
            Params.Pasargad_Bound = true;
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // RePrintFactor checks Pasargad_Bound before it sends anything.
            Params.Pasargad_RequestMessenger = null;
            Params.Pasargad_Bound = false;
        }
    }
}
