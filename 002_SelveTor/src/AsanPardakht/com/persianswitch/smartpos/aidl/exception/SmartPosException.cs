/*
 * A Java exception with an int code that can also travel in a parcel. The message is written first
 * and the code second, and the parcel constructor reads them in that order, passing the string to
 * the base message.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.exception
{
	public class SmartPosException : global::Java.Lang.Exception, global::Android.OS.IParcelable
	{
		private int code;

		public SmartPosException (int code, String message) : base(message)
		{
			this.code = code;
		}

		protected SmartPosException (Android.OS.Parcel parcel) : base (parcel.ReadString ())
		{
			code = parcel.ReadInt ();
		}

		public int GetCode ()
		{
			return code;
		}

		[ExportField ("CREATOR")]
		public static Android.OS.IParcelableCreator InitializeCreator ()
		{
			return new ParcelableCreator ();
		}

		public class ParcelableCreator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			public Java.Lang.Object CreateFromParcel (Parcel source)
			{
				// JavaCast exposes the rebuilt exception as a Java.Lang.Object to fit the
				// creator's return type.
				return new SmartPosException (source).JavaCast<Java.Lang.Object> ();
			}

			public Java.Lang.Object[] NewArray (int size)
			{
				// The array is typed as Java.Lang.Object rather than SmartPosException.
				return new Java.Lang.Object [size];
			}
		}

#pragma warning restore 649

		public int DescribeContents()
		{
			return 0;
		}

		public void WriteToParcel(global::Android.OS.Parcel dest, global::Android.OS.ParcelableWriteFlags flags)
		{
			dest.WriteString(Message);
			dest.WriteInt(code);
		}
	}
}
