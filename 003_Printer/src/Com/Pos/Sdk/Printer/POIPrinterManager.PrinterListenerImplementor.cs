/*
 * Lets .NET code and Java exchange printer-job callbacks through one listener interface with three
 * events: an error carrying an int and a string, a finish, and a start. Managed implementations
 * receive calls from Java through the static n_ methods. Java reaches those methods via delegates
 * that the Get…Handler methods build lazily and that the interface's Register attributes name.
 * IPrinterListenerInvoker covers the opposite direction: it wraps a Java object implementing the
 * interface and calls its methods by JNI. Its constructor sets class_ref, which every outbound
 * call needs for method lookup and which Dispose releases.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Pos.Sdk.Printer {
	partial class POIPrinterManager {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/interface[@name='POIPrinterManager.IPrinterListener']"
		[Register ("com/pos/sdk/printer/POIPrinterManager$IPrinterListener", "", "Com.Pos.Sdk.Printer.POIPrinterManager/IPrinterListenerInvoker")]
		public partial interface IPrinterListener : IJavaObject, IDisposable, IJavaPeerable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/interface[@name='POIPrinterManager.IPrinterListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Pos.Sdk.Printer.POIPrinterManager/IPrinterListenerInvoker, SynoRen")]
			void OnError (int p0, string? p1);
			
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/interface[@name='POIPrinterManager.IPrinterListener']/method[@name='onFinish' and count(parameter)=0]"
			[Register ("onFinish", "()V", "GetOnFinishHandler:Com.Pos.Sdk.Printer.POIPrinterManager/IPrinterListenerInvoker, SynoRen")]
			void OnFinish ();
			
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/interface[@name='POIPrinterManager.IPrinterListener']/method[@name='onStart' and count(parameter)=0]"
			[Register ("onStart", "()V", "GetOnStartHandler:Com.Pos.Sdk.Printer.POIPrinterManager/IPrinterListenerInvoker, SynoRen")]
			void OnStart ();
			
		}
		
		[global::Android.Runtime.Register ("com/pos/sdk/printer/POIPrinterManager$IPrinterListener", DoNotGenerateAcw=true)]
		internal partial class IPrinterListenerInvoker : global::Java.Lang.Object, IPrinterListener {
			
			/// <summary>
			/// Shared by all invokers; java_class_ref reads the interface's class handle from it,
			/// and Validate checks each wrapped handle against that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pos/sdk/printer/POIPrinterManager$IPrinterListener", typeof (IPrinterListenerInvoker));
			
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not the
			/// interface; method IDs are resolved against it, so it must stay valid until Dispose.
			/// </summary>
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so an object that does not
			/// implement the interface is rejected with an InvalidCastException naming its real
			/// class instead of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type '" +
							"com.pos.sdk.printer.POIPrinterManager.IPrinterListener" + "'.");
				return handle;
			}

			/// <summary>
			/// The reference is deleted only when set and is then zeroed, so a second Dispose does
			/// not delete it twice; base disposal follows to release the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public static IPrinterListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPrinterListener> (handle, transfer);
			}

			/// <summary>
			/// GetObjectClass yields a local reference that dies with the current JNI frame, so it
			/// is promoted to a global one for the invoker's lifetime and the local copy is freed
			/// at once.
			/// </summary>
			public IPrinterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
#pragma warning disable 0169
			
			/// <summary>
			/// Kept in a static field so the delegate handed to native code stays reachable; it is
			/// built on the first request and reused afterwards.
			/// </summary>
			static Delegate? cb_onError_ILjava_lang_String_;
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ is null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls onError on a managed listener; DoNotTransfer leaves both
			/// incoming references owned by the caller, and the jstring becomes a .NET string
			/// before forwarding.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.OnError (p0, p1);
			}
#pragma warning restore 0169
			
			/// <summary>
			/// Zero means not yet looked up; the ID is fetched once per invoker, on the first call.
			/// </summary>
			IntPtr id_onError_ILjava_lang_String_;
			public unsafe void OnError (int p0, string? p1)
			{
				if (id_onError_ILjava_lang_String_ == IntPtr.Zero)
					id_onError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(ILjava/lang/String;)V");
				// The Java string is a local reference freed after the call. For OnError(5,
				// "jam"), slot 0 holds the int 5 and slot 1 the string reference, matching
				// (ILjava/lang/String;)V.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_ILjava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			
			static Delegate? cb_onFinish;
			static Delegate GetOnFinishHandler ()
			{
				if (cb_onFinish is null)
					cb_onFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFinish);
				return cb_onFinish;
			}

			static void n_OnFinish (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFinish ();
			}
#pragma warning restore 0169
			
			IntPtr id_onFinish;
			/// <summary>
			/// Looks up onFinish once, then calls it with no argument array, as the ()V signature
			/// requires.
			/// </summary>
			public unsafe void OnFinish ()
			{
				if (id_onFinish == IntPtr.Zero)
					id_onFinish = JNIEnv.GetMethodID (class_ref, "onFinish", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFinish);
			}
			
			static Delegate? cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart is null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStart);
				return cb_onStart;
			}

			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStart ();
			}
#pragma warning restore 0169
			
			IntPtr id_onStart;
			/// <summary>
			/// Mirrors OnFinish for onStart, with its own cached method ID.
			/// </summary>
			public unsafe void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onStart);
			}
			
		}
	}
}
