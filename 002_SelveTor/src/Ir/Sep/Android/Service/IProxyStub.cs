/*
 * Implements both ends of a Binder IPC interface with five int-returning calls: verify or reverse
 * a transaction, and print by reference number, bitmap or string. A service subclasses the
 * abstract stub and supplies the five abstract methods. OnTransact reads each incoming Parcel in
 * argument order, calls the matching method, and replies with a no-exception marker followed by
 * the int result. Clients pass a received IBinder to AsInterface and get either the same-process
 * object or a Proxy. The Proxy writes the token and arguments in that same order, calls Transact
 * and reads the reply, so both sides must agree on codes and field order.
 */
using System;
using Android.OS;
using Android.Graphics;

namespace  Ir.Sep.Android.Service
{
	public abstract class IProxyStub : global::Android.OS.Binder, global::Android.OS.IInterface, IProxy
	{
		/// <summary>
		/// Written as the interface token by every Proxy call and checked by EnforceInterface on
		/// the stub side; a mismatch makes EnforceInterface throw instead of dispatching.
		/// </summary>
		const string descriptor = "ir.sep.android.Service.IProxy";

		/// <summary>
		/// Codes start at 1, the first value Binder leaves for user calls; each method's number
		/// must be identical in the Proxy call and the OnTransact switch.
		/// </summary>
		internal const int TransactionVerifyTransaction = 1;
		internal const int TransactionReverseTransaction = 2;
		internal const int TransactionPrintByRefNum = 3;
		internal const int TransactionPrintByBitmap = 4;
		internal const int TransactionPrintByString = 5;

		public abstract int VerifyTransaction (int appId, string refNum, string resNum);

		public abstract int ReverseTransaction (int appId, string refNum, string resNum);

		public abstract int PrintByRefNum (string refNum);

		public abstract int PrintByBitmap (Bitmap bitmap);

		public abstract int PrintByString (string @string);

		public IProxyStub ()
		{
			// Registers this object under the descriptor so QueryLocalInterface in the same
			// process returns it, letting AsInterface skip parceling entirely.
			this.AttachInterface (this, descriptor);
		}

		/// <summary>
		/// Returns null for a null binder, the local object when it is in-process and implements
		/// IProxy, and otherwise a new Proxy that marshals each call.
		/// </summary>
		public static IProxy AsInterface (global::Android.OS.IBinder obj)
		{
			if (obj == null)
				return null;

			var iin = obj.QueryLocalInterface (descriptor);

			if (iin != null && iin is IProxy)
				return (IProxy)iin;

			return new IProxyStub.Proxy (obj);
		}

		public global::Android.OS.IBinder AsBinder ()
		{
			return this;
		}

		protected override bool OnTransact (int code, global::Android.OS.Parcel data, global::Android.OS.Parcel reply, [global::Android.Runtime.GeneratedEnum] global::Android.OS.TransactionFlags flags)
		{
			switch (code) {
			// Binder's built-in descriptor query is answered without EnforceInterface, because the
			// caller sends no token for it.
			case InterfaceTransaction:
				reply.WriteString (descriptor);
				return true;
			case TransactionVerifyTransaction:
				// Arguments are read in exactly the order Proxy.VerifyTransaction wrote them: int
				// appId, then refNum, then resNum.
				data.EnforceInterface (descriptor);
				int _arg0;
				_arg0 = data.ReadInt ();
				string _arg1;
				_arg1 = data.ReadString ();
				string _arg2;
				_arg2 = data.ReadString ();
				int _result = this.VerifyTransaction (_arg0, _arg1, _arg2);
				// The marker must come before the result, because the Proxy's ReadException
				// consumes it before ReadInt reads the value.
				reply.WriteNoException ();
				reply.WriteInt (_result);
				return true;
			case TransactionReverseTransaction:
				data.EnforceInterface (descriptor);
				int _arg00;
				_arg00 = data.ReadInt ();
				string _arg10;
				_arg10 = data.ReadString ();
				string _arg20;
				_arg20 = data.ReadString ();
				int _result0 = this.ReverseTransaction (_arg00, _arg10, _arg20);
				reply.WriteNoException ();
				reply.WriteInt (_result0);
				return true;
			case TransactionPrintByRefNum:
				data.EnforceInterface (descriptor);
				string _arg0000;
				_arg0000 = data.ReadString ();
				int _result1 = this.PrintByRefNum (_arg0000);
				reply.WriteNoException ();
				reply.WriteInt (_result1);
				return true;
			
			case TransactionPrintByBitmap:
				data.EnforceInterface (descriptor);
				Bitmap _arg00000;
				// A leading int flags presence: 0 means null, and any other value means bitmap
				// data follows, matching the 1 or 0 that Proxy.PrintByBitmap writes.
				if ((0 != data.ReadInt ())) {
					_arg00000 = (Bitmap)Bitmap.Creator.CreateFromParcel(data);			
				} else {
					_arg00000 = null;
				}
				int _result2 = this.PrintByBitmap (_arg00000);
				reply.WriteNoException ();
				reply.WriteInt (_result2);
				return true;

			case TransactionPrintByString:
				data.EnforceInterface (descriptor);
				string _arg000000;
				_arg000000 = data.ReadString ();
				int _result3 = this.PrintByString (_arg000000);
				reply.WriteNoException ();
				reply.WriteInt (_result3);
				return true;
			}
			// Codes not handled here go to the base Binder implementation.
			return base.OnTransact (code, data, reply, flags);
		}

