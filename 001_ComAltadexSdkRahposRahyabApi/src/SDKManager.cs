/*
 * Exposes the Java SDKManager class, a java.lang.Thread subclass, to managed code: one static int
 * field, one instance Context field, a static getInstance factory and the virtual methods
 * getPrinterStatus, closePrinter, print and purchase. Every member is resolved through _members by
 * a key made of the Java name plus its JNI type descriptor, so each key must match the Java
 * declaration exactly. Each virtual method is paired with a cached handler delegate and a static
 * n_ function, through which Java reaches a managed override.
 */
using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Rahpos.Rahyab.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']"
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/SDKManager", DoNotGenerateAcw=true)]
	public class SDKManager : global::Java.Lang.Thread {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/field[@name='mPrintStatus']"
		[global::Android.Runtime.Register ("mPrintStatus")]
		public static int MPrintStatus {
			get {
				// Key is the field name plus JNI type "I" (int). The value is read from Java on
				// every access and not cached, so it always reflects the current static field.
				const string __id = "mPrintStatus.I";
				
				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
			set {
				// Writes the static Java field directly, so the new value is seen by every
				// SDKManager instance in the process.
				const string __id = "mPrintStatus.I";
				
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/field[@name='a']"
		[global::Android.Runtime.Register ("a")]
		protected global::Android.Content.Context A {
			get {
				// Key is the field name plus its Context type descriptor.
				const string __id = "a.Landroid/content/Context;";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The wrapper takes ownership of the local reference that GetObjectValue returned.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "a.Landroid/content/Context;";
			
				// The Context is turned into a new local reference only for the duration of
				// SetValue. It is deleted in the finally block so it is released even if the write
				// throws.
				var __dest = JNIEnv.ToLocalJniHandle (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__dest));
			} finally {
					JNIEnv.DeleteLocalRef (__dest);
			}
			}
		}

		/// <summary>
		/// Every field and method key in this class is resolved through these members, which are
		/// bound to the Java class name.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/altadex/sdk/rahpos/rahyab/api/SDKManager", typeof (SDKManager));

		/// <summary>
		/// Declared new to hide Thread's class_ref, so this class reports SDKManager's own Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points at the same SDKManager class reference as class_ref, with ThresholdType giving
		/// the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java handle and is protected. Managed callers get
		/// instances from GetInstance.
		/// </summary>
		protected SDKManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getPrinterStatus;
#pragma warning disable 0169
		static Delegate GetGetPrinterStatusHandler ()
		{
			// Created once and cached. The method name matches the handler string in the Register
			// attribute on PrinterStatus.
			if (cb_getPrinterStatus == null)
				cb_getPrinterStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrinterStatus);
			return cb_getPrinterStatus;
		}

		static int n_GetPrinterStatus (IntPtr jnienv, IntPtr native__this)
		{
			// When Java calls getPrinterStatus on an object with a managed peer, this finds the
			// peer and reads its PrinterStatus, so a managed override decides the result.
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrinterStatus;
		}
#pragma warning restore 0169

		static Delegate cb_closePrinter;
#pragma warning disable 0169
		static Delegate GetClosePrinterHandler ()
		{
			if (cb_closePrinter == null)
				cb_closePrinter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClosePrinter);
			return cb_closePrinter;
		}

		static void n_ClosePrinter (IntPtr jnienv, IntPtr native__this)
		{
			// The same pattern for closePrinter: the Java call is forwarded to the managed peer's
			// ClosePrinter.
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClosePrinter ();
		}
#pragma warning restore 0169

		public virtual unsafe int PrinterStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/method[@name='getPrinterStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPrinterStatus", "()I", "GetGetPrinterStatusHandler")]
			get {
				const string __id = "getPrinterStatus.()I";
				
				try {
					// Takes no arguments, hence null. The int from Java is returned unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/method[@name='closePrinter' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closePrinter", "()V", "GetClosePrinterHandler")]
		public virtual unsafe void ClosePrinter ()
		{
			const string __id = "closePrinter.()V";
			
			try {
				// A virtual void call with no arguments. Java-side exceptions are not caught here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/altadex/sdk/rahpos/rahyab/api/SDKManager;", "")]
		public static unsafe global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager GetInstance (global::Android.Content.Context p0)
		{
			// The Register attribute gives no handler for this static method, so Java calls to
			// getInstance are never routed into managed code.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/altadex/sdk/rahpos/rahyab/api/SDKManager;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null Context is passed to Java as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes ownership of the local reference that getInstance returned.
				return global::Java.Lang.Object.GetObject<Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_;
#pragma warning disable 0169
		static Delegate GetPrint_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_Handler ()
		{
			// Created once on first request, following the same caching pattern as the other
			// handlers.
			if (cb_print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_ == null)
				cb_print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_);
			return cb_print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_;
		}

		static int n_Print_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The SDKManager peer and both interface arguments are looked up with DoNotTransfer,
			// since the Java caller keeps ownership. Print's int result goes back to Java as is.
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData p0 = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IDataCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IDataCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Print (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/method[@name='print' and count(parameter)=2 and parameter[1][@type='com.altadex.sdk.rahpos.rahyab.api.PrintableData'] and parameter[2][@type='com.altadex.sdk.rahpos.rahyab.api.DataCallback']]"
		[global::Android.Runtime.Register ("print", "(Lcom/altadex/sdk/rahpos/rahyab/api/PrintableData;Lcom/altadex/sdk/rahpos/rahyab/api/DataCallback;)I", "GetPrint_Lcom_altadex_sdk_rahpos_rahyab_api_PrintableData_Lcom_altadex_sdk_rahpos_rahyab_api_DataCallback_Handler")]
		public virtual unsafe int Print (global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData p0, global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IDataCallback p1)
		{
			const string __id = "print.(Lcom/altadex/sdk/rahpos/rahyab/api/PrintableData;Lcom/altadex/sdk/rahpos/rahyab/api/DataCallback;)I";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Argument order follows the descriptor: PrintableData first, then DataCallback. A
				// null for either becomes a null Java reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java int result is passed back to the caller without any check.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_;
#pragma warning disable 0169
		static Delegate GetPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_Handler ()
		{
			// Created once and cached, like the other handlers. This delegate type takes six
			// pointers: the JNI environment, this, and the four purchase arguments.
			if (cb_purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_ == null)
				cb_purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_);
			return cb_purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_;
		}

		static void n_Purchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.SDKManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both Java strings are converted to managed strings with DoNotTransfer, so their
			// references stay with the Java caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback p3 = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Purchase returns nothing, so nothing is sent back to Java.
			__this.Purchase (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/class[@name='SDKManager']/method[@name='purchase' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.altadex.sdk.rahpos.rahyab.api.PaymentCallback']]"
		[global::Android.Runtime.Register ("purchase", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/altadex/sdk/rahpos/rahyab/api/PaymentCallback;)V", "GetPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_altadex_sdk_rahpos_rahyab_api_PaymentCallback_Handler")]
		public virtual unsafe void Purchase (global::Android.Content.Context p0, string p1, string p2, global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback p3)
		{
			const string __id = "purchase.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/altadex/sdk/rahpos/rahyab/api/PaymentCallback;)V";
			// The Java strings are created before the try block so the finally block can always
			// release them.
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				// The slots must follow the descriptor order of Context, String, String,
				// PaymentCallback. Reordering them would pass values of the wrong type to Java.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both string references are released after the call, even if Java throws, so
				// repeated purchases do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
