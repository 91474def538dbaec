/*
 * Lets managed code and Java share one payment callback contract over JNI, in both directions.
 * When Java calls a callback on an object implemented in .NET, the runtime reaches a static n_
 * method through the Handler name in each Register attribute. That method wraps the JNI handles as
 * a managed IPaymentCallback and .NET strings, then calls the managed implementation. When .NET
 * holds a Java object that implements the interface, IPaymentCallbackInvoker wraps it: the
 * constructor checks the type and keeps its Java class as a global reference, and each public
 * method looks up and caches a method ID, converts strings, calls Java and frees those strings.
 * The four callbacks differ only in argument count and, for the failure callback, a leading int.
 */
using System;
using Android.Runtime;

namespace Com.Altadex.Sdk.Rahpos.Rahyab.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PaymentCallback']"
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/PaymentCallback", "", "Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallbackInvoker")]
	public interface IPaymentCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PaymentCallback']/method[@name='onPaymentInitializationFailed' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPaymentInitializationFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallbackInvoker, AarBindingCalsalin")]
		void OnPaymentInitializationFailed (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PaymentCallback']/method[@name='onPaymentSucceed' and count(parameter)=11 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPaymentSucceed", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallbackInvoker, AarBindingCalsalin")]
		void OnPaymentSucceed (string p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PaymentCallback']/method[@name='onPaymentFailed' and count(parameter)=13 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPaymentFailed", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallbackInvoker, AarBindingCalsalin")]
		void OnPaymentFailed (int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10, string p11, string p12);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.altadex.sdk.rahpos.rahyab.api']/interface[@name='PaymentCallback']/method[@name='onPaymentCancelled' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPaymentCancelled", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPaymentCancelled_Ljava_lang_String_Ljava_lang_String_Handler:Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallbackInvoker, AarBindingCalsalin")]
		void OnPaymentCancelled (string p0, string p1);

	}

	/// <summary>
	/// Wraps a Java object that implements the Java PaymentCallback interface so managed code can
	/// call it through IPaymentCallback. DoNotGenerateAcw tells the build not to emit a Java
	/// callable wrapper for this class, because the Java side already exists and this type only
	/// calls into it.
	/// </summary>
	[global::Android.Runtime.Register ("com/altadex/sdk/rahpos/rahyab/api/PaymentCallback", DoNotGenerateAcw=true)]
	internal class IPaymentCallbackInvoker : global::Java.Lang.Object, IPaymentCallback {

		/// <summary>
		/// Shared by all invoker instances. It holds the JNI class of the Java interface and ties
		/// it to this managed type, and java_class_ref, JniPeerMembers and ThresholdType all read
		/// from it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/altadex/sdk/rahpos/rahyab/api/PaymentCallback", typeof (IPaymentCallbackInvoker));

		/// <summary>
		/// Handle of the Java interface class itself, used only by Validate for the instance check.
		/// It differs from class_ref, which is the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class (class_ref) rather than the interface class.
		/// This is the same class that the method IDs in this invoker are resolved against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object, set once in the
		/// constructor. Every GetMethodID call below resolves against it, so it must exist before
		/// any callback is invoked, and the constructor ensures that it does.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed IPaymentCallback for a raw JNI handle through the runtime's peer
		/// lookup. The transfer argument says whether the wrapper takes over the handle's reference
		/// or leaves it with the caller.
		/// </summary>
		public static IPaymentCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPaymentCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so the type check happens before the base
		/// adopts the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any class implementing the interface, so a handle to an
			// implementing subclass passes. A handle to an unrelated Java object throws, and the
			// message names its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.altadex.sdk.rahpos.rahyab.api.PaymentCallback"));
			return handle;
		}

		/// <summary>
		/// The steps run in order: validate the handle, let the base adopt it according to
		/// transfer, then capture the object's class for later method lookups.
		/// </summary>
		public IPaymentCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is valid only within the current JNI
			// frame, while this invoker may be used long after that frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference keeps the class usable for method lookups on any
			// later call and from any thread.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is released right away, because leaving it would hold a slot in
			// the JNI local reference table until the frame ends.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the Java-to-managed delegate, created once per process and shared by
		/// every managed object that implements the interface.
		/// </summary>
		static Delegate cb_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given after the colon in the matching Register
		/// attribute, not through a direct call in this code. It registers the returned delegate as
		/// the native body of the Java method.
		/// </summary>
		static Delegate GetOnPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate is created on the first request and reused after that. Its Action shape
			// must match the n_ method exactly: the JNIEnv pointer, the Java this, then one IntPtr
			// per String argument, four type arguments in all here.
			if (cb_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_);
			return cb_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls the callback on an object implemented in .NET. native__this
		/// is the Java object, and native_p0 and native_p1 are its String arguments as JNI handles.
		/// </summary>
		static void n_OnPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because JNI owns these argument references for the duration of
			// the call. The lookup maps the Java object back to the managed implementation behind
			// it.
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each Java String is copied into a .NET string, so the managed implementation never
			// sees JNI handles.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnPaymentInitializationFailed (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID, where IntPtr.Zero means it has not been looked
		/// up yet. It is kept per instance because it is resolved against class_ref, which can
		/// differ between wrapped objects.
		/// </summary>
		IntPtr id_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Managed-to-Java direction: forwards the call to the wrapped Java object.
		/// </summary>
		public unsafe void OnPaymentInitializationFailed (string p0, string p1)
		{
			// The ID is looked up once by name and JNI signature. The signature, two Strings with
			// a void return, must match the Java declaration or GetMethodID finds nothing.
			if (id_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPaymentInitializationFailed", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString creates a Java String as a local reference that this method owns and must
			// delete after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// stackalloc keeps the argument block on the stack for this call only. Its length must
			// equal the signature's parameter count, which is two here.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// Blocks until the Java method returns. Arguments are passed by position, so slot 0
			// binds to the first parameter.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPaymentInitializationFailed_Ljava_lang_String_Ljava_lang_String_, __args);
			// Frees the temporary Java strings. Without these deletes, repeated calls from a
			// long-lived native frame would fill the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Static delegate cache for the success callback, filled on the first request by its
		/// Handler method.
		/// </summary>
		static Delegate cb_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Action has 13 type arguments: the JNIEnv pointer and the Java this, plus 11 IntPtrs
		/// for the 11 String parameters.
		/// </summary>
		static Delegate GetOnPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for the success callback. All eleven arguments arrive as JNI
		/// String handles in declaration order.
		/// </summary>
		static void n_OnPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8, IntPtr native_p9, IntPtr native_p10)
		{
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			string p9 = JNIEnv.GetString (native_p9, JniHandleOwnership.DoNotTransfer);
			string p10 = JNIEnv.GetString (native_p10, JniHandleOwnership.DoNotTransfer);
			// Strings are passed on in the same order they were read, so native_pN always ends up
			// as pN.
			__this.OnPaymentSucceed (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for the eleven-string success callback, resolved lazily against
		/// class_ref.
		/// </summary>
		IntPtr id_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Follows the same steps as OnPaymentInitializationFailed, scaled to eleven strings:
		/// resolve the ID once, make eleven local Java strings, call Java, then delete all eleven.
		/// </summary>
		public unsafe void OnPaymentSucceed (string p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10)
		{
			if (id_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPaymentSucceed", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p9 = JNIEnv.NewString (p9);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			// Eleven slots, one per String parameter. Index i holds native_pi, which matches
			// position i in the JNI signature.
			JValue* __args = stackalloc JValue [11];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (native_p6);
			__args [7] = new JValue (native_p7);
			__args [8] = new JValue (native_p8);
			__args [9] = new JValue (native_p9);
			__args [10] = new JValue (native_p10);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPaymentSucceed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			// Every reference created above is deleted, one per NewString call, so the local
			// reference count returns to where it started.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
			JNIEnv.DeleteLocalRef (native_p9);
			JNIEnv.DeleteLocalRef (native_p10);
		}

		/// <summary>
		/// Static delegate cache for the failure callback.
		/// </summary>
		static Delegate cb_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for the failure callback. p0 arrives as a plain int and needs no
		/// conversion, so only native_p1 through native_p12 are turned into strings.
		/// </summary>
		static void n_OnPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8, IntPtr native_p9, IntPtr native_p10, IntPtr native_p11, IntPtr native_p12)
		{
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			string p9 = JNIEnv.GetString (native_p9, JniHandleOwnership.DoNotTransfer);
			string p10 = JNIEnv.GetString (native_p10, JniHandleOwnership.DoNotTransfer);
			string p11 = JNIEnv.GetString (native_p11, JniHandleOwnership.DoNotTransfer);
			string p12 = JNIEnv.GetString (native_p12, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged, ahead of the twelve converted strings.
			__this.OnPaymentFailed (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for the failure callback, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Mirrors the other managed-to-Java calls, except that the leading int is passed by value
		/// and never becomes a JNI reference.
		/// </summary>
		public unsafe void OnPaymentFailed (int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10, string p11, string p12)
		{
			if (id_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPaymentFailed", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Only the twelve string parameters get local Java strings, and p0 has no counterpart
			// here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p9 = JNIEnv.NewString (p9);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			IntPtr native_p11 = JNIEnv.NewString (p11);
			IntPtr native_p12 = JNIEnv.NewString (p12);
			// Thirteen slots: index 0 holds the int and indices 1 to 12 hold the strings, so index
			// i still matches parameter pi.
			JValue* __args = stackalloc JValue [13];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (native_p6);
			__args [7] = new JValue (native_p7);
			__args [8] = new JValue (native_p8);
			__args [9] = new JValue (native_p9);
			__args [10] = new JValue (native_p10);
			__args [11] = new JValue (native_p11);
			__args [12] = new JValue (native_p12);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPaymentFailed_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			// Twelve deletes match the twelve NewString calls. p0 is not deleted because it was
			// never a reference.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
			JNIEnv.DeleteLocalRef (native_p9);
			JNIEnv.DeleteLocalRef (native_p10);
			JNIEnv.DeleteLocalRef (native_p11);
			JNIEnv.DeleteLocalRef (native_p12);
		}

		/// <summary>
		/// Static delegate cache for the cancellation callback, with the same shape as the
		/// initialization-failure one.
		/// </summary>
		static Delegate cb_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this method by name through the Register attribute. The delegate
		/// takes JNIEnv, the Java this and two String handles.
		/// </summary>
		static Delegate GetOnPaymentCancelled_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPaymentCancelled_Ljava_lang_String_Ljava_lang_String_);
			return cb_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for cancellation: converts the two String handles and calls the
		/// managed implementation.
		/// </summary>
		static void n_OnPaymentCancelled_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback __this = global::Java.Lang.Object.GetObject<global::Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPaymentCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnPaymentCancelled (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for the cancellation callback, resolved on first use.
		/// </summary>
		IntPtr id_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnPaymentCancelled (string p0, string p1)
		{
			if (id_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPaymentCancelled", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local Java strings, released after CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPaymentCancelled_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
