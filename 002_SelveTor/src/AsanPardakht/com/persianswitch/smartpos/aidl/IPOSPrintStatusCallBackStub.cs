/*
 * Provides the local base and the remote proxy for the print-status callback interface.
 * AsInterface returns an in-process implementation when the binder has one. Otherwise it wraps the
 * binder in Proxy, whose methods parcel their arguments and send them as synchronous transactions.
 */
using Android.OS;
using Java.Interop;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
	public abstract class IPOSPrintStatusCallBackStub : Binder, IPOSPrintStatusCallBack
	{
		public const string Descriptor = "com.persianswitch.smartpos.aidl.IPOSPrintStatusCallBack";

		public IPOSPrintStatusCallBackStub ()
		{
			this.AttachInterface (this, Descriptor);
		}

		public static IPOSPrintStatusCallBack AsInterface (IBinder obj)
		{
			if (obj == null)
				return null;
			var iin = obj.QueryLocalInterface (Descriptor);
			return iin != null && iin is IPOSPrintStatusCallBack ? iin as IPOSPrintStatusCallBack : new Proxy (obj);
		}

		/// <summary>
		/// These are the codes for the three calls. Proxy sends them, and the receiving side must
		/// use the same numbers.
		/// </summary>
		public const int TRANSACTION_onSuccess = 0x00000001;
		public const int TRANSACTION_onStartPrinting = 0x00000002;
		public const int TRANSACTION_onError = 0x00000003;

		public IBinder AsBinder ()
		{
			return this;
		}

		private class Proxy : Binder, IPOSPrintStatusCallBack
		{
			readonly IBinder mRemote;

			public Proxy (IBinder remote) : base ()
			{
				mRemote = remote;
			}

			public IBinder AsBinder ()
			{
				return mRemote;
			}

			public void OnSuccess (int printId)
			{
				// Each call obtains its own pair of parcels and recycles both in finally, even if
				// Transact or ReadException throws.
				var _data = Parcel.Obtain ();
				var _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (Descriptor);
					_data.WriteInt (printId);
					// Flags of 0 make the call synchronous. ReadException then rethrows any
					// exception that the receiver wrote into the reply.
					mRemote.Transact (TRANSACTION_onSuccess, _data, _reply, 0);
					_reply.ReadException ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
			}

			public void OnStartPrinting (int printId)
			{
				var _data = Parcel.Obtain ();
				var _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (Descriptor);
					_data.WriteInt (printId);
					mRemote.Transact (TRANSACTION_onStartPrinting, _data, _reply, 0);
					_reply.ReadException ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
			}

			public void OnError (int errorCode, int printId)
			{
				var _data = Parcel.Obtain ();
				var _reply = Parcel.Obtain ();
				try {
					_data.WriteInterfaceToken (Descriptor);
					// errorCode is written before printId, so the receiver must read them in that
					// order.
					_data.WriteInt (errorCode);
					_data.WriteInt (printId);
					mRemote.Transact (TRANSACTION_onError, _data, _reply, 0);
					_reply.ReadException ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
			}
		}

		public abstract void OnSuccess (int printId);

		public abstract void OnStartPrinting (int printId);

		public abstract void OnError (int errorCode, int printId);
	}
}
