// Stand-in for android.os: Bundle, Handler/Looper on the host's UI thread, Build from host settings, a typed in-memory Parcel, Binder, Messenger, ResultReceiver.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;
using AndroidHost;

namespace Android.OS
{
	public enum BuildVersionCodes { JellyBeanMr1 = 17, NMr1 = 25 }

	public enum TransactionFlags { None = 0, Oneway = 1 }

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	public static class BinderConsts
	{
		public const int FirstCallTransaction = 1;
		public const int LastCallTransaction = 16777215;
		public const int InterfaceTransaction = 1598968902;
	}

	public class Build : Java.Lang.Object
	{
		public static string Model => Host.Setting ("model");

		public class VERSION : Java.Lang.Object
		{
			/// <summary>
			/// These version values are fixed in this stub, while Android reports those of the
			/// device it runs on.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.NMr1;
			public static string Release => "7.1.2";
		}
	}

	public class Environment : Java.Lang.Object
	{
		public const string MediaMounted = "mounted";
		public static string DirectoryPictures => "Pictures";
		public static string ExternalStorageState => MediaMounted;
		public static Java.IO.File ExternalStorageDirectory => Dir ("sdcard");
		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => Dir (Path.Combine ("sdcard", type));

		static Java.IO.File Dir (string name)
		{
			var path = Path.Combine (Host.Setting ("data"), name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	public sealed class Looper : Java.Lang.Object
	{
		Looper () { }
		public static Looper MainLooper { get; } = new Looper ();
		public static Looper MyLooper () => Host.OnUiThread ? MainLooper : null;
		/// <summary>
		/// Prepare does nothing here, so a background thread never gets its own looper and MyLooper
		/// stays null there, while Android gives the calling thread a looper and throws if it
		/// already has one.
		/// </summary>
		public static void Prepare () { }
	}

	// every handler runs on the host's one UI thread
	public class Handler : Java.Lang.Object
	{
		static readonly HashSet<Timer> timers = new HashSet<Timer> ();
		readonly Action<Message> handler;

		public Handler () { }
		public Handler (Looper looper) { }
		public Handler (Action<Message> handler) { this.handler = handler; }
		public Handler (Looper looper, Action<Message> handler) { this.handler = handler; }

		public Looper Looper => Looper.MainLooper;

		public virtual void HandleMessage (Message msg) => handler?.Invoke (msg);
		public virtual void DispatchMessage (Message msg) => HandleMessage (msg);

		public bool Post (Action action)
		{
			Host.RunOnUi (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			if (delayMillis <= 0)
				return Post (action);
			Timer timer = null;
			timer = new Timer (_ => {
				lock (timers)
					timers.Remove (timer);
				timer.Dispose ();
				Host.RunOnUi (action);
			});
			lock (timers)
				timers.Add (timer);
			timer.Change (delayMillis, Timeout.Infinite);
			return true;
		}

		public bool SendMessage (Message msg)
		{
			msg.Target = this;
			return Post (() => DispatchMessage (msg));
		}

		public bool SendEmptyMessage (int what) => SendMessage (ObtainMessage (what));
		public Message ObtainMessage () => Message.Obtain (this);
		public Message ObtainMessage (int what) => Message.Obtain (this, what);
		public Message ObtainMessage (int what, Java.Lang.Object obj) => Message.Obtain (this, what, obj);
		public Message ObtainMessage (int what, int arg1, int arg2) => Message.Obtain (this, what, arg1, arg2);
		public Message ObtainMessage (int what, int arg1, int arg2, Java.Lang.Object obj) => Message.Obtain (this, what, arg1, arg2, obj);
	}

	public sealed class Message : Java.Lang.Object, IParcelable
	{
		Bundle data;

		public int What { get; set; }
		public int Arg1 { get; set; }
		public int Arg2 { get; set; }
		public Java.Lang.Object Obj { get; set; }
		public Messenger ReplyTo { get; set; }
		public Handler Target { get; set; }
		public Bundle Data { get => data ?? (data = new Bundle ()); set => data = value; }
		public Bundle PeekData () => data;

		/// <summary>
		/// Each Obtain allocates a new message instead of taking one from a recycled pool as
		/// Android does.
		/// </summary>
		public static Message Obtain () => new Message ();
		public static Message Obtain (Handler h) => new Message { Target = h };
		public static Message Obtain (Handler h, int what) => new Message { Target = h, What = what };
		public static Message Obtain (Handler h, int what, Java.Lang.Object obj) => new Message { Target = h, What = what, Obj = obj };
		public static Message Obtain (Handler h, int what, int arg1, int arg2) => new Message { Target = h, What = what, Arg1 = arg1, Arg2 = arg2 };
		public static Message Obtain (Handler h, int what, int arg1, int arg2, Java.Lang.Object obj) => new Message { Target = h, What = what, Arg1 = arg1, Arg2 = arg2, Obj = obj };
		public static Message Obtain (Message orig) => new Message { Target = orig.Target, What = orig.What, Arg1 = orig.Arg1, Arg2 = orig.Arg2, Obj = orig.Obj, ReplyTo = orig.ReplyTo, data = orig.data == null ? null : new Bundle (orig.data) };

		public void SendToTarget () => Target.SendMessage (this);
		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (Obtain (this));
	}

	public sealed class Messenger : Java.Lang.Object, IParcelable
	{
		readonly MessengerBinder binder;

		public Messenger (Handler target) { binder = new MessengerBinder (target); }
		/// <summary>
		/// Only a binder made by another Messenger works here; any other binder throws
		/// InvalidCastException, while Android wraps any binder that implements the messenger
		/// interface.
		/// </summary>
		public Messenger (IBinder target) { binder = (MessengerBinder) target; }

		public IBinder Binder => binder;
		public void Send (Message message) => binder.Target.SendMessage (message);
		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteStrongBinder (binder);

		sealed class MessengerBinder : Binder
		{
			public readonly Handler Target;
			public MessengerBinder (Handler target) { Target = target; }
		}
	}

	public class ResultReceiver : Java.Lang.Object, IParcelable
	{
		readonly Handler handler;
		readonly ResultReceiver remote;

		public ResultReceiver (Handler handler) { this.handler = handler; }
		ResultReceiver (ResultReceiver remote, bool _) { this.remote = remote; }

		public static IParcelableCreator Creator { get; } = new ParcelCreator (p => new ResultReceiver ((ResultReceiver) p.ReadValue (), true));

		protected virtual void OnReceiveResult (int resultCode, Bundle resultData) { }

		public void Send (int resultCode, Bundle resultData)
		{
			if (remote != null)
				remote.Send (resultCode, resultData);
			else if (handler != null)
				handler.Post (() => OnReceiveResult (resultCode, resultData));
			else
				OnReceiveResult (resultCode, resultData);
		}

		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (remote ?? this);
	}

	[Register ("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
	public interface IBinder : IJavaObject
	{
		IInterface QueryLocalInterface (string descriptor);
		bool Transact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags);
	}

	[Register ("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
	public interface IInterface : IJavaObject
	{
		IBinder AsBinder ();
	}

	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	[Register ("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject
	{
		Java.Lang.Object CreateFromParcel (Parcel source);
		Java.Lang.Object [] NewArray (int size);
	}

	// the Creator of the framework's parcelables: reads back what their WriteToParcel wrote
	sealed class ParcelCreator : Java.Lang.Object, IParcelableCreator
	{
		readonly Func<Parcel, Java.Lang.Object> create;
		public ParcelCreator (Func<Parcel, Java.Lang.Object> create) { this.create = create; }
		public Java.Lang.Object CreateFromParcel (Parcel source) => create (source);
		public Java.Lang.Object [] NewArray (int size) => new Java.Lang.Object [size];
	}

	public class Binder : Java.Lang.Object, IBinder
	{
		public const int InterfaceTransaction = BinderConsts.InterfaceTransaction;
		IInterface owner;
		string descriptor;

		public Binder () { }
		public Binder (string descriptor) { this.descriptor = descriptor; }

		public string InterfaceDescriptor => descriptor;
		public bool IsBinderAlive => true;
		public bool PingBinder () => true;

		public void AttachInterface (IInterface owner, string descriptor)
		{
			this.owner = owner;
			this.descriptor = descriptor;
		}

		public IInterface QueryLocalInterface (string descriptor) => descriptor == this.descriptor ? owner : null;

		protected virtual bool OnTransact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
		{
			if (code == InterfaceTransaction) {
				reply.WriteString (descriptor);
				return true;
			}
			return false;
		}

		public bool Transact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
		{
			data?.SetDataPosition (0);
			var handled = OnTransact (code, data, reply, flags);
			reply?.SetDataPosition (0);
			return handled;
		}
	}

	// a typed in-memory parcel: one slot per written value, read back in order from the data position
	public sealed class Parcel : Java.Lang.Object
	{
		/// <summary>
		/// Positions and sizes count written values, not bytes as in Android, so an int and a
		/// string each take one slot; reading a slot as another type converts it or throws, where
		/// Android would reinterpret raw bytes.
		/// </summary>
		readonly List<object> slots = new List<object> ();
		int position;

		sealed class ParcelableMark
		{
			public Type Type;
		}

		Parcel () { }

		public static Parcel Obtain () => new Parcel ();
		public void Recycle () { slots.Clear (); position = 0; }
		public int DataPosition () => position;
		public int DataSize () => slots.Count;
		public int DataAvail () => slots.Count - position;
		public void SetDataPosition (int pos) => position = pos;

		internal void WriteValue (object value)
		{
			if (position < slots.Count)
				slots [position] = value;
			else
				slots.Add (value);
			position++;
		}

		internal object ReadValue () => position < slots.Count ? slots [position++] : null;

		public void WriteInt (int val) => WriteValue (val);
		public void WriteLong (long val) => WriteValue (val);
		public void WriteString (string val) => WriteValue (val);
		public void WriteByteArray (byte [] b) => WriteValue (b?.ToArray ());
		public void WriteStringList (IList<string> val) => WriteValue (val?.ToList ());
		public void WriteStrongBinder (IBinder val) => WriteValue (val);
		public void WriteInterfaceToken (string interfaceName) => WriteValue (interfaceName);
		public void WriteNoException () => WriteValue (0);
		public void WriteBundle (Bundle val) => WriteValue (val == null ? null : new Bundle (val));

		/// <summary>
		/// Android writes an exception-type code and ReadException rethrows a matching exception
		/// type; here the code is always -1, and ReadException always throws a RuntimeException
		/// carrying the message.
		/// </summary>
		public void WriteException (Java.Lang.Exception e)
		{
			WriteValue (-1);
			WriteValue (e.Message);
		}

		public int ReadInt () => Convert.ToInt32 (ReadValue () ?? 0);
		public long ReadLong () => Convert.ToInt64 (ReadValue () ?? 0L);
		public string ReadString () => (string) ReadValue ();
		public byte [] CreateByteArray () => (byte []) ReadValue ();
		public IBinder ReadStrongBinder () => (IBinder) ReadValue ();
		public Bundle ReadBundle () => ReadValue () is Bundle b ? new Bundle (b) : null;

		public IList<string> CreateStringArrayList ()
		{
			var list = (List<string>) ReadValue ();
			return list == null ? null : new JavaList<string> (list);
		}

		/// <summary>
		/// A mismatched token throws a RuntimeException here, while Android throws
		/// SecurityException and also reads a strict-mode header before the token.
		/// </summary>
		public void EnforceInterface (string interfaceName)
		{
			var token = ReadValue () as string;
			if (token != interfaceName)
				throw new Java.Lang.RuntimeException ("Binder invocation to an incorrect interface: " + token + " (expected " + interfaceName + ")");
		}

		public void ReadException ()
		{
			int code = ReadInt ();
			if (code != 0)
				throw new Java.Lang.RuntimeException (ReadString ());
		}

		public void WriteParcelable (IParcelable p, [GeneratedEnum] ParcelableWriteFlags parcelableFlags)
		{
			if (p == null) {
				WriteValue (null);
				return;
			}
			WriteValue (new ParcelableMark { Type = p.GetType () });
			p.WriteToParcel (this, parcelableFlags);
		}

		/// <summary>
		/// The class loader argument is ignored; the creator is found through the type recorded
		/// when the value was written.
		/// </summary>
		public Java.Lang.Object ReadParcelable (Java.Lang.ClassLoader loader)
		{
			var mark = ReadValue () as ParcelableMark;
			return mark == null ? null : CreatorOf (mark.Type).CreateFromParcel (this);
		}

		// a parcelable's CREATOR: the framework's static Creator property, or the app's [ExportField ("CREATOR")] method
		static IParcelableCreator CreatorOf (Type type)
		{
			const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
			if (type.GetProperty ("Creator", all)?.GetValue (null) is IParcelableCreator c)
				return c;
			var m = type.GetMethods (all).FirstOrDefault (x => x.GetCustomAttribute<Java.Interop.ExportFieldAttribute> ()?.Name == "CREATOR")
				?? throw new Java.Lang.RuntimeException ("Parcelable protocol requires a CREATOR on " + type);
			return (IParcelableCreator) m.Invoke (null, null);
		}
	}

	public class BaseBundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public bool ContainsKey (string key) => map.ContainsKey (key);
		public int Size () => map.Count;
		public bool IsEmpty => map.Count == 0;
		public ICollection<string> KeySet () => map.Keys.ToList ();
		public void Remove (string key) => map.Remove (key);
		public void Clear () => map.Clear ();

		internal void Put (string key, object value) => map [key] = value;
		T Get<T> (string key, T defaultValue) => map.TryGetValue (key, out var v) && v is T t ? t : defaultValue;

		/// <summary>
		/// Booleans, doubles, floats and arrays come back here as strings built by
		/// Convert.ToString, while Android returns the stored Boolean, Double, Float or array
		/// object.
		/// </summary>
		public Java.Lang.Object Get (string key)
		{
			if (!map.TryGetValue (key, out var v) || v == null)
				return null;
			switch (v) {
			case Java.Lang.Object o: return o;
			case int i: return new Java.Lang.Integer (i);
			case long l: return new Java.Lang.Long (l);
			case string s: return new Java.Lang.String (s);
			default: return new Java.Lang.String (Convert.ToString (v, System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		public void PutString (string key, string value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutLong (string key, long value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutDouble (string key, double value) => Put (key, value);
		public void PutStringArray (string key, string [] value) => Put (key, value);
		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		/// <summary>
		/// An int stored under the key is widened to long here, while Android's getLong treats an
		/// Integer value as a type mismatch and returns the default.
		/// </summary>
		public long GetLong (string key) => map.TryGetValue (key, out var v) && (v is long || v is int) ? Convert.ToInt64 (v) : 0L;
		public long GetLong (string key, long defaultValue) => map.TryGetValue (key, out var v) && (v is long || v is int) ? Convert.ToInt64 (v) : defaultValue;
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
		public double GetDouble (string key) => Get (key, 0d);
		public string [] GetStringArray (string key) => Get<string []> (key, null);

		public override string ToString () => "Bundle[{" + string.Join (", ", map.Select (kv => kv.Key + "=" + kv.Value)) + "}]";
	}

	public sealed class Bundle : BaseBundle, IParcelable
	{
		public Bundle () { }
		public Bundle (Bundle b) { foreach (var kv in b.map) map [kv.Key] = kv.Value; }

		public static IParcelableCreator Creator { get; } = new ParcelCreator (p => p.ReadValue () is Bundle b ? new Bundle (b) : null);

		public void PutAll (Bundle bundle) { foreach (var kv in bundle.map) map [kv.Key] = kv.Value; }
		public void PutFloat (string key, float value) => Put (key, value);
		public void PutByteArray (string key, byte [] value) => Put (key, value);
		public void PutBundle (string key, Bundle value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);
		public float GetFloat (string key) => map.TryGetValue (key, out var v) && v is float f ? f : 0f;
		public byte [] GetByteArray (string key) => map.TryGetValue (key, out var v) ? v as byte [] : null;
		public Bundle GetBundle (string key) => map.TryGetValue (key, out var v) ? v as Bundle : null;
		public Java.Lang.Object GetParcelable (string key) => map.TryGetValue (key, out var v) ? v as Java.Lang.Object : null;

		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (new Bundle (this));
	}
}