		/// <summary>
		/// Client-side implementation that forwards each IProxy call through the remote IBinder.
		/// </summary>
		public class Proxy : Java.Lang.Object, IProxy
		{

			private global::Android.OS.IBinder remote;

			public Proxy (global::Android.OS.IBinder remote)
			{
				this.remote = remote;
			}

			public global::Android.OS.IBinder AsBinder ()
			{
				return this.remote;
			}

			public string GetInterfaceDescriptor ()
			{
				return descriptor;
			}

			public  int VerifyTransaction (int appId, string refNum, string resNum)
			{
				// Both Parcels are pooled and recycled in the finally block, even when Transact or
				// ReadException throws; in that case no result is returned.
				global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain();
				global::Android.OS.Parcel _reply = global::Android.OS.Parcel.Obtain();

				int _result;
				try {
					_data.WriteInterfaceToken (descriptor);
					_data.WriteInt (appId);
					_data.WriteString (refNum);
					_data.WriteString (resNum);
					// Flags 0 make this a blocking call that waits for the service's reply.
					this.remote.Transact (TransactionVerifyTransaction, _data, _reply, 0);
					// Rethrows an exception reported by the remote side; otherwise it consumes the
					// marker, leaving the int result next.
					_reply.ReadException ();
					_result = _reply.ReadInt ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}

			public  int ReverseTransaction (int appId, string refNum, string resNum)
			{
				global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain();
				global::Android.OS.Parcel _reply = global::Android.OS.Parcel.Obtain();
				int _result;
				try {
					_data.WriteInterfaceToken (descriptor);
					_data.WriteInt (appId);
					_data.WriteString (refNum);
					_data.WriteString (resNum);
					this.remote.Transact (global::Ir.Sep.Android.Service.IProxyStub.TransactionReverseTransaction, _data, _reply, 0);
					_reply.ReadException ();
					_result = _reply.ReadInt ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}

			public  int PrintByRefNum (string refNum)
			{
				global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain();
				global::Android.OS.Parcel _reply = global::Android.OS.Parcel.Obtain();
				int _result;
				try {
					_data.WriteInterfaceToken (descriptor);
					_data.WriteString (refNum);
					this.remote.Transact (TransactionPrintByRefNum, _data, _reply, 0);
					_reply.ReadException ();
					_result = _reply.ReadInt ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}

			
			public  int PrintByBitmap (Bitmap bitmap)
			{
				global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain();
				global::Android.OS.Parcel _reply = global::Android.OS.Parcel.Obtain();
				int _result;
				try {
					_data.WriteInterfaceToken (descriptor);
					// The 1/0 presence flag lets the stub rebuild a null argument as null rather
					// than reading bitmap data.
					if ((bitmap != null)) {
						_data.WriteInt (1);
						bitmap.WriteToParcel (_data, 0);
					} else {
						_data.WriteInt (0);
					}
					this.remote.Transact(TransactionPrintByBitmap, _data, _reply, 0);
					_reply.ReadException ();
					_result = _reply.ReadInt ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}

			public  int PrintByString (string @string)
			{
				global::Android.OS.Parcel _data = global::Android.OS.Parcel.Obtain();
				global::Android.OS.Parcel _reply = global::Android.OS.Parcel.Obtain();
				int _result;
				try {
					_data.WriteInterfaceToken (descriptor);
					_data.WriteString (@string);
					// Same Parcel layout as PrintByRefNum, but the code 5 makes the stub dispatch
					// to PrintByString.
					this.remote.Transact (TransactionPrintByString, _data, _reply, 0);
					_reply.ReadException ();
					_result = _reply.ReadInt ();
				} finally {
					_reply.Recycle ();
					_data.Recycle ();
				}
				return _result;
			}
		}
	}
}
