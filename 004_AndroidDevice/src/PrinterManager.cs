/*
 * Wraps the Java class android/device/PrinterManager for C# code through JNI. Each public member
 * looks up its Java method ID once, packs its arguments into a JValue array, calls the Java method
 * on the wrapped object and returns the Java result unchanged. The class handle and every method
 * ID live in static fields shared by all instances and are filled on first use. When the runtime
 * type is a managed subclass, calls go nonvirtually to the Java PrinterManager code. The n_*
 * callbacks in the second half let Java calls reach managed overrides. Java strings created for
 * arguments are released after each call.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Graphics;


namespace Android.Device
{
	// Metadata.xml XPath class reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']"
	[global::Android.Runtime.Register ("android/device/PrinterManager", DoNotGenerateAcw=true)]
	public class PrinterManager : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference for android/device/PrinterManager. It starts as
		/// IntPtr.Zero, and JNIEnv.FindClass fills it through the ref argument on the first read of
		/// class_ref. Later reads reuse the stored handle, so the class lookup is not repeated for
		/// every method-ID lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every lazy GetMethodID call and the exact-type constructor path read this property, so
		/// the class handle it returns is the one against which all cached id_* fields were
		/// resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/device/PrinterManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class whose own implementation the CallNonvirtual* branches run. Together
		/// with ThresholdType it decides how each wrapper dispatches.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares GetType() with this type. When they are equal, the object is a
		/// plain PrinterManager and an ordinary virtual Java call is made. When they differ, the
		/// object is a managed subclass whose overrides are reachable from Java through the n_*
		/// callbacks. A virtual call could then come back into an override that calls base and
		/// loop, so the nonvirtual call is used instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PrinterManager); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object. The
		/// ownership flag tells the base class whether it takes over the passed reference or leaves
		/// it with the caller.
		/// </summary>
		protected PrinterManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor "()V". It is used only when the instance
		/// is exactly PrinterManager and is resolved once against class_ref.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/constructor[@name='PrinterManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PrinterManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, for example when the object
			// was created from the Java side and is being given its managed half. Returning here
			// prevents a second Java object from being created and bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type, not of PrinterManager. For that reason the instance is created
				// from GetType() with the "()V" signature rather than from class_ref and id_ctor.
				if (GetType () != typeof (PrinterManager)) {
					// TransferLocalRef hands the new local reference to this object, which takes
					// ownership of it. FinishCreateInstance must follow, because it runs the Java
					// constructor on the instance that was just allocated.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Returning here keeps the exact-type path below from creating a second Java
					// object for the same wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor ID is looked up on the first construction and
				// reused for every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the PrinterManager constructor on the allocated object. Only after this
				// step is Handle a fully constructed Java object that the other members can call.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for Java getStatus with signature ()I, backing the Status property. The int
		/// comes back exactly as Java returns it; this class gives the values no meaning of its
		/// own.
		/// </summary>
		static IntPtr id_getStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='getStatus' and count(parameter)=0]"
		public virtual int Status
		{
			// The third Register argument names the static method GetGetStatusHandler below. That
			// method is found by this string, so renaming either one alone breaks Java-to-managed
			// calls of getStatus for subclasses. The same pairing holds for every Register
			// attribute in this class.
			[Register ("getStatus", "()I", "GetGetStatusHandler")]
			get { 
				// IntPtr.Zero marks the ID as not yet resolved. The first read resolves it against
				// class_ref, and later reads skip the lookup.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				try {
					// In the subclass branch, the method ID is resolved on ThresholdClass by name
					// and signature on every call and is not stored in id_getStatus. Each wrapper
					// below repeats this two-way dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for Java getTemp ()I, backing the Temp property. It follows the same
		/// lazy-lookup and dispatch pattern as Status.
		/// </summary>
		static IntPtr id_getTemp;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='getTemp' and count(parameter)=0]"
		public virtual int Temp
		{
			// Paired by name with GetGetTempHandler, whose n_GetTemp callback reads this property.
			[Register ("getTemp", "()I", "GetGetTempHandler")]
			get { 
				if (id_getTemp == IntPtr.Zero)
					id_getTemp = JNIEnv.GetMethodID (class_ref, "getTemp", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTemp);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTemp", "()I"));
				} finally {
				}
			}
		}
		
		

		/// <summary>
		/// Cached ID for Java clearPage ()I. ClearPage sends no arguments and returns the Java int
		/// untouched, so checking the result is left to the caller.
		/// </summary>
		static IntPtr id_clearPage;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='clearPage' and count(parameter)=0]"
		[Register ("clearPage", "()I", "GetClearPageHandler")]
		public virtual int ClearPage ()
		{
			if (id_clearPage == IntPtr.Zero)
				id_clearPage = JNIEnv.GetMethodID (class_ref, "clearPage", "()I");
			try {
				// A plain PrinterManager goes through CallIntMethod with the cached ID. A subclass
				// goes through CallNonvirtualIntMethod so that the Java PrinterManager code runs.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_clearPage);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPage", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for Java close with signature ()I. Close returns an int, while Prn_close binds
		/// to a different Java method, prn_close, whose signature is ()V and returns nothing.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()I", "GetCloseHandler")]
		public virtual int Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_close);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for drawBarcode with signature (Ljava/lang/String;IIIIII)I. The Java method
		/// takes one string followed by six ints, which match data, x, y, barcodetype, width,
		/// height and rotate in that order.
		/// </summary>
		static IntPtr id_drawBarcode_Ljava_lang_String_IIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='drawBarcode' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("drawBarcode", "(Ljava/lang/String;IIIIII)I", "GetDrawBarcode_Ljava_lang_String_IIIIIIHandler")]
		public virtual unsafe int DrawBarcode (string data, int x, int y, int barcodetype, int width, int height, int rotate)
		{
			if (id_drawBarcode_Ljava_lang_String_IIIIII == IntPtr.Zero)
				id_drawBarcode_Ljava_lang_String_IIIIII = JNIEnv.GetMethodID (class_ref, "drawBarcode", "(Ljava/lang/String;IIIIII)I");
			// The C# string is copied into a new Java string local reference before the try block.
			// This way the finally block always has exactly this reference to release once the
			// call returns or throws.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				// Seven stack slots, one per Java parameter and living only for this call. The
				// slot index must follow the JNI signature order: for example, rotate must sit in
				// slot 6 because it is the seventh parameter, and swapping two int assignments
				// would still compile but pass the wrong values.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (barcodetype);
				__args [4] = new JValue (width);
				__args [5] = new JValue (height);
				__args [6] = new JValue (rotate);
				int __ret;
				// Same dispatch as elsewhere. The args pointer is passed with either call, so both
				// paths receive the identical argument array.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_drawBarcode_Ljava_lang_String_IIIIII, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawBarcode", "(Ljava/lang/String;IIIIII)I"), __args);
				// The result is stored in __ret and returned after the call so that the finally
				// block runs before the method returns.
				return __ret;
			} finally {
				// Releases the Java string created above as soon as the call finishes. Repeated
				// calls made while the thread stays in managed code then do not pile up local
				// references.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Cached ID for drawBitmap with signature (Landroid/graphics/Bitmap;II)I. The Bitmap is
		/// already a Java-backed object, so unlike the string parameters it needs no conversion
		/// before the call and no release afterward.
		/// </summary>
		static IntPtr id_drawBitmap_Landroid_graphics_Bitmap_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='drawBitmap' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("drawBitmap", "(Landroid/graphics/Bitmap;II)I", "GetDrawBitmap_Landroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe int DrawBitmap (global::Android.Graphics.Bitmap bmp, int xDest, int yDest)
		{
			// Resolved against class_ref only once. Every later DrawBitmap call on any instance
			// reuses the same ID.
			if (id_drawBitmap_Landroid_graphics_Bitmap_II == IntPtr.Zero)
				id_drawBitmap_Landroid_graphics_Bitmap_II = JNIEnv.GetMethodID (class_ref, "drawBitmap", "(Landroid/graphics/Bitmap;II)I");
			try {

				JValue* __args = stackalloc JValue [3];
				// A JValue built from the Bitmap carries that wrapper's existing Java handle. The
				// reference stays owned by the Bitmap object, which is why the finally block below
				// deletes nothing.
				__args [0] = new JValue (bmp);
				__args [1] = new JValue (xDest);
				__args [2] = new JValue (yDest);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_drawBitmap_Landroid_graphics_Bitmap_II, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawBitmap", "(Landroid/graphics/Bitmap;II)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for drawLine (IIIII)I. The Java method takes five ints, given as x0, y0, x1,
		/// y1 and lineWidth.
		/// </summary>
		static IntPtr id_drawLine_IIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='drawLine' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("drawLine", "(IIIII)I", "GetDrawLine_IIIIIHandler")]
		public virtual unsafe int DrawLine (int x0, int y0, int x1, int y1, int lineWidth)
		{
			if (id_drawLine_IIIII == IntPtr.Zero)
				id_drawLine_IIIII = JNIEnv.GetMethodID (class_ref, "drawLine", "(IIIII)I");
			try {
				// Five slots, filled in the order x0, y0, x1, y1, lineWidth. The JNI signature has
				// no names, so only this order connects each C# parameter to its Java parameter.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (x0);
				__args [1] = new JValue (y0);
				__args [2] = new JValue (x1);
				__args [3] = new JValue (y1);
				__args [4] = new JValue (lineWidth);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_drawLine_IIIII, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawLine", "(IIIII)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for drawText (Ljava/lang/String;IILjava/lang/String;IZZI)I. The signature
		/// reads as a string, two ints, a string, an int, two booleans (Z) and an int, matching
		/// data, x, y, fontname, fontsize, bold, italic and rotate.
		/// </summary>
		static IntPtr id_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='drawText' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='int']]"
		[Register ("drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I", "GetDrawText_Ljava_lang_String_IILjava_lang_String_IZZIHandler")]
		public virtual unsafe int DrawText (string data, int x, int y, string fontname, int fontsize, bool bold, bool italic, int rotate)
		{
			if (id_drawText_Ljava_lang_String_IILjava_lang_String_IZZI == IntPtr.Zero)
				id_drawText_Ljava_lang_String_IILjava_lang_String_IZZI = JNIEnv.GetMethodID (class_ref, "drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I");
			IntPtr native_data = JNIEnv.NewString (data);
			// A second Java string is made for fontname. Both references created here are deleted
			// together in the finally block.
			IntPtr native_fontname = JNIEnv.NewString (fontname);
			try {
				JValue* __args = stackalloc JValue [8];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (native_fontname);
				__args [4] = new JValue (fontsize);
				// bold and italic are passed as JNI booleans in slots 5 and 6, matching the two Z
				// codes in the signature. Slot 7 then holds rotate as an int.
				__args [5] = new JValue (bold);
				__args [6] = new JValue (italic);
				__args [7] = new JValue (rotate);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_drawText_Ljava_lang_String_IILjava_lang_String_IZZI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I"), __args);
				// The value is returned only after the finally block has released both strings.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
				JNIEnv.DeleteLocalRef (native_fontname);
			}
		}

		/// <summary>
		/// Cached ID for drawTextEx (Ljava/lang/String;IIIILjava/lang/String;IIII)I. The ten
		/// parameters are a string, four ints, a string and four more ints.
		/// </summary>
		static IntPtr id_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='drawTextEx' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I", "GetDrawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIIIHandler")]
		public virtual unsafe int DrawTextEx (string data, int x, int y, int width, int height, string fontname, int fontsize, int rotate, int style, int format)
		{
			if (id_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII == IntPtr.Zero)
				id_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I");
			IntPtr native_data = JNIEnv.NewString (data);
			IntPtr native_fontname = JNIEnv.NewString (fontname);
			try {
				// Ten slots. data goes in slot 0 and x, y, width and height in slots 1 to 4.
				// fontname goes in slot 5 because the second L…; entry is the sixth parameter.
				// fontsize, rotate, style and format fill slots 6 to 9.
				JValue* __args = stackalloc JValue [10];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (width);
				__args [4] = new JValue (height);
				// The second Java string goes in slot 5. Putting it anywhere else would hand Java
				// an int where it expects a string reference.
				__args [5] = new JValue (native_fontname);
				__args [6] = new JValue (fontsize);
				__args [7] = new JValue (rotate);
				__args [8] = new JValue (style);
				__args [9] = new JValue (format);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
				JNIEnv.DeleteLocalRef (native_fontname);
			}
		}

		/// <summary>
		/// Cached ID for Java open ()I. This wrapper keeps no open or closed state of its own;
		/// every call goes straight to the Java object and returns its int.
		/// </summary>
		static IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()I", "GetOpenHandler")]
		public virtual int Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_open);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "open", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for paperFeed (I)V. The Java method returns void, so the call uses
		/// CallVoidMethod and nothing comes back to the caller.
		/// </summary>
		static IntPtr id_paperFeed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='paperFeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("paperFeed", "(I)V", "GetPaperFeed_IHandler")]
		public virtual unsafe void PaperFeed (int len)
		{
			if (id_paperFeed_I == IntPtr.Zero)
				id_paperFeed_I = JNIEnv.GetMethodID (class_ref, "paperFeed", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (len);
				// The void path has the same subclass split as the int wrappers, using
				// CallNonvirtualVoidMethod for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_paperFeed_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "paperFeed", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for printPage (I)I. It passes one int, rotate, in slot 0 and returns the Java
		/// int.
		/// </summary>
		static IntPtr id_printPage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='printPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printPage", "(I)I", "GetPrintPage_IHandler")]
		public virtual unsafe int PrintPage (int rotate)
		{
			if (id_printPage_I == IntPtr.Zero)
				id_printPage_I = JNIEnv.GetMethodID (class_ref, "printPage", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (rotate);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_printPage_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printPage", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_clearPage ()I. This is a separate Java method from clearPage with its
		/// own cached ID. The prn_ family repeats the parameter shapes of the unprefixed members
		/// but binds to different Java names.
		/// </summary>
		static IntPtr id_prn_clearPage;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_clearPage' and count(parameter)=0]"
		[Register ("prn_clearPage", "()I", "GetPrn_clearPageHandler")]
		public virtual int Prn_clearPage ()
		{
			if (id_prn_clearPage == IntPtr.Zero)
				id_prn_clearPage = JNIEnv.GetMethodID (class_ref, "prn_clearPage", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_clearPage);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_clearPage", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_close ()V. Unlike Close, this one goes through the void call path and
		/// returns no value.
		/// </summary>
		static IntPtr id_prn_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_close' and count(parameter)=0]"
		[Register ("prn_close", "()V", "GetPrn_closeHandler")]
		public virtual void Prn_close ()
		{
			if (id_prn_close == IntPtr.Zero)
				id_prn_close = JNIEnv.GetMethodID (class_ref, "prn_close", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_prn_close);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_drawBarcode, with the same string-plus-six-ints signature and slot
		/// order as DrawBarcode but resolved under the Java name prn_drawBarcode.
		/// </summary>
		static IntPtr id_prn_drawBarcode_Ljava_lang_String_IIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_drawBarcode' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("prn_drawBarcode", "(Ljava/lang/String;IIIIII)I", "GetPrn_drawBarcode_Ljava_lang_String_IIIIIIHandler")]
		public virtual unsafe int Prn_drawBarcode (string data, int x, int y, int barcodetype, int width, int height, int rotate)
		{
			if (id_prn_drawBarcode_Ljava_lang_String_IIIIII == IntPtr.Zero)
				id_prn_drawBarcode_Ljava_lang_String_IIIIII = JNIEnv.GetMethodID (class_ref, "prn_drawBarcode", "(Ljava/lang/String;IIIIII)I");
			// The Java copy of data is released in the finally block, as in DrawBarcode.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (barcodetype);
				__args [4] = new JValue (width);
				__args [5] = new JValue (height);
				__args [6] = new JValue (rotate);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_prn_drawBarcode_Ljava_lang_String_IIIIII, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_drawBarcode", "(Ljava/lang/String;IIIIII)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Cached ID for prn_drawBitmap (Landroid/graphics/Bitmap;II)I. The Bitmap handle is passed
		/// as is and needs no release, as in DrawBitmap.
		/// </summary>
		static IntPtr id_prn_drawBitmap_Landroid_graphics_Bitmap_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_drawBitmap' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("prn_drawBitmap", "(Landroid/graphics/Bitmap;II)I", "GetPrn_drawBitmap_Landroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe int Prn_drawBitmap (global::Android.Graphics.Bitmap bmp, int xDest, int yDest)
		{
			if (id_prn_drawBitmap_Landroid_graphics_Bitmap_II == IntPtr.Zero)
				id_prn_drawBitmap_Landroid_graphics_Bitmap_II = JNIEnv.GetMethodID (class_ref, "prn_drawBitmap", "(Landroid/graphics/Bitmap;II)I");
			try {

				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (bmp);
				__args [1] = new JValue (xDest);
				__args [2] = new JValue (yDest);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_prn_drawBitmap_Landroid_graphics_Bitmap_II, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_drawBitmap", "(Landroid/graphics/Bitmap;II)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_drawLine (IIIII)I, with the five ints in the same order as DrawLine.
		/// </summary>
		static IntPtr id_prn_drawLine_IIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_drawLine' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("prn_drawLine", "(IIIII)I", "GetPrn_drawLine_IIIIIHandler")]
		public virtual unsafe int Prn_drawLine (int x0, int y0, int x1, int y1, int lineWidth)
		{
			if (id_prn_drawLine_IIIII == IntPtr.Zero)
				id_prn_drawLine_IIIII = JNIEnv.GetMethodID (class_ref, "prn_drawLine", "(IIIII)I");
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (x0);
				__args [1] = new JValue (y0);
				__args [2] = new JValue (x1);
				__args [3] = new JValue (y1);
				__args [4] = new JValue (lineWidth);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_drawLine_IIIII, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_drawLine", "(IIIII)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_drawText. It uses the drawText signature and slot layout, with both
		/// Java strings deleted after the call.
		/// </summary>
		static IntPtr id_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_drawText' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='int']]"
		[Register ("prn_drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I", "GetPrn_drawText_Ljava_lang_String_IILjava_lang_String_IZZIHandler")]
		public virtual unsafe int Prn_drawText (string data, int x, int y, string fontname, int fontsize, bool bold, bool italic, int rotate)
		{
			if (id_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI == IntPtr.Zero)
				id_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI = JNIEnv.GetMethodID (class_ref, "prn_drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I");
			IntPtr native_data = JNIEnv.NewString (data);
			IntPtr native_fontname = JNIEnv.NewString (fontname);
			try {
				JValue* __args = stackalloc JValue [8];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (native_fontname);
				__args [4] = new JValue (fontsize);
				__args [5] = new JValue (bold);
				__args [6] = new JValue (italic);
				__args [7] = new JValue (rotate);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_drawText", "(Ljava/lang/String;IILjava/lang/String;IZZI)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
				JNIEnv.DeleteLocalRef (native_fontname);
			}
		}

		/// <summary>
		/// Cached ID for prn_drawTextEx. It has the same ten-parameter signature and slot layout as
		/// DrawTextEx: data in slot 0 and fontname in slot 5.
		/// </summary>
		static IntPtr id_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_drawTextEx' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("prn_drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I", "GetPrn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIIIHandler")]
		public virtual unsafe int Prn_drawTextEx (string data, int x, int y, int width, int height, string fontname, int fontsize, int rotate, int style, int format)
		{
			if (id_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII == IntPtr.Zero)
				id_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "prn_drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I");
			IntPtr native_data = JNIEnv.NewString (data);
			IntPtr native_fontname = JNIEnv.NewString (fontname);
			try {
				JValue* __args = stackalloc JValue [10];
				__args [0] = new JValue (native_data);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (width);
				__args [4] = new JValue (height);
				__args [5] = new JValue (native_fontname);
				__args [6] = new JValue (fontsize);
				__args [7] = new JValue (rotate);
				__args [8] = new JValue (style);
				__args [9] = new JValue (format);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_drawTextEx", "(Ljava/lang/String;IIIILjava/lang/String;IIII)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
				JNIEnv.DeleteLocalRef (native_fontname);
			}
		}

		/// <summary>
		/// Cached ID for prn_getStatus ()I. It is exposed as a method, unlike the Status property,
		/// which reads the different Java method getStatus.
		/// </summary>
		static IntPtr id_prn_getStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_getStatus' and count(parameter)=0]"
		[Register ("prn_getStatus", "()I", "GetPrn_getStatusHandler")]
		public virtual int Prn_getStatus ()
		{
			if (id_prn_getStatus == IntPtr.Zero)
				id_prn_getStatus = JNIEnv.GetMethodID (class_ref, "prn_getStatus", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_getStatus);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_getStatus", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_getTemp ()I. It is exposed as a method, unlike the Temp property over
		/// getTemp.
		/// </summary>
		static IntPtr id_prn_getTemp;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_getTemp' and count(parameter)=0]"
		[Register ("prn_getTemp", "()I", "GetPrn_getTempHandler")]
		public virtual int Prn_getTemp ()
		{
			if (id_prn_getTemp == IntPtr.Zero)
				id_prn_getTemp = JNIEnv.GetMethodID (class_ref, "prn_getTemp", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_getTemp);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_getTemp", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_open ()I. It returns the Java int unchanged and records no state here.
		/// </summary>
		static IntPtr id_prn_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_open' and count(parameter)=0]"
		[Register ("prn_open", "()I", "GetPrn_openHandler")]
		public virtual int Prn_open ()
		{
			if (id_prn_open == IntPtr.Zero)
				id_prn_open = JNIEnv.GetMethodID (class_ref, "prn_open", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_open);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_open", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_paperBack (I)V. It passes len in slot 0 and returns nothing.
		/// </summary>
		static IntPtr id_prn_paperBack_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_paperBack' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("prn_paperBack", "(I)V", "GetPrn_paperBack_IHandler")]
		public virtual unsafe void Prn_paperBack (int len)
		{
			if (id_prn_paperBack_I == IntPtr.Zero)
				id_prn_paperBack_I = JNIEnv.GetMethodID (class_ref, "prn_paperBack", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (len);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_prn_paperBack_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_paperBack", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_paperForWard (I)V. JNI method lookup is case-sensitive, so the name
		/// string keeps the capital W exactly as the Java method has it.
		/// </summary>
		static IntPtr id_prn_paperForWard_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_paperForWard' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("prn_paperForWard", "(I)V", "GetPrn_paperForWard_IHandler")]
		public virtual unsafe void Prn_paperForWard (int len)
		{
			if (id_prn_paperForWard_I == IntPtr.Zero)
				id_prn_paperForWard_I = JNIEnv.GetMethodID (class_ref, "prn_paperForWard", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (len);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_prn_paperForWard_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_paperForWard", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_printPage (I)I, which takes a single rotate int.
		/// </summary>
		static IntPtr id_prn_printPage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_printPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("prn_printPage", "(I)I", "GetPrn_printPage_IHandler")]
		public virtual unsafe int Prn_printPage (int rotate)
		{
			if (id_prn_printPage_I == IntPtr.Zero)
				id_prn_printPage_I = JNIEnv.GetMethodID (class_ref, "prn_printPage", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (rotate);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_printPage_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_printPage", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_setBlack (I)I. It returns an int, while SetGrayLevel, which also takes
		/// one level int, binds to a void Java method.
		/// </summary>
		static IntPtr id_prn_setBlack_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_setBlack' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("prn_setBlack", "(I)I", "GetPrn_setBlack_IHandler")]
		public virtual unsafe int Prn_setBlack (int level)
		{
			if (id_prn_setBlack_I == IntPtr.Zero)
				id_prn_setBlack_I = JNIEnv.GetMethodID (class_ref, "prn_setBlack", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (level);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_setBlack_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_setBlack", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_setSpeed (I)I. It returns an int, unlike SetSpeedLevel, which maps to
		/// setSpeedLevel (I)V.
		/// </summary>
		static IntPtr id_prn_setSpeed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_setSpeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("prn_setSpeed", "(I)I", "GetPrn_setSpeed_IHandler")]
		public virtual unsafe int Prn_setSpeed (int level)
		{
			if (id_prn_setSpeed_I == IntPtr.Zero)
				id_prn_setSpeed_I = JNIEnv.GetMethodID (class_ref, "prn_setSpeed", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (level);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_setSpeed_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_setSpeed", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for prn_setupPage (II)I, which takes width then height.
		/// </summary>
		static IntPtr id_prn_setupPage_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='prn_setupPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("prn_setupPage", "(II)I", "GetPrn_setupPage_IIHandler")]
		public virtual unsafe int Prn_setupPage (int width, int height)
		{
			if (id_prn_setupPage_II == IntPtr.Zero)
				id_prn_setupPage_II = JNIEnv.GetMethodID (class_ref, "prn_setupPage", "(II)I");
			try {
				// Two slots: width in slot 0 and height in slot 1, following the (II) order of the
				// signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (width);
				__args [1] = new JValue (height);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prn_setupPage_II, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prn_setupPage", "(II)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for setGrayLevel (I)V. level goes in slot 0 and no result is returned.
		/// </summary>
		static IntPtr id_setGrayLevel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='setGrayLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setGrayLevel", "(I)V", "GetSetGrayLevel_IHandler")]
		public virtual unsafe void SetGrayLevel (int level)
		{
			if (id_setGrayLevel_I == IntPtr.Zero)
				id_setGrayLevel_I = JNIEnv.GetMethodID (class_ref, "setGrayLevel", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (level);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setGrayLevel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGrayLevel", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for setSpeedLevel (I)V. It has the same one-int void shape as SetGrayLevel.
		/// </summary>
		static IntPtr id_setSpeedLevel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='setSpeedLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSpeedLevel", "(I)V", "GetSetSpeedLevel_IHandler")]
		public virtual unsafe void SetSpeedLevel (int level)
		{
			if (id_setSpeedLevel_I == IntPtr.Zero)
				id_setSpeedLevel_I = JNIEnv.GetMethodID (class_ref, "setSpeedLevel", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (level);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSpeedLevel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSpeedLevel", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for setupPage (II)I. It has the same width-then-height slot order as
		/// Prn_setupPage but a different Java name.
		/// </summary>
		static IntPtr id_setupPage_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.device']/class[@name='PrinterManager']/method[@name='setupPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setupPage", "(II)I", "GetSetupPage_IIHandler")]
		public virtual unsafe int SetupPage (int width, int height)
		{
			if (id_setupPage_II == IntPtr.Zero)
				id_setupPage_II = JNIEnv.GetMethodID (class_ref, "setupPage", "(II)I");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (width);
				__args [1] = new JValue (height);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_setupPage_II, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setupPage", "(II)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getStatus. It stays null until
		/// GetGetStatusHandler first runs, and is then reused. Every cb_* field below caches its
		/// handler the same way.
		/// </summary>
		static Delegate cb_getStatus;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on the Status getter. It wraps
		/// n_GetStatus through JNINativeWrapper.CreateDelegate on the first call and returns the
		/// same delegate on every later call.
		/// </summary>
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// Runs when Java calls getStatus on an object that has a managed peer. It looks up the
		/// managed instance, then reads the virtual Status property, so a subclass override
		/// supplies the answer.
		/// </summary>
		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI call, so the managed
			// wrapper neither keeps nor deletes it.
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Because Status is virtual, an override runs here. An override that calls base.Status
			// reaches the nonvirtual branch of the getter, not this callback again.
			return __this.Status;
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for getTemp callbacks, filled by GetGetTempHandler.
		/// </summary>
		static Delegate cb_getTemp;
#pragma warning disable 0169
		static Delegate GetGetTempHandler ()
		{
			if (cb_getTemp == null)
				cb_getTemp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTemp);
			return cb_getTemp;
		}

		/// <summary>
		/// Maps a Java getTemp call onto the virtual Temp property of the managed instance.
		/// </summary>
		static int n_GetTemp (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Temp;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cached delegate for clearPage callbacks, linked by name from ClearPage's Register
		/// attribute.
		/// </summary>
		static Delegate cb_clearPage;
#pragma warning disable 0169
		static Delegate GetClearPageHandler ()
		{
			if (cb_clearPage == null)
				cb_clearPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ClearPage);
			return cb_clearPage;
		}

		/// <summary>
		/// Finds the managed object for the Java this reference and runs its ClearPage, which may
		/// be an override.
		/// </summary>
		static int n_ClearPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ClearPage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for close callbacks.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close call to the managed Close and returns its int to Java.
		/// </summary>
		static int n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for drawBarcode callbacks.
		/// </summary>
		static Delegate cb_drawBarcode_Ljava_lang_String_IIIIII;
#pragma warning disable 0169
		static Delegate GetDrawBarcode_Ljava_lang_String_IIIIIIHandler ()
		{
			if (cb_drawBarcode_Ljava_lang_String_IIIIII == null)
				cb_drawBarcode_Ljava_lang_String_IIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, int, int, int>) n_DrawBarcode_Ljava_lang_String_IIIIII);
			return cb_drawBarcode_Ljava_lang_String_IIIIII;
		}

		/// <summary>
		/// Java passes data as a raw string reference (native_data), so it must be turned into a C#
		/// string before the managed DrawBarcode can be called.
		/// </summary>
		static int n_DrawBarcode_Ljava_lang_String_IIIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, int barcodetype, int width, int height, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# string is built from the Java one. DoNotTransfer leaves the reference with
			// the JNI frame, so nothing is deleted here, unlike the outgoing path, which deletes
			// the strings it created itself.
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DrawBarcode (data, x, y, barcodetype, width, height, rotate);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_drawBitmap_Landroid_graphics_Bitmap_II;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached drawBitmap callback, creating it on the first request.
		/// </summary>
		static Delegate GetDrawBitmap_Landroid_graphics_Bitmap_IIHandler ()
		{
			if (cb_drawBitmap_Landroid_graphics_Bitmap_II == null)
				cb_drawBitmap_Landroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_DrawBitmap_Landroid_graphics_Bitmap_II);
			return cb_drawBitmap_Landroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// The Bitmap arrives as a raw Java reference in native_bmp and is wrapped before the
		/// managed DrawBitmap runs.
		/// </summary>
		static int n_DrawBitmap_Landroid_graphics_Bitmap_II (IntPtr jnienv, IntPtr native__this, IntPtr native_bmp, int xDest, int yDest)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no JNI environment. DoNotTransfer again leaves
			// ownership of the incoming reference with Java.
			global::Android.Graphics.Bitmap bmp = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bmp, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DrawBitmap (bmp, xDest, yDest);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for drawLine callbacks.
		/// </summary>
		static Delegate cb_drawLine_IIIII;
#pragma warning disable 0169
		static Delegate GetDrawLine_IIIIIHandler ()
		{
			if (cb_drawLine_IIIII == null)
				cb_drawLine_IIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int>) n_DrawLine_IIIII);
			return cb_drawLine_IIIII;
		}

		/// <summary>
		/// All five ints arrive already as C# ints and pass straight through to the managed
		/// DrawLine.
		/// </summary>
		static int n_DrawLine_IIIII (IntPtr jnienv, IntPtr native__this, int x0, int y0, int x1, int y1, int lineWidth)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DrawLine (x0, y0, x1, y1, lineWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for drawText callbacks.
		/// </summary>
		static Delegate cb_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
#pragma warning disable 0169
		static Delegate GetDrawText_Ljava_lang_String_IILjava_lang_String_IZZIHandler ()
		{
			if (cb_drawText_Ljava_lang_String_IILjava_lang_String_IZZI == null)
				cb_drawText_Ljava_lang_String_IILjava_lang_String_IZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr, int, bool, bool, int, int>) n_DrawText_Ljava_lang_String_IILjava_lang_String_IZZI);
			return cb_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
		}

		/// <summary>
		/// Turns both Java string references into C# strings before calling the managed DrawText.
		/// </summary>
		static int n_DrawText_Ljava_lang_String_IILjava_lang_String_IZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, IntPtr native_fontname, int fontsize, bool bold, bool italic, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			// fontname is converted the same way as data, without taking ownership.
			string fontname = JNIEnv.GetString (native_fontname, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DrawText (data, x, y, fontname, fontsize, bold, italic, rotate);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetDrawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIIIHandler ()
		{
			// Thirteen type arguments: JNI environment, this, the ten parameters with both strings
			// as IntPtr, and the int result.
			if (cb_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII == null)
				cb_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr, int, int, int, int, int>) n_DrawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII);
			return cb_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
		}

		/// <summary>
		/// Converts data and fontname, then calls the managed DrawTextEx with the ten values in
		/// their original order.
		/// </summary>
		static int n_DrawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, int width, int height, IntPtr native_fontname, int fontsize, int rotate, int style, int format)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			string fontname = JNIEnv.GetString (native_fontname, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DrawTextEx (data, x, y, width, height, fontname, fontsize, rotate, style, format);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for open callbacks.
		/// </summary>
		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Forwards a Java open call to the managed Open.
		/// </summary>
		static int n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Open ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for paperFeed callbacks.
		/// </summary>
		static Delegate cb_paperFeed_I;
#pragma warning disable 0169
		static Delegate GetPaperFeed_IHandler ()
		{
			if (cb_paperFeed_I == null)
				cb_paperFeed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PaperFeed_I);
			return cb_paperFeed_I;
		}

		/// <summary>
		/// Calls the managed PaperFeed, and nothing is returned to Java.
		/// </summary>
		static void n_PaperFeed_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PaperFeed (len);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for printPage callbacks.
		/// </summary>
		static Delegate cb_printPage_I;
#pragma warning disable 0169
		static Delegate GetPrintPage_IHandler ()
		{
			if (cb_printPage_I == null)
				cb_printPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PrintPage_I);
			return cb_printPage_I;
		}

		/// <summary>
		/// Passes rotate through to the managed PrintPage and returns its int.
		/// </summary>
		static int n_PrintPage_I (IntPtr jnienv, IntPtr native__this, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrintPage (rotate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_clearPage callbacks.
		/// </summary>
		static Delegate cb_prn_clearPage;
#pragma warning disable 0169
		static Delegate GetPrn_clearPageHandler ()
		{
			if (cb_prn_clearPage == null)
				cb_prn_clearPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Prn_clearPage);
			return cb_prn_clearPage;
		}

		static int n_Prn_clearPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_clearPage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_close callbacks.
		/// </summary>
		static Delegate cb_prn_close;
#pragma warning disable 0169
		static Delegate GetPrn_closeHandler ()
		{
			if (cb_prn_close == null)
				cb_prn_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Prn_close);
			return cb_prn_close;
		}

		/// <summary>
		/// Calls the managed Prn_close on the instance behind native__this.
		/// </summary>
		static void n_Prn_close (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Prn_close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_drawBarcode callbacks.
		/// </summary>
		static Delegate cb_prn_drawBarcode_Ljava_lang_String_IIIIII;
#pragma warning disable 0169
		static Delegate GetPrn_drawBarcode_Ljava_lang_String_IIIIIIHandler ()
		{
			if (cb_prn_drawBarcode_Ljava_lang_String_IIIIII == null)
				cb_prn_drawBarcode_Ljava_lang_String_IIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, int, int, int>) n_Prn_drawBarcode_Ljava_lang_String_IIIIII);
			return cb_prn_drawBarcode_Ljava_lang_String_IIIIII;
		}

		/// <summary>
		/// Converts data and forwards the seven values to the managed Prn_drawBarcode.
		/// </summary>
		static int n_Prn_drawBarcode_Ljava_lang_String_IIIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, int barcodetype, int width, int height, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Prn_drawBarcode (data, x, y, barcodetype, width, height, rotate);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_drawBitmap callbacks.
		/// </summary>
		static Delegate cb_prn_drawBitmap_Landroid_graphics_Bitmap_II;
#pragma warning disable 0169
		static Delegate GetPrn_drawBitmap_Landroid_graphics_Bitmap_IIHandler ()
		{
			if (cb_prn_drawBitmap_Landroid_graphics_Bitmap_II == null)
				cb_prn_drawBitmap_Landroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_Prn_drawBitmap_Landroid_graphics_Bitmap_II);
			return cb_prn_drawBitmap_Landroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// Wraps the incoming Bitmap reference before calling the managed Prn_drawBitmap.
		/// </summary>
		static int n_Prn_drawBitmap_Landroid_graphics_Bitmap_II (IntPtr jnienv, IntPtr native__this, IntPtr native_bmp, int xDest, int yDest)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap bmp = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bmp, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Prn_drawBitmap (bmp, xDest, yDest);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_drawLine callbacks.
		/// </summary>
		static Delegate cb_prn_drawLine_IIIII;
#pragma warning disable 0169
		static Delegate GetPrn_drawLine_IIIIIHandler ()
		{
			if (cb_prn_drawLine_IIIII == null)
				cb_prn_drawLine_IIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int>) n_Prn_drawLine_IIIII);
			return cb_prn_drawLine_IIIII;
		}

		static int n_Prn_drawLine_IIIII (IntPtr jnienv, IntPtr native__this, int x0, int y0, int x1, int y1, int lineWidth)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_drawLine (x0, y0, x1, y1, lineWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_drawText callbacks.
		/// </summary>
		static Delegate cb_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
#pragma warning disable 0169
		static Delegate GetPrn_drawText_Ljava_lang_String_IILjava_lang_String_IZZIHandler ()
		{
			if (cb_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI == null)
				cb_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr, int, bool, bool, int, int>) n_Prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI);
			return cb_prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI;
		}

		/// <summary>
		/// Converts both strings, then calls the managed Prn_drawText.
		/// </summary>
		static int n_Prn_drawText_Ljava_lang_String_IILjava_lang_String_IZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, IntPtr native_fontname, int fontsize, bool bold, bool italic, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			string fontname = JNIEnv.GetString (native_fontname, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Prn_drawText (data, x, y, fontname, fontsize, bold, italic, rotate);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_drawTextEx callbacks.
		/// </summary>
		static Delegate cb_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetPrn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIIIHandler ()
		{
			if (cb_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII == null)
				cb_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr, int, int, int, int, int>) n_Prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII);
			return cb_prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII;
		}

		/// <summary>
		/// Converts data and fontname, then forwards all ten values to the managed Prn_drawTextEx.
		/// </summary>
		static int n_Prn_drawTextEx_Ljava_lang_String_IIIILjava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int x, int y, int width, int height, IntPtr native_fontname, int fontsize, int rotate, int style, int format)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			string fontname = JNIEnv.GetString (native_fontname, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Prn_drawTextEx (data, x, y, width, height, fontname, fontsize, rotate, style, format);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_getStatus callbacks.
		/// </summary>
		static Delegate cb_prn_getStatus;
#pragma warning disable 0169
		static Delegate GetPrn_getStatusHandler ()
		{
			if (cb_prn_getStatus == null)
				cb_prn_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Prn_getStatus);
			return cb_prn_getStatus;
		}

		static int n_Prn_getStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_getStatus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_getTemp callbacks.
		/// </summary>
		static Delegate cb_prn_getTemp;
#pragma warning disable 0169
		static Delegate GetPrn_getTempHandler ()
		{
			if (cb_prn_getTemp == null)
				cb_prn_getTemp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Prn_getTemp);
			return cb_prn_getTemp;
		}

		static int n_Prn_getTemp (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_getTemp ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_open callbacks.
		/// </summary>
		static Delegate cb_prn_open;
#pragma warning disable 0169
		static Delegate GetPrn_openHandler ()
		{
			if (cb_prn_open == null)
				cb_prn_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Prn_open);
			return cb_prn_open;
		}

		static int n_Prn_open (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_open ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_paperBack callbacks, which use the void Action type.
		/// </summary>
		static Delegate cb_prn_paperBack_I;
#pragma warning disable 0169
		static Delegate GetPrn_paperBack_IHandler ()
		{
			if (cb_prn_paperBack_I == null)
				cb_prn_paperBack_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Prn_paperBack_I);
			return cb_prn_paperBack_I;
		}

		static void n_Prn_paperBack_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Prn_paperBack (len);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_paperForWard callbacks.
		/// </summary>
		static Delegate cb_prn_paperForWard_I;
#pragma warning disable 0169
		static Delegate GetPrn_paperForWard_IHandler ()
		{
			if (cb_prn_paperForWard_I == null)
				cb_prn_paperForWard_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Prn_paperForWard_I);
			return cb_prn_paperForWard_I;
		}

		/// <summary>
		/// Forwards len to the managed Prn_paperForWard. Nothing is returned because the Java
		/// method is void.
		/// </summary>
		static void n_Prn_paperForWard_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Prn_paperForWard (len);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_printPage callbacks.
		/// </summary>
		static Delegate cb_prn_printPage_I;
#pragma warning disable 0169
		static Delegate GetPrn_printPage_IHandler ()
		{
			if (cb_prn_printPage_I == null)
				cb_prn_printPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Prn_printPage_I);
			return cb_prn_printPage_I;
		}

		static int n_Prn_printPage_I (IntPtr jnienv, IntPtr native__this, int rotate)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_printPage (rotate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_setBlack callbacks.
		/// </summary>
		static Delegate cb_prn_setBlack_I;
#pragma warning disable 0169
		static Delegate GetPrn_setBlack_IHandler ()
		{
			if (cb_prn_setBlack_I == null)
				cb_prn_setBlack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Prn_setBlack_I);
			return cb_prn_setBlack_I;
		}

		static int n_Prn_setBlack_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_setBlack (level);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_setSpeed callbacks.
		/// </summary>
		static Delegate cb_prn_setSpeed_I;
#pragma warning disable 0169
		static Delegate GetPrn_setSpeed_IHandler ()
		{
			if (cb_prn_setSpeed_I == null)
				cb_prn_setSpeed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Prn_setSpeed_I);
			return cb_prn_setSpeed_I;
		}

		static int n_Prn_setSpeed_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_setSpeed (level);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for prn_setupPage callbacks.
		/// </summary>
		static Delegate cb_prn_setupPage_II;
#pragma warning disable 0169
		static Delegate GetPrn_setupPage_IIHandler ()
		{
			if (cb_prn_setupPage_II == null)
				cb_prn_setupPage_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_Prn_setupPage_II);
			return cb_prn_setupPage_II;
		}

		static int n_Prn_setupPage_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Prn_setupPage (width, height);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setGrayLevel callbacks.
		/// </summary>
		static Delegate cb_setGrayLevel_I;
#pragma warning disable 0169
		static Delegate GetSetGrayLevel_IHandler ()
		{
			if (cb_setGrayLevel_I == null)
				cb_setGrayLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGrayLevel_I);
			return cb_setGrayLevel_I;
		}

		static void n_SetGrayLevel_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGrayLevel (level);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setSpeedLevel callbacks.
		/// </summary>
		static Delegate cb_setSpeedLevel_I;
#pragma warning disable 0169
		static Delegate GetSetSpeedLevel_IHandler ()
		{
			if (cb_setSpeedLevel_I == null)
				cb_setSpeedLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSpeedLevel_I);
			return cb_setSpeedLevel_I;
		}

		static void n_SetSpeedLevel_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeedLevel (level);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setupPage callbacks, named by the Register attribute on SetupPage.
		/// </summary>
		static Delegate cb_setupPage_II;
#pragma warning disable 0169
		static Delegate GetSetupPage_IIHandler ()
		{
			if (cb_setupPage_II == null)
				cb_setupPage_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_SetupPage_II);
			return cb_setupPage_II;
		}

		/// <summary>
		/// Passes width and height unchanged to the managed SetupPage and returns its int to Java.
		/// </summary>
		static int n_SetupPage_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Android.Device.PrinterManager __this = global::Java.Lang.Object.GetObject<global::Android.Device.PrinterManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetupPage (width, height);
		}
#pragma warning restore 0169
	}
}
