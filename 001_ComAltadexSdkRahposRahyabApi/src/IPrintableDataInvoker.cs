/*
 * Wraps a Java object that implements the PrintableData interface so managed code can call its
 * toView method through JNI. It also gives Java a way to call back into a managed implementation
 * of ToView. The constructor checks that the handle really implements the interface and keeps a
 * global reference to the object's runtime class. ToView looks up the method ID against that class
 * and caches it. n_ToView is the reverse path: it turns raw JNI handles into managed peers and
 * hands back the view as a local handle.
 */
using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Rahpos.Rahyab.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PrintableData']"
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/PrintableData", DoNotGenerateAcw=true)]
	internal class IPrintableDataInvoker : global::Java.Lang.Object, global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData {
		
		/// <summary>
		/// All peer lookups for this wrapper are keyed on the Java interface name, and
		/// java_class_ref resolves that interface's class reference through this object.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/altadex/sdk/rahpos/rahyab/api/PrintableData", typeof (IPrintableDataInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		IntPtr class_ref;
		
		public static Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement
		/// PrintableData throws InvalidCastException naming both types instead of producing a
		/// wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.altadex.sdk.rahpos.rahyab.api.PrintableData"));
			return handle;
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		public IPrintableDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete runtime class is stored, not the interface, and ThresholdClass
			// returns it. The local reference is promoted to a global one so it outlives the
			// current JNI frame, then the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_toView_Landroid_content_Context_;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on first request and reused. The name of this method matches the
		/// handler string in the Register attribute on IPrintableData.ToView.
		/// </summary>
		static Delegate GetToView_Landroid_content_Context_Handler ()
		{
			if (cb_toView_Landroid_content_Context_ == null)
				cb_toView_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToView_Landroid_content_Context_);
			return cb_toView_Landroid_content_Context_;
		}

		static IntPtr n_ToView_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both incoming references are looked up with DoNotTransfer because the Java caller
			// still owns them. The returned view is turned into a fresh local handle for Java.
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ToView (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_toView_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PrintableData']/method[@name='toView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public unsafe global::Android.Views.View ToView (global::Android.Content.Context p0)
		{
			// Zero means the ID has not been resolved yet, so the lookup by name and signature
			// runs only on the first call per wrapper instance.
			if (id_toView_Landroid_content_Context_ == IntPtr.Zero)
				id_toView_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "toView", "(Landroid/content/Context;)Landroid/view/View;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef makes the returned View wrapper own the local reference that
			// CallObjectMethod produced.
			global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_toView_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
