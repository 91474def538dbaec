/*
 * Exposes a Java printer manager to .NET code, which creates it with an Android Context. The code
 * configures it through line spacing, a font path and a gray value, fills it with lines, advances
 * it with line wraps, and starts it with a listener that reports start, finish or error. Lines are
 * added either one PrintLine at a time or as a list of TextPrintLine, and the state and the two
 * lengths are read back as properties. Every public member forwards to its Java method through the
 * shared _members cache, keyed by name and JNI signature. Each static n_ method and its lazily
 * built delegate let Java calls reach a managed override. JNI references made for arguments are
 * freed in finally blocks, and managed arguments are kept alive until the call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Text;
using Com.Pos.Sdk.Printer.Models;

namespace Com.Pos.Sdk.Printer
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']"
    [global::Android.Runtime.Register("com/pos/sdk/printer/POIPrinterManager", DoNotGenerateAcw = true)]
    public partial class POIPrinterManager : global::Java.Lang.Object
    {
        /// <summary>
        /// One cache of JNI class and method data for the bound Java class, shared by all
        /// instances; every Invoke… call below and class_ref go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pos/sdk/printer/POIPrinterManager", typeof(POIPrinterManager));

        /// <summary>
        /// Hides the inherited member of the same name and returns the Java class handle held by
        /// _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
        /// managed type this binding stops at, so it can tell this type apart from a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer states whether the wrapper
        /// takes over the given reference.
        /// </summary>
        protected POIPrinterManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Passes a zero handle to the base, so no Java object exists yet; if a handle is already
        /// set at this point, the Java object was created elsewhere and a second one must not be
        /// made.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe POIPrinterManager(global::Android.Content.Context? context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context becomes a Java null argument.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // StartCreateInstance allocates the Java object, SetHandle makes this wrapper own
                // its local reference, and only then can FinishCreateInstance run the Java
                // constructor against this peer.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps the context wrapper, and so the handle passed above, alive until the
                // constructor has finished, even if it throws.
                global::System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getBeforePrinterLength; the static field
        /// keeps it reachable once it is handed to native code.
        /// </summary>
        static Delegate? cb_getBeforePrinterLength;
#pragma warning disable 0169
        static Delegate GetGetBeforePrinterLengthHandler()
        {
            if (cb_getBeforePrinterLength is null)
                cb_getBeforePrinterLength = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_D)n_GetBeforePrinterLength);
            return cb_getBeforePrinterLength;
        }

        /// <summary>
        /// Java reaches this when it calls getBeforePrinterLength on an object backed by a managed
        /// subclass; it finds the managed peer without taking ownership of the reference and
        /// returns the property's value.
        /// </summary>
        static double n_GetBeforePrinterLength(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.BeforePrinterLength;
        }
#pragma warning restore 0169

        public virtual unsafe double BeforePrinterLength
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='getBeforePrinterLength' and count(parameter)=0]"
            [global::Android.Runtime.Register("getBeforePrinterLength", "()D", "GetGetBeforePrinterLengthHandler")]
            get
            {
                // The empty finally has nothing to release because no argument was converted.
                try
                {
                    // The key is the Java name plus the JNI signature: ()D takes no arguments and
                    // returns a double, so null is passed for the argument array.
                    global::System.Double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod("getBeforePrinterLength.()D", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_getPrinterLength;
#pragma warning disable 0169
        static Delegate GetGetPrinterLengthHandler()
        {
            if (cb_getPrinterLength is null)
                cb_getPrinterLength = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_D)n_GetPrinterLength);
            return cb_getPrinterLength;
        }

        static double n_GetPrinterLength(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same forwarding as the before-length handler, here for getPrinterLength.
            return __this.PrinterLength;
        }
#pragma warning restore 0169

        public virtual unsafe double PrinterLength
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='getPrinterLength' and count(parameter)=0]"
            [global::Android.Runtime.Register("getPrinterLength", "()D", "GetGetPrinterLengthHandler")]
            get
            {
                try
                {
                    // Returns the Java value unchanged; the unit and meaning of the length come
                    // from the Java side.
                    global::System.Double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod("getPrinterLength.()D", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_getPrinterState;
#pragma warning disable 0169
        static Delegate GetGetPrinterStateHandler()
        {
            if (cb_getPrinterState is null)
                cb_getPrinterState = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetPrinterState);
            return cb_getPrinterState;
        }

        static int n_GetPrinterState(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed property so a subclass override answers Java's getPrinterState.
            return __this.PrinterState;
        }
#pragma warning restore 0169

        public virtual unsafe int PrinterState
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='getPrinterState' and count(parameter)=0]"
            [global::Android.Runtime.Register("getPrinterState", "()I", "GetGetPrinterStateHandler")]
            get
            {
                try
                {
                    int __ret = _members.InstanceMethods.InvokeVirtualInt32Method("getPrinterState.()I", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_addPrintLine_Lcom_pos_sdk_printer_models_PrintLine_;
#pragma warning disable 0169
        static Delegate GetAddPrintLine_Lcom_pos_sdk_printer_models_PrintLine_Handler()
        {
            if (cb_addPrintLine_Lcom_pos_sdk_printer_models_PrintLine_ is null)
                cb_addPrintLine_Lcom_pos_sdk_printer_models_PrintLine_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddPrintLine_Lcom_pos_sdk_printer_models_PrintLine_);
            return cb_addPrintLine_Lcom_pos_sdk_printer_models_PrintLine_;
        }

        static void n_AddPrintLine_Lcom_pos_sdk_printer_models_PrintLine_(IntPtr jnienv, IntPtr native__this, IntPtr native_line)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming line reference without taking ownership, then dispatches to the
            // managed AddPrintLine, which may be an override.
            global::Com.Pos.Sdk.Printer.Models.PrintLine? line = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.Models.PrintLine>(native_line, JniHandleOwnership.DoNotTransfer)!;
            __this.AddPrintLine(line);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='addPrintLine' and count(parameter)=1 and parameter[1][@type='com.pos.sdk.printer.models.PrintLine']]"
        [global::Android.Runtime.Register("addPrintLine", "(Lcom/pos/sdk/printer/models/PrintLine;)V", "GetAddPrintLine_Lcom_pos_sdk_printer_models_PrintLine_Handler")]
        public virtual unsafe void AddPrintLine(global::Com.Pos.Sdk.Printer.Models.PrintLine? line)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null line is sent as a Java null; otherwise the line's existing handle is
                // passed, with no new reference made.
                __args[0] = new JniArgumentValue((line == null) ? IntPtr.Zero : line.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("addPrintLine.(Lcom/pos/sdk/printer/models/PrintLine;)V", this, __args);
            }
            finally
            {
                // Keeps line alive until Java has returned, so its handle cannot be released
                // mid-call.
                global::System.GC.KeepAlive(line);
            }
        }

        /// <summary>
        /// Separate delegate and handler for the list overload, since both overloads share the Java
        /// name addPrintLine and differ only in signature.
        /// </summary>
        static Delegate? cb_addPrintLine_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetAddPrintLine_Ljava_util_List_Handler()
        {
            if (cb_addPrintLine_Ljava_util_List_ is null)
                cb_addPrintLine_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddPrintLine_Ljava_util_List_);
            return cb_addPrintLine_Ljava_util_List_;
        }

        static void n_AddPrintLine_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_line)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // FromJniHandle presents the Java list as an IList<TextPrintLine>, so the managed
            // override receives a .NET collection.
            global::System.Collections.Generic.IList<global::Com.Pos.Sdk.Printer.Models.TextPrintLine>? line = global::Android.Runtime.JavaList<global::Com.Pos.Sdk.Printer.Models.TextPrintLine>.FromJniHandle(native_line, JniHandleOwnership.DoNotTransfer)!;
            __this.AddPrintLine(line);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='addPrintLine' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.pos.sdk.printer.models.TextPrintLine&gt;']]"
        [global::Android.Runtime.Register("addPrintLine", "(Ljava/util/List;)V", "GetAddPrintLine_Ljava_util_List_Handler")]
        public virtual unsafe void AddPrintLine(global::System.Collections.Generic.IList<global::Com.Pos.Sdk.Printer.Models.TextPrintLine>? line)
        {
            // ToLocalJniHandle yields a local JNI reference for the list; it is taken before the
            // try so the finally can free it after the Java call, whether or not that call throws.
            IntPtr native_line = global::Android.Runtime.JavaList<global::Com.Pos.Sdk.Printer.Models.TextPrintLine>.ToLocalJniHandle(line);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_line);
                // Selects the list overload by its (Ljava/util/List;)V signature rather than the
                // PrintLine one.
                _members.InstanceMethods.InvokeVirtualVoidMethod("addPrintLine.(Ljava/util/List;)V", this, __args);
            }
            finally
            {
                // Frees the local list reference first, then keeps the managed list alive up to
                // this point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_line);
                global::System.GC.KeepAlive(line);
            }
        }

        static Delegate? cb_beginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_;
#pragma warning disable 0169
        static Delegate GetBeginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_Handler()
        {
            if (cb_beginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_ is null)
                cb_beginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_BeginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_);
            return cb_beginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_;
        }

        static void n_BeginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_printerListener)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // When the Java listener has no managed peer, the interface's Register attribute
            // directs GetObject to wrap it in IPrinterListenerInvoker, so managed calls on it go
            // back to Java.
            global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener? printerListener = global::Java.Lang.Object.GetObject<global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener>(native_printerListener, JniHandleOwnership.DoNotTransfer)!;
            __this.BeginPrint(printerListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='beginPrint' and count(parameter)=1 and parameter[1][@type='com.pos.sdk.printer.POIPrinterManager.IPrinterListener']]"
        [global::Android.Runtime.Register("beginPrint", "(Lcom/pos/sdk/printer/POIPrinterManager$IPrinterListener;)V", "GetBeginPrint_Lcom_pos_sdk_printer_POIPrinterManager_IPrinterListener_Handler")]
        public virtual unsafe void BeginPrint(global::Com.Pos.Sdk.Printer.POIPrinterManager.IPrinterListener? printerListener)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The listener is cast to Java.Lang.Object to read its handle, so an
                // implementation not derived from that class makes this cast throw
                // InvalidCastException.
                __args[0] = new JniArgumentValue(printerListener == null ? IntPtr.Zero : ((global::Java.Lang.Object)printerListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("beginPrint.(Lcom/pos/sdk/printer/POIPrinterManager$IPrinterListener;)V", this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until beginPrint returns.
                global::System.GC.KeepAlive(printerListener);
            }
        }

        static Delegate? cb_cleanCache;
#pragma warning disable 0169
        static Delegate GetCleanCacheHandler()
        {
            if (cb_cleanCache is null)
                cb_cleanCache = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_CleanCache);
            return cb_cleanCache;
        }

        static void n_CleanCache(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.CleanCache();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='cleanCache' and count(parameter)=0]"
        [global::Android.Runtime.Register("cleanCache", "()V", "GetCleanCacheHandler")]
        public virtual unsafe void CleanCache()
        {
            try
            {
                // Calls cleanCache with no arguments; like Open and Close, it only forwards, and
                // no order between these calls is checked here.
                _members.InstanceMethods.InvokeVirtualVoidMethod("cleanCache.()V", this, null);
            }
            finally
            {
            }
        }

        static Delegate? cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler()
        {
            if (cb_close is null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Close);
            return cb_close;
        }

        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='close' and count(parameter)=0]"
        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            try
            {
                // Forwards close with no arguments; nothing in this wrapper tracks whether Open
                // was called first.
                _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
            }
            finally
            {
            }
        }

        static Delegate? cb_lineWrap_I;
#pragma warning disable 0169
        static Delegate GetLineWrap_IHandler()
        {
            if (cb_lineWrap_I is null)
                cb_lineWrap_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_LineWrap_I);
            return cb_lineWrap_I;
        }

        static void n_LineWrap_I(IntPtr jnienv, IntPtr native__this, int value)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the int received from Java to the managed LineWrap, which may be an
            // override.
            __this.LineWrap(value);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='lineWrap' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("lineWrap", "(I)V", "GetLineWrap_IHandler")]
        public virtual unsafe void LineWrap(int value)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The count is passed through unchanged; there is no range check in managed code,
                // so zero or negative values reach Java as given.
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("lineWrap.(I)V", this, __args);
            }
            finally
            {
            }
        }

        static Delegate? cb_open;
#pragma warning disable 0169
        static Delegate GetOpenHandler()
        {
            if (cb_open is null)
                cb_open = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Open);
            return cb_open;
        }

        static void n_Open(IntPtr jnienv, IntPtr native__this)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Open();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='open' and count(parameter)=0]"
        [global::Android.Runtime.Register("open", "()V", "GetOpenHandler")]
        public virtual unsafe void Open()
        {
            try
            {
                // Forwards open; the wrapper keeps no open or closed flag of its own.
                _members.InstanceMethods.InvokeVirtualVoidMethod("open.()V", this, null);
            }
            finally
            {
            }
        }

        static Delegate? cb_setLineSpace_I;
#pragma warning disable 0169
        static Delegate GetSetLineSpace_IHandler()
        {
            if (cb_setLineSpace_I is null)
                cb_setLineSpace_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetLineSpace_I);
            return cb_setLineSpace_I;
        }

        static void n_SetLineSpace_I(IntPtr jnienv, IntPtr native__this, int line)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetLineSpace(line);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='setLineSpace' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setLineSpace", "(I)V", "GetSetLineSpace_IHandler")]
        public virtual unsafe void SetLineSpace(int line)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Line spacing is passed as a raw int, in whatever unit the Java method uses.
                __args[0] = new JniArgumentValue(line);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLineSpace.(I)V", this, __args);
            }
            finally
            {
            }
        }

        static Delegate? cb_setPrintFont_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPrintFont_Ljava_lang_String_Handler()
        {
            if (cb_setPrintFont_Ljava_lang_String_ is null)
                cb_setPrintFont_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetPrintFont_Ljava_lang_String_);
            return cb_setPrintFont_Ljava_lang_String_;
        }

        static void n_SetPrintFont_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming jstring is converted to a .NET string without taking ownership of the
            // reference.
            string? path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPrintFont(path);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='setPrintFont' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setPrintFont", "(Ljava/lang/String;)V", "GetSetPrintFont_Ljava_lang_String_Handler")]
        public virtual unsafe void SetPrintFont(string? path)
        {
            // NewString creates a local Java string outside the try, and the finally deletes it
            // once setPrintFont returns or throws.
            IntPtr native_path = JNIEnv.NewString(path);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_path);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setPrintFont.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_path);
            }
        }

        static Delegate? cb_setPrintGray_I;
#pragma warning disable 0169
        static Delegate GetSetPrintGray_IHandler()
        {
            if (cb_setPrintGray_I is null)
                cb_setPrintGray_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetPrintGray_I);
            return cb_setPrintGray_I;
        }

        static void n_SetPrintGray_I(IntPtr jnienv, IntPtr native__this, int gray)
        {
            POIPrinterManager __this = global::Java.Lang.Object.GetObject<POIPrinterManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPrintGray(gray);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pos.sdk.printer']/class[@name='POIPrinterManager']/method[@name='setPrintGray' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setPrintGray", "(I)V", "GetSetPrintGray_IHandler")]
        public virtual unsafe void SetPrintGray(int gray)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The gray level is passed as given; its valid range is not checked here.
                __args[0] = new JniArgumentValue(gray);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setPrintGray.(I)V", this, __args);
            }
            finally
            {
            }
        }
    }
}
