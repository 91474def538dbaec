/*
 * Carries POS operations between a client process and the service process over Android Binder,
 * using two halves that must agree on transaction codes, the interface token and the exact order
 * of every value in a parcel. The service subclasses IPosServiceStub and implements the abstract
 * methods; OnTransact reads each incoming parcel by transaction code, calls the matching method
 * and writes the reply. On the client side, AsInterface returns either the service object itself,
 * when it lives in the same process, or a Proxy that writes the arguments, calls Transact and
 * reads the reply. Callback arguments travel as binders, so the service can call back into the
 * client later.
 */
using System;
using System.Linq;
using Android;
using Android.Runtime;
using Android.OS;
namespace Com.Persianswitch.Smartpos.Aidl {
	public abstract class IPosServiceStub : Binder, IInterface, IPosService {
		/// <summary>
		/// Interface token shared by both halves: the proxy writes it at the start of every call,
		/// EnforceInterface checks it, InterfaceTransaction returns it, and AttachInterface and
		/// QueryLocalInterface use it as the lookup key. Both processes must use the identical
		/// string.
		/// </summary>
		const string descriptor = "com.persianswitch.smartpos.aidl.IPosService";
		/// <summary>
		/// Transaction codes are offsets from FirstCallTransaction, one for each method. A proxy
		/// method and its OnTransact case must use the same constant; for example, BitmapPrint
		/// travels as FirstCallTransaction + 12. Renumbering breaks calls from any peer that was
		/// built with the old numbers.
		/// </summary>
		internal const int TransactionStartTransaction = BinderConsts.FirstCallTransaction + 0;
		internal const int TransactionStartFilteredTransaction = BinderConsts.FirstCallTransaction + 1;
		internal const int TransactionSendGeneralService = BinderConsts.FirstCallTransaction + 2;
		internal const int TransactionSendPOSInquiryService = BinderConsts.FirstCallTransaction + 3;
		internal const int TransactionGetMerchantInfo = BinderConsts.FirstCallTransaction + 4;
		internal const int TransactionGetTransactionStatus = BinderConsts.FirstCallTransaction + 5;
		internal const int TransactionGetDeviceSerialNumber = BinderConsts.FirstCallTransaction + 6;
		internal const int TransactionOpenPosMenu = BinderConsts.FirstCallTransaction + 7;
		internal const int TransactionOpenSupervisorMenu = BinderConsts.FirstCallTransaction + 8;
		internal const int TransactionStartWalletActivity = BinderConsts.FirstCallTransaction + 9;
		internal const int TransactionOpenStoreMenu = BinderConsts.FirstCallTransaction + 10;
		internal const int TransactionSetLanguage = BinderConsts.FirstCallTransaction + 11;
		internal const int TransactionBitmapPrint = BinderConsts.FirstCallTransaction + 12;

		/// <summary>
		/// Implemented by the service subclass. OnTransact calls these after unpacking a parcel,
		/// and whatever they return is written into the reply.
		/// </summary>
		public abstract Android.App.PendingIntent StartTransaction (int transactionCode, string hostRequest, string hostSign, int hostId, string lang);
		public abstract Android.App.PendingIntent StartFilteredTransaction (int transactionCode, string hostRequest, string hostSign, int hostId, string lang, Android.Runtime.JavaList filterList, bool isBlacklist);
		public abstract void SendGeneralService (string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack);
		public abstract void SendPOSInquiryService (int inquiryCode, string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack);
		public abstract POSMerchantInfo GetMerchantInfo (int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack callback);
		public abstract POSTransactionInquiryResult GetTransactionStatus (long hostTranId);
		public abstract string GetDeviceSerialNumber ();
		public abstract Android.App.PendingIntent OpenPosMenu (string lang);
		public abstract Android.App.PendingIntent OpenSupervisorMenu (string lang);
		public abstract Android.App.PendingIntent StartWalletActivity (string lang);
		public abstract Android.App.PendingIntent OpenStoreMenu (string lang);
		public abstract void SetLanguage (string lang);
		public abstract void BitmapPrint (string lang, Android.Graphics.Bitmap bitmap, int printId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBack callBack);

