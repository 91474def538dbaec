// Stand-in for Mono.Android's Java.Lang: peers of simulated Java objects, kept in the host's handle table (AndroidHost.Jni).
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IDisposable, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
			handle = AndroidHost.Jni.NewPeer (this);
		}

		/// <summary>
		/// The transfer value is ignored: the handle is stored and bound as given, while
		/// Mono.Android honours JniHandleOwnership, for example taking a global reference and
		/// releasing a transferred local one.
		/// </summary>
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;
		/// <summary>
		/// Built without a type, so Type reads Invalid here even though IsValid is true for any
		/// nonzero handle; Mono.Android reports the handle's actual reference type.
		/// </summary>
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object");
		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			AndroidHost.Jni.Bind (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) AndroidHost.Jni.GetObject (handle, transfer, typeof (T));
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Empty here, so disposing releases nothing and the handle stays bound in the host table;
		/// in Mono.Android disposal deletes the JNI reference and unregisters the peer.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		/// <summary>
		/// Uses the .NET hash code rather than calling Java's hashCode() as Mono.Android does.
		/// </summary>
		public virtual int JavaHashCode () => GetHashCode ();

		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static explicit operator int (Object value) => ((Number) value).IntValue ();
		public static explicit operator long (Object value) => ((Number) value).LongValue ();
		public static explicit operator string (Object value) => value?.ToString ();
		public static implicit operator Object (byte [] value) => value == null ? null : new JavaArray (value);
		public static explicit operator byte [] (Object value) => (byte []) ((JavaArray) value)?.Value;
	}

	// a Java array held by a Java.Lang.Object reference (Message.Obj, Bundle values ...)
	sealed class JavaArray : Object
	{
		internal readonly Array Value;
		internal JavaArray (Array value) { Value = value; }
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		readonly IntPtr handle;

		public Throwable () : this ((string) null) { }
		public Throwable (string message) : base (message) { handle = AndroidHost.Jni.NewPeer (this); }
		public Throwable (string message, Throwable cause) : base (message, cause) { handle = AndroidHost.Jni.NewPeer (this); }
		/// <summary>
		/// Ignores the given reference and makes a fresh peer with no message, whereas Mono.Android
		/// wraps the existing Java throwable.
		/// </summary>
		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer) : this ((string) null) { }

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => typeof (Throwable);
		/// <summary>
		/// Empty, unlike Mono.Android, where disposing a Throwable releases its Java reference.
		/// </summary>
		public void Dispose () { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
	}

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException
	{
		public NullPointerException (string message) : base (message) { }
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (string message) : base (message) { }
	}

	[Register ("java/lang/UnsupportedOperationException", DoNotGenerateAcw = true)]
	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException () { }
		public UnsupportedOperationException (string message) : base (message) { }
	}

	[Register ("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException () { }
		public IndexOutOfBoundsException (string message) : base (message) { }
	}

	[Register ("java/lang/IllegalAccessException", DoNotGenerateAcw = true)]
	public class IllegalAccessException : Exception
	{
		public IllegalAccessException () { }
		public IllegalAccessException (string message) : base (message) { }
	}

	[Register ("java/lang/ClassNotFoundException", DoNotGenerateAcw = true)]
	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException (string message) : base (message) { }
	}

	[Register ("java/lang/Error", DoNotGenerateAcw = true)]
	public class Error : Throwable
	{
		public Error (string message) : base (message) { }
	}

	[Register ("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
	public class NoSuchMethodError : Error
	{
		public NoSuchMethodError (string message) : base (message) { }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed class Runnable : Object, IRunnable
	{
		readonly Action handler;
		public Runnable (Action handler) { this.handler = handler; }
		public void Run () => handler ();
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object, IRunnable
	{
		internal static IntPtr class_ref => JNIEnv.FindClass ("java/lang/Thread");
		public Thread () { }
		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void Run () { }
	}

	[Register ("java/lang/ClassLoader", DoNotGenerateAcw = true)]
	public abstract class ClassLoader : Object
	{
	}

	sealed class TypeClassLoader : ClassLoader
	{
		internal readonly Type Type;
		internal TypeClassLoader (Type type) { Type = type; }
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		readonly Type type;
		Class (Type type) { this.type = type; }
		/// <summary>
		/// Wraps the .NET Type itself rather than looking up the Java class, and ClassLoader builds
		/// a new loader object on each read.
		/// </summary>
		public static Class FromType (Type type) => new Class (type);
		public ClassLoader ClassLoader => new TypeClassLoader (type);
		/// <summary>
		/// Gives the .NET full name, such as Java.Lang.Object, where Java's getName would give the
		/// dotted Java class name.
		/// </summary>
		public string Name => type.FullName;
	}

	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	[Register ("java/lang/Comparable", "", "Java.Lang.IComparableInvoker")]
	public interface IComparable : IJavaObject
	{
		int CompareTo (Object o);
	}

	[Register ("android/text/NoCopySpan", "", "Android.Text.INoCopySpanInvoker")]
	public interface INoCopySpan : IJavaObject
	{
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => value.GetEnumerator ();
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object, IComparable
	{
		readonly string name;
		readonly int ordinal;
		protected Enum (string name, int ordinal) { this.name = name; this.ordinal = ordinal; }
		public int CompareTo (Object o) => ordinal.CompareTo (((Enum) o).ordinal);
		public string Name () => name;
		public int Ordinal () => ordinal;
		public override string ToString () => name;
	}

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract class Number : Object, IConvertible
	{
		public abstract int IntValue ();
		public abstract long LongValue ();
		public virtual double DoubleValue () => LongValue ();
		TypeCode IConvertible.GetTypeCode () => TypeCode.Object;
		bool IConvertible.ToBoolean (IFormatProvider p) => LongValue () != 0;
		byte IConvertible.ToByte (IFormatProvider p) => (byte) LongValue ();
		char IConvertible.ToChar (IFormatProvider p) => (char) LongValue ();
		DateTime IConvertible.ToDateTime (IFormatProvider p) => throw new InvalidCastException ();
		decimal IConvertible.ToDecimal (IFormatProvider p) => (decimal) DoubleValue ();
		double IConvertible.ToDouble (IFormatProvider p) => DoubleValue ();
		short IConvertible.ToInt16 (IFormatProvider p) => (short) LongValue ();
		int IConvertible.ToInt32 (IFormatProvider p) => IntValue ();
		long IConvertible.ToInt64 (IFormatProvider p) => LongValue ();
		sbyte IConvertible.ToSByte (IFormatProvider p) => (sbyte) LongValue ();
		float IConvertible.ToSingle (IFormatProvider p) => (float) DoubleValue ();
		string IConvertible.ToString (IFormatProvider p) => ToString ();
		object IConvertible.ToType (Type t, IFormatProvider p) => Convert.ChangeType (LongValue (), t, p);
		ushort IConvertible.ToUInt16 (IFormatProvider p) => (ushort) LongValue ();
		uint IConvertible.ToUInt32 (IFormatProvider p) => (uint) LongValue ();
		ulong IConvertible.ToUInt64 (IFormatProvider p) => (ulong) LongValue ();
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Number
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public override int IntValue () => value;
		public override long LongValue () => value;
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Number
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public override int IntValue () => (int) value;
		public override long LongValue () => value;
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Long l && l.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}
}
