// Stand-in for the Java VM behind JNIEnv: a handle table (peers, strings, arrays, simulated objects) and dispatch to the registered simulated Java classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace AndroidHost
{
	public delegate object JavaMethod (JavaInstance self, object [] args);

	public class JavaClass
	{
		public JavaClass (string jniName, string superJniName = "java/lang/Object")
		{
			JniName = jniName;
			SuperJniName = superJniName;
		}
		public string JniName { get; }
		public string SuperJniName { get; }
		public Dictionary<string, JavaMethod> Methods { get; } = new Dictionary<string, JavaMethod> ();
		public Dictionary<string, object> StaticFields { get; } = new Dictionary<string, object> ();
		public override string ToString () => JniName;
	}

	public class JavaInstance
	{
		internal JavaInstance (JavaClass cls) { Class = cls; Handle = Jni.Alloc (this); }
		public JavaClass Class { get; }
		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();
		public object Peer { get; internal set; }
		public IntPtr Handle { get; }
		public override string ToString () => Class.JniName + "@" + Handle.ToString ("x");
	}

	sealed class MethodRef
	{
		public JavaClass Class;
		public string Name, Sig;
		public JavaMethod Method;
	}

	static unsafe class Jni
	{
		static readonly object sync = new object ();
		static long next = 0x10000;
		static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<JavaClass, IntPtr> classHandles = new Dictionary<JavaClass, IntPtr> ();
		static readonly Dictionary<string, IntPtr> methodIds = new Dictionary<string, IntPtr> ();
		static Dictionary<string, Type> managedTypes;

		static Jni ()
		{
			Register (new JavaClass ("java/lang/Object", null));
			foreach (var name in new [] { "java/lang/Thread", "java/lang/String", "java/lang/Throwable", "java/util/List", "java/util/ArrayList" })
				Register (new JavaClass (name));
		}

		internal static void Register (JavaClass cls)
		{
			lock (sync)
				classes [cls.JniName] = cls;
		}

		internal static IntPtr Alloc (object target)
		{
			lock (sync) {
				var h = new IntPtr (next += 8);
				table [h] = target;
				return h;
			}
		}

		internal static IntPtr NewPeer (object peer) => Alloc (new WeakReference (peer));

		internal static void Bind (IntPtr handle, object peer)
		{
			lock (sync) {
				if (table.TryGetValue (handle, out var t) && t is JavaInstance ji)
					ji.Peer = peer;
				else
					table [handle] = new WeakReference (peer);
			}
		}

		static object Entry (IntPtr handle)
		{
			lock (sync)
				return table.TryGetValue (handle, out var t) ? t : null;
		}

		// the object behind a handle: managed peer, JavaInstance, string, array, list ...
		internal static object Target (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			var t = Entry (handle);
			if (t == null)
				throw new ArgumentException ("invalid JNI handle 0x" + handle.ToString ("x"));
			return t is WeakReference w ? w.Target : t;
		}

		static bool Permanent (object t) => t is WeakReference || t is JavaInstance || t is JavaClass || t is MethodRef;

		/// <summary>
		/// For peers, simulated instances, classes and method ids, the same handle is returned, not
		/// a fresh reference as JNI's NewGlobalRef gives. DeleteRef below also leaves these entries
		/// in place. So deleting such a reference, global or local, never makes it invalid here.
		/// </summary>
		internal static IntPtr NewRef (IntPtr handle)
		{
			var t = Entry (handle);
			return t == null || Permanent (t) ? handle : Alloc (t);
		}

		internal static void DeleteRef (IntPtr handle)
		{
			lock (sync)
				if (table.TryGetValue (handle, out var t) && !Permanent (t))
					table.Remove (handle);
		}

		internal static IntPtr Encode (object value)
		{
			switch (value) {
			case null: return IntPtr.Zero;
			case Java.Lang.Object o: return o.Handle;
			case Java.Lang.Throwable t: return t.Handle;
			case JavaInstance ji: return ji.Handle;
			default: return Alloc (value);
			}
		}

		// classes
		internal static JavaClass FindClass (string name)
		{
			lock (sync)
				if (classes.TryGetValue (name, out var c))
					return c;
			throw new Java.Lang.ClassNotFoundException (name.Replace ('/', '.'));
		}

		/// <summary>
		/// Each class gets one handle, which every later lookup reuses. JNI's FindClass returns a
		/// new local reference on each call, and that reference is invalid once deleted.
		/// </summary>
		internal static IntPtr ClassHandle (JavaClass cls)
		{
			lock (sync) {
				if (!classHandles.TryGetValue (cls, out var h))
					classHandles [cls] = h = Alloc (cls);
				return h;
			}
		}

		internal static JavaClass ClassAt (IntPtr handle) => Target (handle) as JavaClass ?? throw new ArgumentException ("not a class handle");
		internal static MethodRef MethodAt (IntPtr handle) => Target (handle) as MethodRef ?? throw new ArgumentException ("not a method id");
		internal static JavaInstance InstanceOf (IntPtr handle) => Target (handle) as JavaInstance ?? throw new InvalidOperationException ("not a simulated Java object: 0x" + handle.ToString ("x"));

		static JavaClass Super (JavaClass c)
		{
			lock (sync)
				return c.SuperJniName != null && classes.TryGetValue (c.SuperJniName, out var s) ? s : null;
		}

		static JavaMethod Lookup (JavaClass cls, string key)
		{
			for (var c = cls; c != null; c = Super (c))
				if (c.Methods.TryGetValue (key, out var m))
					return m;
			return null;
		}

		static string RegisteredName (Type t) => t.GetCustomAttribute<RegisterAttribute> (false)?.Name;

		// the simulated class for a managed type: its own or its nearest registered base
		internal static JavaClass ClassOf (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var name = RegisteredName (t);
				if (name != null)
					lock (sync)
						if (classes.TryGetValue (name, out var c))
							return c;
			}
			return FindClass ("java/lang/Object");
		}

		internal static string ClassNameOf (IntPtr handle)
		{
			var t = Target (handle);
			return t is JavaInstance ji ? ji.Class.JniName : t is string ? "java/lang/String" : ClassOf (t?.GetType () ?? typeof (object)).JniName;
		}

		internal static IntPtr GetObjectClass (IntPtr handle)
		{
			var t = Target (handle);
			return ClassHandle (t is JavaInstance ji ? ji.Class : t is string ? FindClass ("java/lang/String") : ClassOf (t.GetType ()));
		}

		internal static bool IsInstanceOf (IntPtr handle, IntPtr classHandle)
		{
			var cls = ClassAt (classHandle);
			var t = Target (handle);
			if (t is JavaInstance ji) {
				for (var c = ji.Class; c != null; c = Super (c))
					if (c == cls)
						return true;
				// interfaces are not modelled: an object answering all of an interface's methods implements it
				return cls.Methods.Count > 0 && cls.Methods.Keys.All (k => Lookup (ji.Class, k) != null);
			}
			if (t == null)
				return false;
			if (cls.JniName == "java/lang/Object")
				return true;
			var type = t.GetType ();
			return type.GetInterfaces ().Concat (Enumerable.Repeat (type, 1)).Any (i => {
				for (var b = i; b != null; b = b.BaseType)
					if (RegisteredName (b) == cls.JniName)
						return true;
				return false;
			});
		}

		internal static IntPtr GetMethodID (IntPtr classHandle, string name, string sig)
		{
			var cls = ClassAt (classHandle);
			var key = cls.JniName + "." + name + sig;
			lock (sync)
				if (methodIds.TryGetValue (key, out var id))
					return id;
			var m = name == "<init>" ? (cls.Methods.TryGetValue (name + sig, out var ctor) ? ctor : null) : Lookup (cls, name + sig);
			// A no-argument constructor is accepted even when the class registers none, and
			// Construct then does nothing for it. Under JNI, a Java class that declares only
			// constructors with parameters has no "()V" constructor, and asking for one fails with
			// NoSuchMethodError.
			if (m == null && !(name == "<init>" && sig == "()V"))
				throw new Java.Lang.NoSuchMethodError (cls.JniName.Replace ('/', '.') + "." + name + sig);
			var h = Alloc (new MethodRef { Class = cls, Name = name, Sig = sig, Method = m });
			lock (sync)
				methodIds [key] = h;
			return h;
		}

		// instances
		internal static IntPtr NewInstance (JavaClass cls) => new JavaInstance (cls).Handle;

		internal static void Construct (IntPtr handle, string sig, object [] args)
		{
			var ji = InstanceOf (handle);
			if (ji.Class.Methods.TryGetValue ("<init>" + sig, out var ctor))
				ctor (ji, args);
			else if (sig != "()V")
				throw new Java.Lang.NoSuchMethodError (ji.Class.JniName.Replace ('/', '.') + ".<init>" + sig);
		}

		internal static object InvokeInstance (IntPtr self, string name, string sig, object [] args)
		{
			var ji = InstanceOf (self);
			var m = Lookup (ji.Class, name + sig) ?? throw new Java.Lang.NoSuchMethodError (ji.Class.JniName.Replace ('/', '.') + "." + name + sig);
			return m (ji, args);
		}

		internal static object InvokeStatic (JavaClass cls, string name, string sig, object [] args)
		{
			var m = Lookup (cls, name + sig) ?? throw new Java.Lang.NoSuchMethodError (cls.JniName.Replace ('/', '.') + "." + name + sig);
			return m (null, args);
		}

		internal static object CallMethodId (IntPtr self, IntPtr methodId, long* raw, bool virtualCall)
		{
			var mr = MethodAt (methodId);
			var ji = InstanceOf (self);
			var m = (virtualCall ? Lookup (ji.Class, mr.Name + mr.Sig) : null) ?? mr.Method;
			return m (ji, Decode (mr.Sig, raw));
		}

		// arguments: decoded by the JNI signature (see the contract)
		internal static List<string> ParameterTypes (string sig)
		{
			var list = new List<string> ();
			int i = sig.IndexOf ('(') + 1;
			while (i < sig.Length && sig [i] != ')') {
				int start = i;
				while (sig [i] == '[')
					i++;
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
				i++;
				list.Add (sig.Substring (start, i - start));
			}
			return list;
		}

		internal static object [] Decode (string sig, long* raw)
		{
			var types = ParameterTypes (sig);
			var args = new object [types.Count];
			for (int n = 0; n < args.Length; n++) {
				long v = raw [n];
				switch (types [n] [0]) {
				case 'Z': args [n] = (v & 0xff) != 0; break;
				case 'B': args [n] = (int) (sbyte) v; break;
				case 'C': args [n] = (int) (char) v; break;
				case 'S': args [n] = (int) (short) v; break;
				case 'I': args [n] = (int) v; break;
				case 'J': args [n] = v; break;
				case 'F': int bits = (int) v; args [n] = *(float*) &bits; break;
				case 'D': args [n] = BitConverter.Int64BitsToDouble (v); break;
				default: args [n] = Target (new IntPtr (v)); break;
				}
			}
			return args;
		}

		// wrapping Java objects for managed code
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var entry = Entry (handle);
			var target = entry is WeakReference w ? w.Target : entry;
			if (entry != null && !Permanent (entry) && transfer != JniHandleOwnership.DoNotTransfer)
				DeleteRef (handle);
			switch (target) {
			case null:
				throw new ArgumentException ("invalid JNI handle 0x" + handle.ToString ("x"));
			case string s:
				return new Java.Lang.String (s);
			case JavaInstance ji:
				if (ji.Peer != null && type.IsInstanceOfType (ji.Peer))
					return ji.Peer;
				return Wrap (ji, type);
			default:
				if (type.IsInstanceOfType (target))
					return target;
				throw new InvalidCastException ("Unable to convert instance of type '" + target.GetType () + "' to type '" + type + "'.");
			}
		}

		static object Wrap (JavaInstance ji, Type type)
		{
			var wrapper = ManagedType (ji.Class);
			if (wrapper == null || !type.IsAssignableFrom (wrapper))
				wrapper = type;
			if (wrapper.IsInterface) {
				var connector = wrapper.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				var invoker = connector == null ? null : wrapper.Assembly.GetType (connector.Split (',') [0].Trim ().Replace ('/', '+'));
				wrapper = invoker ?? wrapper.Assembly.GetType (wrapper.FullName + "Invoker");
				if (wrapper == null)
					throw new InvalidCastException ("no invoker for " + type);
			}
			var ctor = wrapper.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new InvalidCastException ("no (IntPtr, JniHandleOwnership) constructor on " + wrapper);
			var peer = ctor.Invoke (new object [] { ji.Handle, JniHandleOwnership.DoNotTransfer });
			ji.Peer = peer;
			return peer;
		}

		// the managed binding class registered under the simulated class's name (or its nearest base's)
		static Type ManagedType (JavaClass cls)
		{
			lock (sync) {
				if (managedTypes == null) {
					managedTypes = new Dictionary<string, Type> ();
					foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.GlobalAssemblyCache && !a.IsDynamic)) {
						Type [] types;
						try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
						foreach (var t in types) {
							var name = RegisteredName (t);
							if (name != null && !t.IsInterface && !t.IsAbstract && !managedTypes.ContainsKey (name))
								managedTypes [name] = t;
						}
					}
				}
			}
			for (var c = cls; c != null; c = Super (c))
				if (managedTypes.TryGetValue (c.JniName, out var t))
					return t;
			return null;
		}
	}
}