		public IPosServiceStub() : base ()
		{
			// Registers this object under the descriptor, so QueryLocalInterface in the same
			// process finds it and AsInterface can return it without a proxy.
			AttachInterface (this, descriptor);
		}

		
			
		/// <summary>
		/// A null binder gives null. If the binder belongs to this process and its local interface
		/// implements IPosService, that object is returned directly, and calls become ordinary
		/// method calls with no parceling. Otherwise the binder is wrapped in a Proxy, and every
		/// call is marshalled across processes.
		/// </summary>
		public static IPosService AsInterface (IBinder obj)
		{
			if (obj == null)
				return null;
			var iface = obj.QueryLocalInterface (descriptor);
			if ((iface != null) && iface is IPosService)
				return (IPosService) iface;
			return new IPosServiceStub.Proxy (obj);
		}

		public IBinder AsBinder ()
		{
			// The stub is itself the Binder, so it returns itself.
			return this;
		}
		
		/// <summary>
		/// Each case checks the token, reads the arguments in exactly the order the matching Proxy
		/// method wrote them, calls the abstract method, then writes the no-exception header
		/// followed by any result. Returning true marks the code as handled; codes not listed here
		/// go to Binder's default handling.
		/// </summary>
		protected override bool OnTransact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
		{
			switch (code) {
			case BinderConsts.InterfaceTransaction:
				{
					// Answers a descriptor query from the framework; it reads no token and no
					// arguments.
					reply.WriteString (descriptor);
					return true;
				}
			case TransactionStartTransaction:
				{
					
					// Reads and checks the token written by WriteInterfaceToken. A mismatch throws
					// before any argument is read.
					data.EnforceInterface (IPosServiceStub.descriptor);
					int _arg0 = 0;
					// Read order: int code, request string, sign string, int host id, language
					// string. This matches Proxy.StartTransaction field by field.
					_arg0 = data.ReadInt ();
					string _arg1 = null;
					_arg1 = data.ReadString ();
					string _arg2 = null;
					_arg2 = data.ReadString ();
					int _arg3 = 0;
					_arg3 = data.ReadInt ();
					string _arg4 = null;
					_arg4 = data.ReadString ();
					
					
					Android.App.PendingIntent _result = this.StartTransaction (_arg0, _arg1, _arg2, _arg3, _arg4);
					reply.WriteNoException ();
					// A nullable parcelable is sent as a flag: 1 followed by the object, or 0
					// alone for null. The proxy reads this flag before deciding whether to build a
					// PendingIntent.
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionStartFilteredTransaction:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					int _arg0 = 0;
					_arg0 = data.ReadInt ();
					string _arg1 = null;
					_arg1 = data.ReadString ();
					string _arg2 = null;
					_arg2 = data.ReadString ();
					int _arg3 = 0;
					_arg3 = data.ReadInt ();
					string _arg4 = null;
					_arg4 = data.ReadString ();
					Android.Runtime.JavaList _arg5 = null;
					// Reads the string list that the proxy wrote with WriteStringList, as a
					// JavaList of strings.
					_arg5 = (Android.Runtime.JavaList)data.CreateStringArrayList();
					bool _arg6 = false;
					// The bool travels as an int; any nonzero value counts as true, and the proxy
					// sends 1 or 0.
					_arg6 = (0 != data.ReadInt());
					
					
					Android.App.PendingIntent _result = this.StartFilteredTransaction (_arg0, _arg1, _arg2, _arg3, _arg4, _arg5, _arg6);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionSendGeneralService:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					string _arg1 = null;
					_arg1 = data.ReadString ();
					int _arg2 = 0;
					_arg2 = data.ReadInt ();
					SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack _arg3 = null;
					// The callback arrives as a binder. AsInterface turns it into a local object
					// or into a proxy back to the caller, so the service can deliver the result
					// later. A null binder yields a null callback.
					_arg3 =  SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack.Stub.AsInterface (data.ReadStrongBinder ());
					
					
					this.SendGeneralService (_arg0, _arg1, _arg2, _arg3);
					reply.WriteNoException ();
					data.WriteString (_arg0);
					data.WriteString (_arg1);
					data.WriteInt (_arg2);
					data.WriteStrongBinder ((_arg3 != null) ? _arg3.AsBinder () : null);
					
					
				
					
					return true;
				}
			case TransactionSendPOSInquiryService:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					int _arg0 = 0;
					_arg0 = data.ReadInt ();
					string _arg1 = null;
					_arg1 = data.ReadString ();
					string _arg2 = null;
					_arg2 = data.ReadString ();
					int _arg3 = 0;
					_arg3 = data.ReadInt ();
					SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack _arg4 = null;
					// Same callback handling as the general service case; the only difference is
					// the leading inquiry code read first.
					_arg4 =  SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack.Stub.AsInterface (data.ReadStrongBinder ());
					
					
					this.SendPOSInquiryService (_arg0, _arg1, _arg2, _arg3, _arg4);
					reply.WriteNoException ();
					data.WriteInt (_arg0);
					data.WriteString (_arg1);
					data.WriteString (_arg2);
					data.WriteInt (_arg3);
					data.WriteStrongBinder ((_arg4 != null) ? _arg4.AsBinder () : null);
					
					
				
					
					return true;
				}
			case TransactionGetMerchantInfo:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					int _arg0 = 0;
					_arg0 = data.ReadInt ();
					SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack _arg1 = null;
					// The merchant-info callback is unpacked the same way, and the method also
					// returns a result directly, written below using the presence flag.
					_arg1 =  SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack.Stub.AsInterface (data.ReadStrongBinder ());
					
					
					POSMerchantInfo _result = this.GetMerchantInfo (_arg0, _arg1);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					data.WriteInt (_arg0);
					data.WriteStrongBinder ((_arg1 != null) ? _arg1.AsBinder () : null);
					
					
					
				
					
					return true;
				}
			case TransactionGetTransactionStatus:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					long _arg0 = 0;
					// The host transaction id is a 64-bit value and pairs with WriteLong in the
					// proxy.
					_arg0 = data.ReadLong ();
					
					
					POSTransactionInquiryResult _result = this.GetTransactionStatus (_arg0);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					data.WriteLong (_arg0);
					
					
					
				
					
