/*
 * Wraps a Java text print line object so that .NET code can create one and read or change its
 * content, size, bold, italic and invert settings, with every call forwarded through JNI. Each
 * constructor and property accessor finds its Java member through the shared static _members
 * table, keyed by member name and JNI signature. The static n_ methods carry calls the other way:
 * Java calls them, they find the managed wrapper for the incoming handle, and they read or write
 * the matching virtual property. Each n_ method is reached through a delegate that its Get…Handler
 * method creates on first use and then caches in a static field.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Animation;
using Android.Hardware;
using Android.Text;
using Android.Graphics;
using Android.Content;
using Android.Graphics.Drawables;
using Java.IO;
using Java.Interop;

namespace Com.Pos.Sdk.Printer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']"
	[global::Android.Runtime.Register ("com/pos/sdk/printer/models/TextPrintLine", DoNotGenerateAcw=true)]
	public class TextPrintLine : global::Com.Pos.Sdk.Printer.Models.PrintLine {
		/// <summary>
		/// Hides the base class's class_ref so that code in this type gets the handle of the
		/// TextPrintLine Java class, read from _members, and not the handle of the PrintLine class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so that instance calls
		/// resolve against the TextPrintLine Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class this type's Java class handle and
		/// managed type as its reference points, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected TextPrintLine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TextPrintLine () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object is already attached when the wrapper is built for an existing Java
			// instance, so construction stops here and no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

				try {
					// Passes the runtime type from GetType(), so a managed subclass gets its own
					// registered Java peer class and not the plain TextPrintLine class.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Adopts the new local reference: TransferLocalRef makes the wrapper keep its
					// own reference and release the local one. The handle is set before
					// FinishCreateInstance runs the Java constructor on it.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated object; the signature must be the
					// same one that was passed to StartCreateInstance.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TextPrintLine (string? content) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Turns content into a local reference to a Java string; a null content becomes a Java
			// null reference.
			IntPtr native_content = JNIEnv.NewString (content);
			try {
				// Arguments go into a stack buffer in Java parameter order, matching the signature
				// (Ljava/lang/String;)V. In that signature, L…; marks an object type and V marks a
				// void return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_content);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the temporary Java string even when construction throws; the Java object
				// keeps whatever it stored from that string.
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe TextPrintLine (string? content, int position) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_content = JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (position);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;II)V", "")]
		public unsafe TextPrintLine (string? content, int position, int size) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_content = JNIEnv.NewString (content);
			try {
				// The slot order follows (Ljava/lang/String;II)V: content, then position, then
				// size.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (size);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;II)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;IIZ)V", "")]
		public unsafe TextPrintLine (string? content, int position, int size, bool bold) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_content = JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (size);
				__args [3] = new JniArgumentValue (bold);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIZ)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;IIZZ)V", "")]
		public unsafe TextPrintLine (string? content, int position, int size, bool bold, bool italic) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_content = JNIEnv.NewString (content);
			try {
				// Five slots are used; the last two hold the booleans bold and italic, matching
				// the two Z entries of (Ljava/lang/String;IIZZ)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (size);
				__args [3] = new JniArgumentValue (bold);
				__args [4] = new JniArgumentValue (italic);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIZZ)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIZZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/constructor[@name='TextPrintLine' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;IIZZZ)V", "")]
		public unsafe TextPrintLine (string? content, int position, int size, bool bold, bool italic, bool invert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_content = JNIEnv.NewString (content);
			try {
				// This overload has the longest list, with six slots. Each shorter overload drops
				// trailing arguments from this same order and leaves those settings to its
				// matching Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue (size);
				__args [3] = new JniArgumentValue (bold);
				__args [4] = new JniArgumentValue (italic);
				__args [5] = new JniArgumentValue (invert);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIZZZ)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIZZZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the cached JNI callback delegate for isBold; it stays null until GetIsBoldHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_isBold;
#pragma warning restore 0169

		/// <summary>
		/// Creates the delegate around n_IsBold on the first call and returns the cached one
		/// afterwards. Its name matches the third Register argument on the Bold getter, which is
		/// how the runtime finds it.
		/// </summary>
		static Delegate GetIsBoldHandler ()
		{
			if (cb_isBold == null)
				cb_isBold = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBold);
			return cb_isBold;
		}

		/// <summary>
		/// Entry point for Java calls to isBold. The first pointer is the JNI environment and the
		/// second is the Java object being called.
		/// </summary>
		static bool n_IsBold (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up, or creates, the managed wrapper for the Java object without taking over
			// the caller's reference. Reading Bold then dispatches to any managed override.
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Bold;
		}

#pragma warning disable 0169
		static Delegate? cb_setBold_Z;
#pragma warning restore 0169

		static Delegate GetSetBold_ZHandler ()
		{
			if (cb_setBold_Z == null)
				cb_setBold_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBold_Z);
			return cb_setBold_Z;
		}

		/// <summary>
		/// Entry point for Java calls to setBold; the Java boolean arrives already converted to a
		/// C# bool.
		/// </summary>
		static void n_SetBold_Z (IntPtr jnienv, IntPtr native__this, bool bold)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Bold = bold;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/method[@name='isBold' and count(parameter)=0]"
		public virtual unsafe bool Bold {
			// Binds the getter to Java isBold with signature ()Z and names GetIsBoldHandler as the
			// connector for calls coming from Java.
			[Register ("isBold", "()Z", "GetIsBoldHandler")]
			get {
				const string __id = "isBold.()Z";
				try {
					// Uses a virtual invocation, so an override in the Java object's actual class
					// runs. The key "isBold.()Z" joins the name and the signature and is used to
					// look up the method ID.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBold", "(Z)V", "GetSetBold_ZHandler")]
			set {
				const string __id = "setBold.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes value as the single Z argument of setBold.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getContent;
#pragma warning restore 0169

		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
			return cb_getContent;
		}

		/// <summary>
		/// Builds a new local reference to a Java string from the managed Content and hands it back
		/// to the Java caller as the method's result.
		/// </summary>
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Content);
		}

#pragma warning disable 0169
		static Delegate? cb_setContent_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetSetContent_Ljava_lang_String_Handler ()
		{
			if (cb_setContent_Ljava_lang_String_ == null)
				cb_setContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContent_Ljava_lang_String_);
			return cb_setContent_Ljava_lang_String_;
		}

		static void n_SetContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses DoNotTransfer because the incoming string reference belongs to the Java caller
			// and must not be freed here; a Java null becomes null.
			string? content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
			// The ! only silences nullability checking; a null string is still passed on to
			// Content.
			__this.Content = content!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/method[@name='getContent' and count(parameter)=0]"
		public virtual unsafe string? Content {
			[Register ("getContent", "()Ljava/lang/String;", "GetGetContentHandler")]
			get {
				const string __id = "getContent.()Ljava/lang/String;";
				try {
					// Gets back a local reference to a Java string, which may be null.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the string to .NET and releases the local
					// reference; a Java null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setContent", "(Ljava/lang/String;)V", "GetSetContent_Ljava_lang_String_Handler")]
			set {
				const string __id = "setContent.(Ljava/lang/String;)V";
				// Setting Content to null sends a Java null to setContent.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs after the Java method returns or throws, so the temporary string
					// reference is freed on both success and failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_isInvert;
#pragma warning restore 0169

		/// <summary>
		/// Uses the same create-once caching as GetIsBoldHandler, here for n_IsInvert.
		/// </summary>
		static Delegate GetIsInvertHandler ()
		{
			if (cb_isInvert == null)
				cb_isInvert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInvert);
			return cb_isInvert;
		}

		static bool n_IsInvert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Invert;
		}
#pragma warning disable 0169
		static Delegate? cb_setInvert_Z;
#pragma warning restore 0169

		static Delegate GetSetInvert_ZHandler ()
		{
			if (cb_setInvert_Z == null)
				cb_setInvert_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInvert_Z);
			return cb_setInvert_Z;
		}

		static void n_SetInvert_Z (IntPtr jnienv, IntPtr native__this, bool invert)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java call to setInvert into the managed Invert setter, where a managed
			// override would take effect.
			__this.Invert = invert;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/method[@name='isInvert' and count(parameter)=0]"
		public virtual unsafe bool Invert {
			[Register ("isInvert", "()Z", "GetIsInvertHandler")]
			get {
				// Invert reads Java isInvert, signature ()Z, through the same virtual dispatch
				// that Bold uses.
				const string __id = "isInvert.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setInvert", "(Z)V", "GetSetInvert_ZHandler")]
			set {
				const string __id = "setInvert.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_isItalic;
#pragma warning restore 0169

		static Delegate GetIsItalicHandler ()
		{
			// Italic follows the Bold pattern, with callbacks bound to isItalic and setItalic.
			if (cb_isItalic == null)
				cb_isItalic = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsItalic);
			return cb_isItalic;
		}

		static bool n_IsItalic (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Italic;
		}

#pragma warning disable 0169
		static Delegate? cb_setItalic_Z;
#pragma warning restore 0169

		static Delegate GetSetItalic_ZHandler ()
		{
			if (cb_setItalic_Z == null)
				cb_setItalic_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetItalic_Z);
			return cb_setItalic_Z;
		}

		static void n_SetItalic_Z (IntPtr jnienv, IntPtr native__this, bool italic)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Italic = italic;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/method[@name='isItalic' and count(parameter)=0]"
		public virtual unsafe bool Italic {
			[Register ("isItalic", "()Z", "GetIsItalicHandler")]
			get {
				const string __id = "isItalic.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setItalic", "(Z)V", "GetSetItalic_ZHandler")]
			set {
				const string __id = "setItalic.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getSize;
#pragma warning restore 0169

		/// <summary>
		/// Caches a delegate of shape _JniMarshal_PP_I, because getSize takes no arguments and
		/// returns a Java int.
		/// </summary>
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Answers a Java call to getSize with the managed Size, so a managed override supplies the
		/// value.
		/// </summary>
		static int n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size;
		}

#pragma warning disable 0169
		static Delegate? cb_setSize_I;
#pragma warning restore 0169

		static Delegate GetSetSize_IHandler ()
		{
			if (cb_setSize_I == null)
				cb_setSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSize_I);
			return cb_setSize_I;
		}

		/// <summary>
		/// Receives the Java int argument of setSize and stores it through the managed Size setter.
		/// </summary>
		static void n_SetSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::Com.Pos.Sdk.Printer.Models.TextPrintLine __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.TextPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Size = size;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='TextPrintLine']/method[@name='getSize' and count(parameter)=0]"
		public virtual unsafe int Size {
			[Register ("getSize", "()I", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSize", "(I)V", "GetSetSize_IHandler")]
			set {
				// The signature (I)V means one int goes in and nothing is returned.
				const string __id = "setSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared member table for this class. It binds the Java class name
		/// com/pos/sdk/printer/models/TextPrintLine to this type and resolves constructors and
		/// methods by name and signature. Every constructor, property accessor and class handle
		/// above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pos/sdk/printer/models/TextPrintLine", typeof (TextPrintLine));
	}
}
