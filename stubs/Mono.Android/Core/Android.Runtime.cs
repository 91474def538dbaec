// Stand-in for Mono.Android's Android.Runtime: JNIEnv and JValue over the host's handle table and simulated Java classes (AndroidHost.Jni).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AndroidHost;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public static JValue Zero = new JValue (IntPtr.Zero);

		public JValue (bool value) : this () { z = value; }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (char value) : this () { c = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged. Mono.Android's version wraps the delegate so that a
		/// managed exception thrown inside a Java callback is handed to the Java side. This stub
		/// adds no such wrapper, so the exception goes straight back to whoever made the call.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null)
				return null;
			return instance as TResult ?? Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass (string classname) => Jni.ClassHandle (Jni.FindClass (classname));

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Jni.GetMethodID (kls, name, signature);
		public static IntPtr GetObjectClass (IntPtr jobject) => Jni.GetObjectClass (jobject);
		public static string GetClassNameFromInstance (IntPtr jobject) => Jni.ClassNameOf (jobject).Replace ('/', '.');
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Jni.IsInstanceOf (obj, clazz);

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jni.Alloc (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = Jni.Target (value)?.ToString ();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jni.DeleteRef (value);
			return s;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => Jni.NewRef (jobject);
		public static void DeleteGlobalRef (IntPtr jobject) => Jni.DeleteRef (jobject);
		public static void DeleteLocalRef (IntPtr jobject) => Jni.DeleteRef (jobject);
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => Jni.NewInstance (Jni.ClassAt (jclass));
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => Jni.NewInstance (Jni.ClassAt (jclass));
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => Jni.NewInstance (Jni.ClassOf (type));

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			var m = Jni.MethodAt (constructorId);
			Jni.Construct (instance, m.Sig, Jni.Decode (m.Sig, (long*) constructorParameters));
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance (instance, jclass, constructorId, p);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				Jni.Construct (instance, jniCtorSignature, Jni.Decode (jniCtorSignature, (long*) p));
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms, bool virtualCall) => Jni.CallMethodId (jobject, jmethod, (long*) parms, virtualCall);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null, true);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms, true);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToInt32 (Call (jobject, jmethod, null, true));
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32 (Call (jobject, jmethod, parms, true));
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToBoolean (Call (jobject, jmethod, null, true));
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToBoolean (Call (jobject, jmethod, parms, true));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Jni.Encode (Call (jobject, jmethod, null, true));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Jni.Encode (Call (jobject, jmethod, parms, true));
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call (jobject, jmethod, null, false);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms, false);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Convert.ToInt32 (Call (jobject, jmethod, null, false));
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32 (Call (jobject, jmethod, parms, false));
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList : Java.Lang.Object, IList
	{
		/// <summary>
		/// The elements live in this managed list and not in a Java ArrayList behind a handle, as
		/// they do in Mono.Android. So no list operation here goes through the handle table.
		/// </summary>
		internal readonly List<object> items;

		public JavaList () { items = new List<object> (); }
		public JavaList (IEnumerable items) { this.items = items.Cast<object> ().ToList (); }

		public int Count => items.Count;
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public object this [int index] { get => items [index]; set => items [index] = value; }
		public int Add (object item) { items.Add (item); return items.Count - 1; }
		public void Clear () => items.Clear ();
		public bool Contains (object item) => items.Contains (item);
		public int IndexOf (object item) => items.IndexOf (item);
		public void Insert (int index, object item) => items.Insert (index, item);
		public void Remove (object item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
		public void CopyTo (Array array, int index) => ((ICollection) items).CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList () { }
		public JavaList (IEnumerable<T> items) : base (items) { }

		public new T this [int index] { get => (T) items [index]; set => items [index] = value; }
		public void Add (T item) => items.Add (item);
		public bool Contains (T item) => items.Contains (item);
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public void CopyTo (T [] array, int index) => items.Cast<T> ().ToList ().CopyTo (array, index);
		public new IEnumerator<T> GetEnumerator () => items.Cast<T> ().GetEnumerator ();

		/// <summary>
		/// If the object behind the handle already implements IList&lt;T&gt;, that same object
		/// comes back. Otherwise a new JavaList&lt;T&gt; of its elements is built, and later
		/// changes to it do not reach the original. Mono.Android instead wraps the same Java list
		/// in both cases.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var target = Jni.Target (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jni.DeleteRef (handle);
			return target == null ? null : target as IList<T> ?? new JavaList<T> (((IEnumerable) target).Cast<T> ());
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : Jni.Alloc (items);
	}
}
