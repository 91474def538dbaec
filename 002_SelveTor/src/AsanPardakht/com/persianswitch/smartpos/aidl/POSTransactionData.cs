/*
 * Carries a PendingIntent and an int Stan across binder calls as a Parcelable. WriteToParcel
 * writes the PendingIntent and then Stan. The parcel constructor, reached through the exported
 * CREATOR, reads them back in the same order.
 */
using Android.App;
using Android.OS;
using Java.Interop;
using System;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
	public class POSTransactionData : global::Java.Lang.Object, global::Android.OS.IParcelable {
		public PendingIntent PendingIntent { get; set; }
		public int Stan { get; set; }
		public POSTransactionData (PendingIntent pendingIntent, int stan)
		{
			PendingIntent = pendingIntent;
			Stan = stan;
		}
		protected POSTransactionData (Android.OS.Parcel inParcel)
		{
			// The PendingIntent class loader is passed so that the nested Parcelable can be
			// rebuilt. This read must come before ReadInt to match the write order.
			PendingIntent = (PendingIntent) inParcel.ReadParcelable (Java.Lang.Class.FromType (typeof (PendingIntent)).ClassLoader);
			Stan = inParcel.ReadInt ();
		}

		[ExportField ("CREATOR")]
		public static POSTransactionData.ParcelableCreator InitializeCreator ()
		{
			return new POSTransactionData.ParcelableCreator ();
		}

		public class ParcelableCreator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			public global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel source)
			{
				return new POSTransactionData (source);
			}

			public global::Java.Lang.Object [] NewArray (int size)
			{
				// Creates a typed array of the requested size with every slot empty.
				Java.Lang.Object [] a = new POSTransactionData [size];
				return a;
			}
		}

#pragma warning restore 649

		public int DescribeContents()
		{
			return 0;
		}
		public void WriteToParcel(global::Android.OS.Parcel dest, global::Android.OS.ParcelableWriteFlags flags)
		{
			dest.WriteParcelable(PendingIntent,flags);
			dest.WriteInt(Stan);
		}
	}
}
