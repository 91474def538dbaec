/*
 * Wraps a ResultReceiver whose result callback just defers to the base class, and whose cast()
 * returns a plain ResultReceiver rebuilt from this instance's own parcelled form.
 */
using Android.Content;
using Android.OS;
using SelveTor.Classes;
using Ir.Sep.Android.Service;
using Java.Lang;

namespace SelveTor.Saadad
{
    public class saadad : ResultReceiver
    {
        public saadad(Handler handler) : base(handler)
        {
        }

        protected override void OnReceiveResult(int resultCode, Bundle resultData)
        {
            base.OnReceiveResult(resultCode, resultData);
        }

        public ResultReceiver cast()
        {
            Parcel parcel = Parcel.Obtain();
            WriteToParcel(parcel, 0);

            // Rewinds to the start so CreateFromParcel reads back exactly what WriteToParcel just
            // wrote.
            parcel.SetDataPosition(0);

            ResultReceiver receiver = (ResultReceiver)Creator.CreateFromParcel(parcel);

            parcel.Recycle();

            return receiver;
        }
    }
}
