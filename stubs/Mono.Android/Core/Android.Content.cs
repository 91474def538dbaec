// Stand-in for android.content: Context (files, preferences, services, broadcasts, activity starts through AndroidHost), Intent, ComponentName, receivers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using AndroidHost;

namespace Android.Content
{
	/// <summary>
	/// Registrations made through this stub's RegisterReceiver are kept in one static list shared
	/// by every context, and a broadcast reaches a receiver whenever the intent's action is listed
	/// in its filter; Android also matches the filter's categories and data.
	/// </summary>
	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 0x40000000,
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		ClearTask = 0x00008000,
	}

	[Flags]
	public enum Bind { AutoCreate = 1 }

	public enum FileCreationMode { Private = 0 }

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WifiService = "wifi";

		public virtual Context ApplicationContext => Application.Context;
		public virtual string PackageName => AppInfo.Package;
		public virtual PackageManager PackageManager => PackageManager.Instance;
		public virtual Resources Resources => Resources.System;
		public virtual AssetManager Assets => AssetManager.Instance;
		public virtual Java.IO.File FilesDir => AppInfo.Dir ("files");
		public virtual Java.IO.File CacheDir => AppInfo.Dir ("cache");

		public string GetString (int resId) => AndroidHost.AppResources.GetString (resId);

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case InputMethodService: return new Android.Views.InputMethods.InputMethodManager (this);
			case LayoutInflaterService: return Android.Views.LayoutInflater.From (this);
			case WifiService: return new Android.Net.Wifi.WifiManager ();
			default: return null;
			}
		}

		/// <summary>
		/// The mode argument is ignored in this stub, and every call with the same name gets the
		/// same cached instance.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Get (name);

		// activities (the back stack and the other apps: ActivityManager)
		public virtual void StartActivity (Intent intent) => ActivityManager.Start (this, intent, -1, null);
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		// services
		public virtual ComponentName StartService (Intent service)
		{
			var onBind = Host.Match (Host.Services, service);
			if (onBind == null)
				return null;
			Host.RunOnUi (() => onBind (service));
			return service.Component ?? new ComponentName (service.Package ?? "", service.Action ?? "");
		}

		public virtual ComponentName StartForegroundService (Intent service) => StartService (service);

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags)
		{
			var onBind = Host.Match (Host.Services, service);
			if (onBind == null) {
				Host.Log ("bindService: no service for " + service);
				return false;
			}
			var name = service.Component ?? new ComponentName (service.Package ?? "", service.Action ?? "");
			Host.RunOnUi (() => conn.OnServiceConnected (name, onBind (service)));
			return true;
		}

		/// <summary>
		/// This stub does nothing on unbind, while Android releases the binding and may stop a
		/// service that has no other clients.
		/// </summary>
		public virtual void UnbindService (IServiceConnection conn) { }

		// broadcasts
		static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)> ();

		/// <summary>
		/// This stub always returns null, while Android returns the current sticky broadcast that
		/// matches the filter, if there is one.
		/// </summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add ((receiver, filter, this));
			return null;
		}

		/// <summary>
		/// A receiver that was never registered is silently ignored here, unlike Android, which
		/// throws IllegalArgumentException.
		/// </summary>
		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.receiver == receiver);
		}

		public virtual void SendBroadcast (Intent intent)
		{
			lock (receivers)
				foreach (var r in receivers.Where (r => r.filter.Actions.Contains (intent.Action)).ToList ())
					Host.RunOnUi (() => r.receiver.OnReceive (r.context, intent));
		}
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		/// <summary>
		/// The wrapped context is ignored in this stub, so every member uses the static defaults of
		/// Context instead of delegating to the base context as Android does.
		/// </summary>
		public ContextWrapper (Context context) { }
	}

	// the app's package name, version and files folder (from its AndroidManifest.xml and the host's data folder)
	static class AppInfo
	{
		static XElement manifest;
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		static XElement Manifest {
			get {
				if (manifest == null)
					using (var s = AndroidHost.AppResources.Open ("AndroidManifest.xml"))
						manifest = s == null ? new XElement ("manifest") : XDocument.Load (s).Root;
				return manifest;
			}
		}

		public static string Package => (string) Manifest.Attribute ("package") ?? Host.AppAssembly?.GetName ().Name.ToLowerInvariant ();
		public static string VersionName => (string) Manifest.Attribute (android + "versionName");
		public static int VersionCode => (int?) Manifest.Attribute (android + "versionCode") ?? 1;

		public static Java.IO.File Dir (string name)
		{
			var path = Path.Combine (Host.Setting ("data"), name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}
		public ComponentName (Context pkg, string cls) : this (pkg.PackageName, cls) { }
		public ComponentName (Context pkg, Type cls) : this (pkg.PackageName, ActivityManager.ClassName (cls)) { }

		public string PackageName { get; }
		public string ClassName { get; }
		public string FlattenToString () => PackageName + "/" + ClassName;
		public override string ToString () => "ComponentInfo{" + FlattenToString () + "}";
	}

	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";

		internal Type ActivityType;

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type)
		{
			ActivityType = type;
			Component = new ComponentName (packageContext, type);
		}
		public Intent (Intent o)
		{
			Action = o.Action; Data = o.Data; Type = o.Type; Package = o.Package; Component = o.Component; Flags = o.Flags; ActivityType = o.ActivityType;
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		public string Action { get; private set; }
		public Android.Net.Uri Data { get; private set; }
		public string Type { get; private set; }
		public string Package { get; private set; }
		public ComponentName Component { get; private set; }
		public ActivityFlags Flags { get; private set; }

		Bundle extras;
		Bundle Ext => extras ?? (extras = new Bundle ());
		public Bundle Extras => extras == null ? null : new Bundle (extras);

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetPackage (string packageName) { Package = packageName; return this; }
		public Intent SetComponent (ComponentName component) { Component = component; ActivityType = null; return this; }
		public Intent SetClassName (string packageName, string className) => SetComponent (new ComponentName (packageName, className));
		public Intent SetClassName (Context packageContext, string className) => SetComponent (new ComponentName (packageContext, className));
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }

		public Intent PutExtra (string name, bool value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, int value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, long value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, float value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, double value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, string value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, string [] value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, byte [] value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, Bundle value) { Ext.Put (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { Ext.Put (name, value); return this; }
		public Intent PutExtras (Bundle extras) { Ext.PutAll (extras); return this; }
		public Intent PutExtras (Intent src) { if (src.extras != null) Ext.PutAll (src.extras); return this; }

		public bool HasExtra (string name) => extras != null && extras.ContainsKey (name);
		public string GetStringExtra (string name) => extras?.GetString (name);
		public string [] GetStringArrayExtra (string name) => extras?.GetStringArray (name);
		public int GetIntExtra (string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt (name, defaultValue);
		public long GetLongExtra (string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong (name, defaultValue);
		public bool GetBooleanExtra (string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean (name, defaultValue);
		public byte [] GetByteArrayExtra (string name) => extras?.GetByteArray (name);
		public Bundle GetBundleExtra (string name) => extras?.GetBundle (name);
		public Java.Lang.Object GetParcelableExtra (string name) => extras?.GetParcelable (name);

		/// <summary>
		/// The package manager argument is ignored; resolution goes to ActivityManager.Resolve.
		/// </summary>
		public ComponentName ResolveActivity (PackageManager pm) => ActivityManager.Resolve (this);

		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (new Intent (this));

		public override string ToString ()
		{
			var parts = new List<string> ();
			if (Action != null) parts.Add ("act=" + Action);
			if (Data != null) parts.Add ("dat=" + Data);
			if (Type != null) parts.Add ("typ=" + Type);
			if (Package != null) parts.Add ("pkg=" + Package);
			if (Component != null) parts.Add ("cmp=" + Component.FlattenToString ());
			if (extras != null) parts.Add ("extras=" + extras);
			return "Intent { " + string.Join (" ", parts) + " }";
		}
	}

	public class IntentFilter : Java.Lang.Object
	{
		internal readonly List<string> Actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { AddAction (action); }
		public void AddAction (string action) => Actions.Add (action);
	}

	public class IntentSender : Java.Lang.Object
	{
		internal readonly Intent Intent;
		internal IntentSender (Intent intent) { Intent = intent; }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	[Register ("android/content/ServiceConnection", "", "Android.Content.IServiceConnectionInvoker")]
	public interface IServiceConnection : IJavaObject
	{
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	public interface ISharedPreferences : IJavaObject
	{
		bool Contains (string key);
		ISharedPreferencesEditor Edit ();
		string GetString (string key, string defValue);
		IDictionary<string, object> All { get; }
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
		void Apply ();
		bool Commit ();
	}

	// preferences kept in <data>/shared_prefs/<name>.xml
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> opened = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		/// <summary>
		/// Only string entries of the preferences file are loaded; Android also reads int, long,
		/// float, boolean and set entries from the same file.
		/// </summary>
		SharedPreferences (string path)
		{
			this.path = path;
			if (File.Exists (path))
				foreach (var e in XDocument.Load (path).Root.Elements ("string"))
					values [(string) e.Attribute ("name")] = e.Value;
		}

		public static SharedPreferences Get (string name)
		{
			lock (opened) {
				if (!opened.TryGetValue (name, out var p))
					opened [name] = p = new SharedPreferences (Path.Combine (AppInfo.Dir ("shared_prefs").AbsolutePath, name + ".xml"));
				return p;
			}
		}

		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public string GetString (string key, string defValue) { lock (values) return values.TryGetValue (key, out var v) ? v : defValue; }
		public IDictionary<string, object> All { get { lock (values) return values.ToDictionary (kv => kv.Key, kv => (object) kv.Value); } }
		public ISharedPreferencesEditor Edit () => new Editor (this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, string> changes = new Dictionary<string, string> ();
			public Editor (SharedPreferences prefs) { this.prefs = prefs; }
			public ISharedPreferencesEditor PutString (string key, string value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor Remove (string key) { changes [key] = null; return this; }
			/// <summary>
			/// Apply writes the file synchronously here, while Android updates memory at once and
			/// writes to disk in the background.
			/// </summary>
			public void Apply () => Commit ();

			public bool Commit ()
			{
				lock (prefs.values) {
					foreach (var c in changes)
						if (c.Value == null)
							prefs.values.Remove (c.Key);
						else
							prefs.values [c.Key] = c.Value;
					new XDocument (new XElement ("map", prefs.values.Select (v => new XElement ("string", new XAttribute ("name", v.Key), v.Value)))).Save (prefs.path);
				}
				// A failed save throws from Save instead of returning false as Android's commit
				// does, so this stub always reports true.
				return true;
			}
		}
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel (IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss (IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick (IDialogInterface dialog, int which);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content
{
	public enum DialogButtonType { Neutral = -3, Negative = -2, Positive = -1 }
}
