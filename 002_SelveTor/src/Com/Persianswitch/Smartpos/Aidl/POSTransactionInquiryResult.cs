using Android.OS;
using Java.Interop;

namespace Com.Persianswitch.Smartpos.Aidl
{
	/// <summary>
	/// Parcelable the payment service returns from GetTransactionStatus. The app never reads it, so it
	/// carries no fields and its parcel is empty.
	/// </summary>
	public class POSTransactionInquiryResult : global::Java.Lang.Object, global::Android.OS.IParcelable {
		protected POSTransactionInquiryResult (Android.OS.Parcel inParcel)
		{
		}

		[ExportField ("CREATOR")]
		public static POSTransactionInquiryResult.ParcelableCreator InitializeCreator ()
		{
			return new POSTransactionInquiryResult.ParcelableCreator ();
		}

		public class ParcelableCreator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			public global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel source)
			{
				return new POSTransactionInquiryResult (source);
			}

			public global::Java.Lang.Object [] NewArray (int size)
			{
				Java.Lang.Object [] a = new POSTransactionInquiryResult [size];
				return a;
			}
		}

		public int DescribeContents()
		{
			return 0;
		}
		public void WriteToParcel(global::Android.OS.Parcel dest, global::Android.OS.ParcelableWriteFlags flags)
		{
		}
	}
}
