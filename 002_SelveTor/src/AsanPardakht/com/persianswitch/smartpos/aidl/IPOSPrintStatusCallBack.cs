/*
 * Callback contract reporting print start, success or error, each tagged with its print id.
 */
using Android.OS;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    public interface IPOSPrintStatusCallBack : IInterface
    {
        void OnSuccess(int printId);

        void OnStartPrinting(int printId);

        void OnError(int errorCode, int printId);
    }
}
