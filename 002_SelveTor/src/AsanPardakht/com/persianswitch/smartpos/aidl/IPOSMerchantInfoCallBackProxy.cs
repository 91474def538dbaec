/*
 * Only stores the binder it is given and exposes no calls.
 */
using Android.OS;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    class IPOSMerchantInfoCallBackProxy
    {
        private IBinder obj;

        public IPOSMerchantInfoCallBackProxy(IBinder obj)
        {
            this.obj = obj;
        }
    }
}
