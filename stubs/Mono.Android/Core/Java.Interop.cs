// Stand-in for Java.Interop (JniPeerMembers & co.): member calls of the bindings go to the host's simulated Java classes (AndroidHost.Jni).
using System;
using System.Runtime.InteropServices;
using AndroidHost;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (sbyte value) : this () { b = value; }
		public JniArgumentValue (char value) : this () { c = value; }
		public JniArgumentValue (short value) : this () { s = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
	}

	public sealed class JniType : IDisposable
	{
		internal readonly JavaClass Class;
		internal JniType (JavaClass cls) { Class = cls; }
		public string Name => Class.JniName;
		public JniObjectReference PeerReference => new JniObjectReference (Jni.ClassHandle (Class), JniObjectReferenceType.Global);
		/// <summary>
		/// Does nothing in this stub, whereas the real JniType releases the global class reference
		/// it holds.
		/// </summary>
		public void Dispose () { }
	}

	[AttributeUsage (AttributeTargets.Field | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class ExportFieldAttribute : Attribute
	{
		public ExportFieldAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	public class JniPeerMembers
	{
		readonly string jniPeerTypeName;
		JniType peerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName => jniPeerTypeName;
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => peerType ?? (peerType = new JniType (Jni.FindClass (jniPeerTypeName)));
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		static (string name, string sig) Split (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				var cls = declaringType == members.ManagedPeerType ? members.JniPeerType.Class : Jni.ClassOf (declaringType);
				return new JniObjectReference (Jni.NewInstance (cls), JniObjectReferenceType.Local);
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Jni.Construct (self.PeerReference.Handle, constructorSignature, Jni.Decode (constructorSignature, (long*) parameters));
			}

			unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var (name, sig) = Split (encodedMember);
				var args = Jni.Decode (sig, (long*) parameters);
				return Jni.InvokeInstance (self.PeerReference.Handle, name, sig, args);
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToBoolean (Invoke (encodedMember, self, parameters));
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32 (Invoke (encodedMember, self, parameters));
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt64 (Invoke (encodedMember, self, parameters));
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToDouble (Invoke (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (Jni.Encode (Invoke (encodedMember, self, parameters)), JniObjectReferenceType.Local);
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			unsafe object Invoke (string encodedMember, JniArgumentValue* parameters)
			{
				var (name, sig) = Split (encodedMember);
				var args = Jni.Decode (sig, (long*) parameters);
				return Jni.InvokeStatic (members.JniPeerType.Class, name, sig, args);
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => Convert.ToInt32 (Invoke (encodedMember, parameters));
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new JniObjectReference (Jni.Encode (Invoke (encodedMember, parameters)), JniObjectReferenceType.Local);
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;
			internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
			{
				var fields = Jni.InstanceOf (self.PeerReference.Handle).Fields;
				fields.TryGetValue (Split (encodedMember).name, out var value);
				return new JniObjectReference (Jni.Encode (value), JniObjectReferenceType.Local);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
			{
				Jni.InstanceOf (self.PeerReference.Handle).Fields [Split (encodedMember).name] = Jni.Target (value.Handle);
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self)
			{
				// A name with no stored value reads as 0 here, because TryGetValue leaves null and
				// Convert.ToInt32 of null is 0; the signature after the dot is never checked, so
				// an undeclared field does not throw NoSuchFieldError as a JNI lookup would.
				Jni.InstanceOf (self.PeerReference.Handle).Fields.TryGetValue (Split (encodedMember).name, out var value);
				return Convert.ToInt32 (value);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, int value)
			{
				Jni.InstanceOf (self.PeerReference.Handle).Fields [Split (encodedMember).name] = value;
			}
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public int GetInt32Value (string encodedMember)
			{
				// As with the instance getter, an unset static name reads as 0 here instead of
				// failing a JNI field lookup.
				members.JniPeerType.Class.StaticFields.TryGetValue (Split (encodedMember).name, out var value);
				return Convert.ToInt32 (value);
			}

			public void SetValue (string encodedMember, int value)
			{
				members.JniPeerType.Class.StaticFields [Split (encodedMember).name] = value;
			}
		}
	}
}