					return true;
				}
			case TransactionGetDeviceSerialNumber:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _result = this.GetDeviceSerialNumber ();
					reply.WriteNoException ();
					// The serial number is written as a bare string with no presence flag; the
					// proxy reads it with ReadString.
					reply.WriteString (_result);
					return true;
				}
			case TransactionOpenPosMenu:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					
					
					Android.App.PendingIntent _result = this.OpenPosMenu (_arg0);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionOpenSupervisorMenu:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					
					
					Android.App.PendingIntent _result = this.OpenSupervisorMenu (_arg0);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionStartWalletActivity:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					
					
					Android.App.PendingIntent _result = this.StartWalletActivity (_arg0);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionOpenStoreMenu:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					
					
					Android.App.PendingIntent _result = this.OpenStoreMenu (_arg0);
					reply.WriteNoException ();
					if ((_result != null)) {
						reply.WriteInt (1);
						_result.WriteToParcel (reply, ParcelableWriteFlags.ReturnValue);
					} else {
						reply.WriteInt (0);
					}
					
					
					
				
					
					return true;
				}
			case TransactionSetLanguage:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					
					
					this.SetLanguage (_arg0);
					reply.WriteNoException ();
					data.WriteString (_arg0);
					
					
				
					
					return true;
				}
			case TransactionBitmapPrint:
				{
					
					data.EnforceInterface (IPosServiceStub.descriptor);
					string _arg0 = null;
					_arg0 = data.ReadString ();
					Android.Graphics.Bitmap _arg1 = null;
					// Bitmap presence flag: a nonzero value means the bitmap's own bytes follow
					// and Bitmap.Creator rebuilds it, while 0 means no bitmap was sent. This
					// mirrors the flag the proxy writes in BitmapPrint.
					if ((0 != data.ReadInt())) {
						_arg1 = (Android.Graphics.Bitmap)Android.Graphics.Bitmap.Creator.CreateFromParcel(data);
					} else {
						_arg1 = null;
					}
					int _arg2 = 0;
					// The print id follows the bitmap data, so the bitmap has to be fully consumed
					// before this int is read.
					_arg2 = data.ReadInt ();
					SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBack _arg3 = null;
					// The print-status callback is unwrapped through its own stub's AsInterface,
					// in the same way as the other callbacks.
					_arg3 =  SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBackStub.AsInterface (data.ReadStrongBinder ());
					
					
					this.BitmapPrint (_arg0, _arg1, _arg2, _arg3);
					reply.WriteNoException ();
					
					
					
				
					
					return true;
				}
			}
			// Any code not handled above, including unknown ones, falls back to Binder's default
			// handling.
			return base.OnTransact (code, data, reply, flags);
		}

		/// <summary>
		/// Client-side half. Each method obtains two parcels, writes the token and then the
		/// arguments in the stub's read order, and calls Transact with flags 0, so the call is
		/// two-way and the calling thread blocks until the service replies. It then reads the
		/// exception header and the result.
		/// </summary>
		public class Proxy : Java.Lang.Object, IPosService {
			/// <summary>
			/// Binder handle of the remote service; every call goes through it.
			/// </summary>
			IBinder remote;

			public Proxy (IBinder remote)
			{
				this.remote = remote;
			}
			
			public IBinder AsBinder ()
			{
				return remote;
			}
			
			public string GetInterfaceDescriptor ()
			{
				// Returns the same token the stub checks, so callers can tell which interface this
				// binder speaks.
				return IPosServiceStub.descriptor;
			}
			
	
			
		
			public Android.App.PendingIntent StartTransaction (int transactionCode, string hostRequest, string hostSign, int hostId, string lang)
			{
				// Parcels come from a pool. The finally block returns them even when Transact or
				// ReadException throws.
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteInt (transactionCode);
					_data.WriteString (hostRequest);
					_data.WriteString (hostSign);
					_data.WriteInt (hostId);
					_data.WriteString (lang);
					// Flags 0 make this a synchronous call, so it must not be made from a thread
					// that cannot block.
					remote.Transact (IPosServiceStub.TransactionStartTransaction, _data, _reply, 0);
					// ReadException has to come first, because the stub writes the exception
					// header before any result. If the service threw, it raises that exception
					// here, and the result is never read.
					_reply.ReadException ();
					int _ri;
					// Presence flag: 0 leaves _result null, and any other value means a
					// PendingIntent follows.
					_ri = _reply.ReadInt ();
					if (_ri != 0) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public Android.App.PendingIntent StartFilteredTransaction (int transactionCode, string hostRequest, string hostSign, int hostId, string lang, Android.Runtime.JavaList filterList, bool isBlacklist)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteInt (transactionCode);
					_data.WriteString (hostRequest);
					_data.WriteString (hostSign);
					_data.WriteInt (hostId);
					_data.WriteString (lang);
					// Each list item is turned into a string with ToString, and null items stay
					// null; for example, a list holding 5 and 7 is sent as "5" and "7". A null
					// list is passed on as null.
					_data.WriteStringList (filterList?.Cast<object> ().Select (item => item?.ToString ()).ToList ());
					// Encodes the bool as 1 or 0, matching the stub's nonzero test.
					_data.WriteInt (isBlacklist?1:0);
					remote.Transact (IPosServiceStub.TransactionStartFilteredTransaction, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					} else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public void SendGeneralService (string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteString (hostRequest);
					_data.WriteString (hostSign);
					_data.WriteInt (hostId);
					// A null callback is sent as a null binder, which the stub's AsInterface turns
					// back into null.
					_data.WriteStrongBinder ((callBack != null) ? callBack.AsBinder () : null);
					remote.Transact (IPosServiceStub.TransactionSendGeneralService, _data, _reply, 0);
					// Only the exception header is read, since this method returns nothing;
					// results come back through the callback.
					_reply.ReadException ();
				}
				finally {
					_data.Recycle ();
				}
			}
	
			
		
			public void SendPOSInquiryService (int inquiryCode, string hostRequest, string hostSign, int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IGeneralRequestCallBack callBack)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteInt (inquiryCode);
					_data.WriteString (hostRequest);
					_data.WriteString (hostSign);
					_data.WriteInt (hostId);
					// Same layout as SendGeneralService, with the inquiry code written first,
					// because the stub reads it first.
					_data.WriteStrongBinder ((callBack != null) ? callBack.AsBinder () : null);
					remote.Transact (IPosServiceStub.TransactionSendPOSInquiryService, _data, _reply, 0);
					_reply.ReadException ();
				}
				finally {
					_data.Recycle ();
				}
			}
	
			
		
			public POSMerchantInfo GetMerchantInfo (int hostId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack callback)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				POSMerchantInfo _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteInt (hostId);
					// The callback binder is written after the host id, matching the stub's read
					// order.
					_data.WriteStrongBinder ((callback != null) ? callback.AsBinder () : null);
					remote.Transact (IPosServiceStub.TransactionGetMerchantInfo, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						// Builds the result through POSMerchantInfo's own creator. The presence
						// flag is consumed first, and a 0 flag means null.
						_result = (POSMerchantInfo)POSMerchantInfo.InitializeCreator().CreateFromParcel(_reply);
					}
					else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public POSTransactionInquiryResult GetTransactionStatus (long hostTranId)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				POSTransactionInquiryResult _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteLong (hostTranId);
					remote.Transact (IPosServiceStub.TransactionGetTransactionStatus, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						// Built by the result type's own creator, after the presence flag has been
						// consumed; a 0 flag leaves the result null.
						_result = (POSTransactionInquiryResult)POSTransactionInquiryResult.InitializeCreator().CreateFromParcel(_reply);
					}
					else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public string GetDeviceSerialNumber ()
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				string _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					remote.Transact (IPosServiceStub.TransactionGetDeviceSerialNumber, _data, _reply, 0);
					_reply.ReadException ();
					// Read as a bare string, with no presence flag, matching the stub's
					// WriteString.
					_result = _reply.ReadString ();
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public Android.App.PendingIntent OpenPosMenu (string lang)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					// The four menu and activity methods share this layout: the language string
					// goes out, and a flagged PendingIntent comes back.
					_data.WriteString (lang);
					remote.Transact (IPosServiceStub.TransactionOpenPosMenu, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					} else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public Android.App.PendingIntent OpenSupervisorMenu (string lang)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteString (lang);
					remote.Transact (IPosServiceStub.TransactionOpenSupervisorMenu, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					} else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public Android.App.PendingIntent StartWalletActivity (string lang)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteString (lang);
					remote.Transact (IPosServiceStub.TransactionStartWalletActivity, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					} else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public Android.App.PendingIntent OpenStoreMenu (string lang)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				Android.App.PendingIntent _result = null;
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteString (lang);
					remote.Transact (IPosServiceStub.TransactionOpenStoreMenu, _data, _reply, 0);
					_reply.ReadException ();
					if ((0 != _reply.ReadInt ())) {
						_result = Android.App.PendingIntent.ReadPendingIntentOrNullFromParcel (_reply);
					} else {
						_result = null;
					}
				}
				finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
	
			
		
			public void SetLanguage (string lang)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					// The language string is the only argument; nothing but the exception header
					// comes back.
					_data.WriteString (lang);
					remote.Transact (IPosServiceStub.TransactionSetLanguage, _data, _reply, 0);
					_reply.ReadException ();
				}
				finally {
					_data.Recycle ();
				}
			}
	
			
		
			public void BitmapPrint (string lang, Android.Graphics.Bitmap bitmap, int printId, SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBack callBack)
			{
				Parcel _data = Parcel.Obtain ();
				Parcel _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (IPosServiceStub.descriptor);
					_data.WriteString (lang);
					// Writes the bitmap presence flag and then, if the bitmap is present, its
					// data; the stub reads the flag before deciding whether to rebuild it.
					if ((bitmap != null)) {
						_data.WriteInt (1);
						bitmap.WriteToParcel (_data, 0);
					}
					else {
						_data.WriteInt (0);
					}
					// The print id must follow the bitmap data, because the stub reads it in this
					// position.
					_data.WriteInt (printId);
					// Sends the callback's binder so the service can report the print status back
					// to this client.
					_data.WriteStrongBinder (callBack.AsBinder ());
					bool _status = remote.Transact (IPosServiceStub.TransactionBitmapPrint, _data, _reply, 0);
					_reply.ReadException ();
				} catch (Exception e) {
					throw new Exception (e.Message);
				} finally {
					_data.Recycle ();
				}
			}
		
		}
		
	}
}
