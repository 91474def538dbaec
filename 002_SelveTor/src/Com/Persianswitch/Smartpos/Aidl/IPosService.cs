/*
 * Declares the .NET side of an Android binder interface for a point-of-sale service, as shown by
 * its IInterface and IJavaObject bases. Screen-opening operations (transactions, POS, supervisor,
 * wallet and store menus) hand back a PendingIntent for the caller to send. General requests,
 * inquiries, merchant info and bitmap printing also report through callback objects. Status,
 * serial number and language are plain calls.
 */
using System;

namespace Com.Persianswitch.Smartpos.Aidl
{
    public interface IPosService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        global::Android.App.PendingIntent StartTransaction(int transactionCode, string hostRequest, string hostSign, int hostId, string lang);

        /// <summary>
        /// Takes the same request fields as StartTransaction plus a JavaList of filters;
        /// isBlacklist tells how that list is to be read.
        /// </summary>
        global::Android.App.PendingIntent StartFilteredTransaction(int transactionCode, string hostRequest, string hostSign, int hostId, string lang, global::Android.Runtime.JavaList filterList, bool isBlacklist);

        void SendGeneralService(string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack);

        void SendPOSInquiryService(int inquiryCode, string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack);

        /// <summary>
        /// Returns a POSMerchantInfo directly and also takes a callback.
        /// </summary>
        POSMerchantInfo GetMerchantInfo(int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack callback);

        POSTransactionInquiryResult GetTransactionStatus(long hostTranId);

        string GetDeviceSerialNumber();

        global::Android.App.PendingIntent OpenPosMenu(string lang);

        global::Android.App.PendingIntent OpenSupervisorMenu(string lang);

        global::Android.App.PendingIntent StartWalletActivity(string lang);

        global::Android.App.PendingIntent OpenStoreMenu(string lang);

        void SetLanguage(string lang);

        void BitmapPrint(string lang, global::Android.Graphics.Bitmap bitmap, int printId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBack callBack);
    }
}
