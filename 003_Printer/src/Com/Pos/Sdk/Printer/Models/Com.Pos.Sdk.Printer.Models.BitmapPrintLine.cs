/*
 * Wraps a Java print-line object that holds an Android Bitmap, adding a Bitmap property to the int
 * Position and Type it inherits from PrintLine. Each constructor creates the Java object through
 * JNI and binds its handle to this managed instance, and the Bitmap property calls Java's
 * getBitmap and setBitmap by name and signature. The static n_ callbacks run the other way. Java
 * reaches them through the delegates that the Get…Handler methods cache, and they forward to the
 * managed Bitmap property, so a managed subclass that overrides Bitmap is seen by Java code. Every
 * constructor and property call resolves its Java method through the one static _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Pos.Sdk.Printer.Models {
	[global::Android.Runtime.Register ("com/pos/sdk/printer/models/BitmapPrintLine", DoNotGenerateAcw=true)]
	public partial class BitmapPrintLine : global::Com.Pos.Sdk.Printer.Models.PrintLine {
		/// <summary>
		/// JNI reference to the Java BitmapPrintLine class, read from _members; `new` hides the
		/// PrintLine one so each class reports its own class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's own member table; without this override, calls would
		/// resolve against PrintLine's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this Java class and ThresholdType below with an instance's actual
		/// type to tell this binding apart from a managed subclass of it.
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
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference.
		/// </summary>
		protected BitmapPrintLine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the JNI class name to this managed type; the constructors and the Bitmap property
		/// look up their Java members through it by the name and signature strings they pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pos/sdk/printer/models/BitmapPrintLine", typeof (BitmapPrintLine));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/constructor[@name='BitmapPrintLine' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BitmapPrintLine () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				 			// GetType() is the runtime type, so a managed subclass gets an
				 			// instance of its own Java class; SetHandle takes ownership of the
				 			// local reference before FinishCreateInstance completes construction.
				 			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/constructor[@name='BitmapPrintLine' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register (".ctor", "(Landroid/graphics/Bitmap;)V", "")]
		public unsafe BitmapPrintLine (global::Android.Graphics.Bitmap? bitmap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				 // A null bitmap goes to Java as a null reference (IntPtr.Zero), so the Java
				 // constructor receives null.
				 __args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				 			o = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Bitmap;)V", GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Bitmap;)V", this, __args);
			} finally {
				// Keeps the managed bitmap wrapper reachable until the JNI call has used its
				// handle.
				global::System.GC.KeepAlive (bitmap);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/constructor[@name='BitmapPrintLine' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Landroid/graphics/Bitmap;I)V", "")]
		public unsafe BitmapPrintLine (global::Android.Graphics.Bitmap? bitmap, int position) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				 __args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				// position goes to Java as a plain int; its range is not checked here.
				__args [1] = new JniArgumentValue (position);
				 			o = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Bitmap;I)V", GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Bitmap;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Cached delegate through which Java's getBitmap reaches n_GetBitmap; it is built on first
		/// request.
		/// </summary>
		static Delegate? cb_getBitmap;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Bitmap getter, so the runtime can route Java
		/// calls to getBitmap to a managed override.
		/// </summary>
		static Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBitmap);
			return cb_getBitmap;
		}

		static IntPtr n_GetBitmap (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the wrapper does not take over Java's `this` reference, which stays
			// owned by the caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.BitmapPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Bitmap, so an override answers the call, and returns a new local
			// reference for JNI to hand back; a null Bitmap becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.Bitmap);
		}
#pragma warning restore 0169

		static Delegate? cb_setBitmap_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSetBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setBitmap_Landroid_graphics_Bitmap_ == null)
				cb_setBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBitmap_Landroid_graphics_Bitmap_);
			return cb_setBitmap_Landroid_graphics_Bitmap_;
		}

		static void n_SetBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.BitmapPrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_bitmap yields a null managed Bitmap, which is passed on to the setter
			// as null.
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			__this.Bitmap = bitmap;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/field[@name='bitmap']"
		public unsafe virtual global::Android.Graphics.Bitmap? Bitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/method[@name='getBitmap' and count(parameter)=0]"
			[Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler")]
			get {
				try {
					// TransferLocalRef lets the returned wrapper take over the local reference; a
					// null Java result becomes null.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBitmap.()Landroid/graphics/Bitmap;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='BitmapPrintLine']/method[@name='setBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[Register ("setBitmap", "(Landroid/graphics/Bitmap;)V", "GetSetBitmap_Landroid_graphics_Bitmap_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 // null is sent as a null Java reference; the KeepAlive below keeps the
					 // wrapper alive until the call returns.
					 __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBitmap.(Landroid/graphics/Bitmap;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
