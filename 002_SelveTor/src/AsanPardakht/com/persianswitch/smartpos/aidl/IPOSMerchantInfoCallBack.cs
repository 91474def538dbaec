/*
 * Defines the binder contract for merchant-info callbacks: a data update carrying a
 * POSMerchantInfo, a request for an update, and a failure with a message and a code. Stub receives
 * calls. Its OnTransact checks the interface token, unpacks the arguments and invokes the matching
 * abstract method. Proxy sends calls by writing the token and arguments in the same order and
 * transacting with the code from InterfaceConsts. Both sides must agree on these codes and on the
 * argument order.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    public interface IPOSMerchantInfoCallBack : IJavaObject, IDisposable, IJavaPeerable, IInterface
    {

        void DataUpdate(Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo data);

        void DataNeedUpdate();

        void DateUpdateFailed(string errorMessage, int errorCode);


		public abstract class Stub : Binder, IPOSMerchantInfoCallBack
		{
			public const string Descriptor = "com.persianswitch.smartpos.aidl.IPOSMerchantInfoCallBack";

			public Stub ()
			{
			    
                // This registers the object as the local implementation for Descriptor, which is
                // what AsInterface finds through QueryLocalInterface.
                this.AttachInterface(this, Descriptor);

            }

			public static IPOSMerchantInfoCallBack AsInterface (IBinder obj)
			{
				if (obj == null)
					return null;
				var iin = obj.QueryLocalInterface (Descriptor);
				// Only an in-process implementation is returned. For a binder without one, the
				// result is null rather than a Proxy.
				return iin != null && iin is IPOSMerchantInfoCallBack ? iin as IPOSMerchantInfoCallBack : null;
			}

			protected override bool OnTransact (int code, Android.OS.Parcel data, Android.OS.Parcel reply, TransactionFlags flags)
			{
				switch (code)
				{
					// This transaction asks for the descriptor. Answering it tells the caller
					// which interface this binder serves.
					case InterfaceTransaction:
					{
						reply.WriteString (Descriptor);
						return true;
					}
					case InterfaceConsts.TransactionDataUpdate:
					{
						// EnforceInterface checks the token that WriteInterfaceToken placed first
						// in the parcel on the sending side.
						data.EnforceInterface (Descriptor);
						Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo _arg0;
						// The layout is an int flag, 0 for null and nonzero for present, followed
						// by the object's fields read through its CREATOR. For example, Proxy
						// writes 1 and then the object, which arrives here as a non-null argument.
						_arg0 = data.ReadInt() != 0 ? (Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo)Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo.InitializeCreator ().CreateFromParcel (data) : null;
						this.DataUpdate (_arg0);
						reply.WriteNoException ();
						if ((_arg0 != null))
						{
							data.WriteInt (1);
							_arg0.WriteToParcel (data, Android.OS.ParcelableWriteFlags.None);
						}
						else
						{
							data.WriteInt (0);
						}
						return true;
					}
					case InterfaceConsts.TransactionDataNeedUpdate:
					{
						data.EnforceInterface (Descriptor);
						this.DataNeedUpdate ();
						reply.WriteNoException ();
						return true;
					}
					case InterfaceConsts.TransactionDateUpdateFailed:
					{
						data.EnforceInterface (Descriptor);
						System.String _arg0;
						// Arguments are read in the order Proxy wrote them: the message string
						// first, then the code int.
						_arg0 = data.ReadString ();
						int _arg1;
						_arg1 = data.ReadInt ();
						this.DateUpdateFailed (_arg0, _arg1);
						reply.WriteNoException ();
						data.WriteString (_arg0);
						data.WriteInt(_arg1);
						return true;
					}
				}
				// Any other code goes to the base Binder handling.
				return base.OnTransact (code, data, reply, flags);
			}

			public abstract void DataUpdate (Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo data);

			public abstract void DataNeedUpdate ();

			public abstract void DateUpdateFailed (string errorMessage, int errorCode);

            public Android.OS.IBinder AsBinder()
            {
                return this;
            }

            public abstract class Proxy : Binder, IPOSMerchantInfoCallBack
			{
			    
                private readonly IBinder mRemote;
			    
                public Proxy(IBinder remote) 
			    {
			        mRemote = remote;
                } 

			    public IBinder AsBinder()
			    {
			        return mRemote;
                }
	
				public string GetInterfaceDescriptor ()
				{
				    return IPOSMerchantInfoCallBack.Stub.Descriptor;
                } 

				public void DataUpdate (Com.Persianswitch.Smartpos.Aidl.POSMerchantInfo data)
				{
					using (global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain ()) {
						_data.WriteInterfaceToken(IPOSMerchantInfoCallBack.Stub.Descriptor);
						// The null flag is written before the object, matching the read in
						// OnTransact.
						_data.WriteInt (data == null ? 0 : 1);
						if (data != null)
							data.WriteToParcel (_data, 0);
						// No reply parcel is passed, so nothing is read back from the receiver.
						mRemote.Transact (IPOSMerchantInfoCallBack.Stub.InterfaceConsts.TransactionDataUpdate, _data, null, Android.OS.TransactionFlags.None);
					}
				}

				public void DataNeedUpdate ()
				{
					using (global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain ()) {
						_data.WriteInterfaceToken(IPOSMerchantInfoCallBack.Stub.Descriptor);
						mRemote.Transact (IPOSMerchantInfoCallBack.Stub.InterfaceConsts.TransactionDataNeedUpdate, _data, null, Android.OS.TransactionFlags.None);
					}
				}

				public void DateUpdateFailed (string errorMessage, int errorCode)
				{
					using (global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain ()) {
						_data.WriteInterfaceToken(IPOSMerchantInfoCallBack.Stub.Descriptor);
						_data.WriteString (errorMessage);
						_data.WriteInt (errorCode);
						mRemote.Transact (IPOSMerchantInfoCallBack.Stub.InterfaceConsts.TransactionDateUpdateFailed, _data, null, Android.OS.TransactionFlags.None);
					}
				}
				
			}

			public static class InterfaceConsts
			{

				/// <summary>
				/// The codes start at 1 and follow the method order. Changing one requires the same
				/// change wherever these transactions are received.
				/// </summary>
				public const int TransactionDataUpdate = 1;
				public const int TransactionDataNeedUpdate = 2;
				public const int TransactionDateUpdateFailed = 3;
			}
		}
    }
}
