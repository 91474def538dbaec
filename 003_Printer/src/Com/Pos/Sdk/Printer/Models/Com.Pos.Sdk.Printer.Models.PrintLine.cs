/*
 * Wraps the Java base class for print lines and exposes two int properties, Position and Type,
 * which are backed by Java getters and setters. A managed call to either property goes through the
 * static _members table to the Java method. Each n_ callback goes the other way, letting Java
 * reach a managed override through the delegate that its Get…Handler method caches.
 * BitmapPrintLine derives from this class and supplies its own member table and class handles.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Pos.Sdk.Printer.Models {
	[global::Android.Runtime.Register ("com/pos/sdk/printer/models/PrintLine", DoNotGenerateAcw=true)]
	public partial class PrintLine : global::Java.Lang.Object {
		/// <summary>
		/// JNI reference to the Java PrintLine class; subclasses hide it with their own.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for JNI calls on this type; a subclass overrides it so that its calls
		/// resolve against its own Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this Java class and ThresholdType with an instance's actual type to
		/// tell this binding apart from a managed subclass.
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
		/// Wraps a Java object that already exists; transfer decides whether the wrapper takes over
		/// the given reference.
		/// </summary>
		protected PrintLine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the JNI class name to PrintLine; the constructor and both properties find their
		/// Java members through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pos/sdk/printer/models/PrintLine", typeof (PrintLine));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/constructor[@name='PrintLine' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PrintLine () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so an existing Java object is not
			// duplicated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				 			// GetType() here is System.Object.GetType, not the Type property
				 			// below; the runtime type lets a managed subclass get its own Java
				 			// class. SetHandle owns the local reference before
				 			// FinishCreateInstance completes construction.
				 			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's getPosition, built on first request by GetGetPositionHandler.
		/// </summary>
		static Delegate? cb_getPosition;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Position getter, so the runtime can route Java
		/// calls to a managed override.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPosition);
			return cb_getPosition;
		}

		static int n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for Java's `this` without taking over its reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.PrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Position, so a subclass override answers Java's call.
			return __this.Position;
		}
#pragma warning restore 0169

		static Delegate? cb_setPosition_I;
#pragma warning disable 0169
		static Delegate GetSetPosition_IHandler ()
		{
			if (cb_setPosition_I == null)
				cb_setPosition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPosition_I);
			return cb_setPosition_I;
		}

		/// <summary>
		/// Java's int arrives unchanged and is assigned through the virtual setter, so an override
		/// sees it.
		/// </summary>
		static void n_SetPosition_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.PrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Position = position;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/field[@name='position']"
		public unsafe virtual int Position {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/method[@name='getPosition' and count(parameter)=0]"
			[Register ("getPosition", "()I", "GetGetPositionHandler")]
			get {
				try {
					// No range check: whatever int Java's getPosition returns is passed back as
					// is.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPosition.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/method[@name='setPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPosition", "(I)V", "GetSetPosition_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any int is passed straight to Java's setPosition; nothing here limits its
					// range.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPosition.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's getType, filled lazily by GetGetTypeHandler in the same way
		/// as the Position ones.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Despite its name, this is unrelated to System.Object.GetType; it returns the int Type
		/// property to Java.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.PrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Type;
		}
#pragma warning restore 0169

		static Delegate? cb_setType_I;
#pragma warning disable 0169
		static Delegate GetSetType_IHandler ()
		{
			if (cb_setType_I == null)
				cb_setType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetType_I);
			return cb_setType_I;
		}

		static void n_SetType_I (IntPtr jnienv, IntPtr native__this, int type)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.PrintLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Type = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/field[@name='type']"
		public unsafe virtual int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				try {
					// Calls Java's getType by name and signature; the int comes back unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer.models']/class[@name='PrintLine']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setType", "(I)V", "GetSetType_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any int value is passed to Java's setType without a check here.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setType.(I)V", this, __args);
				} finally {
				}
			}
		}
	}
}
