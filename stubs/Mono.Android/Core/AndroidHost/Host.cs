// Stand-in for the Android system around the app: settings, the UI thread, the activity back stack, shown dialogs/toasts and the other apps, services and Java classes it talks to.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace AndroidHost
{
	public static class Host
	{
		static readonly Dictionary<string, string> settings = new Dictionary<string, string> ();
		static readonly object sync = new object ();

		static Host ()
		{
			foreach (System.Collections.DictionaryEntry e in System.Environment.GetEnvironmentVariables ()) {
				var key = (string) e.Key;
				if (key.StartsWith ("HOST_", StringComparison.Ordinal))
					settings [key.Substring (5).ToLowerInvariant ()] = (string) e.Value;
			}
		}

		// settings
		public static IDictionary<string, string> Settings => settings;

		public static string Setting (string key, string defaultValue = null)
		{
			lock (settings) {
				if (settings.TryGetValue (key, out var v) && !string.IsNullOrEmpty (v))
					return v;
				if (key == "data") {
					v = Path.Combine (Path.GetTempPath (), "selvetor-data-" + Guid.NewGuid ().ToString ("N").Substring (0, 8));
					Directory.CreateDirectory (v);
					return settings ["data"] = v;
				}
				return defaultValue ?? Defaults (key);
			}
		}

		static string Defaults (string key)
		{
			switch (key) {
			case "locale": return "en_US";
			case "model": return "POS-Terminal";
			case "width": return "720";
			case "height": return "1280";
			case "density": return "2.0";
			case "paper": return Path.Combine (Path.GetDirectoryName (Setting ("data").TrimEnd (Path.DirectorySeparatorChar)), "paper");
			default: return null;
			}
		}

		public static List<string> LogLines { get; } = new List<string> ();

		public static void Log (string line)
		{
			lock (LogLines)
				LogLines.Add (line);
			Console.WriteLine ("[host] " + line);
		}

		// the UI thread
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		static Thread uiThread;
		static volatile bool busy;

		sealed class UiContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => RunOnUi (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => Ui (() => d (state));
			public override SynchronizationContext CreateCopy () => this;
		}

		static void EnsureUiThread ()
		{
			lock (sync) {
				if (uiThread != null)
					return;
				uiThread = new Thread (() => {
					SynchronizationContext.SetSynchronizationContext (new UiContext ());
					foreach (var a in queue.GetConsumingEnumerable ()) {
						busy = true;
						try {
							a ();
						} catch (Exception e) {
							// An uncaught exception from a queued action is only logged, and the
							// loop goes on with the next action. On Android an uncaught exception
							// on the main thread ends the app's process.
							Log ("uncaught exception on the UI thread: " + e);
						} finally {
							busy = queue.Count > 0;
						}
					}
				}) { IsBackground = true, Name = "main" };
				uiThread.Start ();
			}
		}

		internal static bool OnUiThread => Thread.CurrentThread == uiThread;

		public static void RunOnUi (Action a)
		{
			EnsureUiThread ();
			busy = true;
			queue.Add (a);
		}

		public static void Ui (Action a)
		{
			EnsureUiThread ();
			if (OnUiThread) {
				a ();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim ()) {
				RunOnUi (() => {
					try { a (); } catch (Exception e) { error = e; } finally { done.Set (); }
				});
				done.Wait ();
			}
			if (error != null)
				ExceptionDispatchInfo.Capture (error).Throw ();
		}

		public static T Ui<T> (Func<T> f)
		{
			T result = default (T);
			Ui (() => { result = f (); });
			return result;
		}

		public static bool WaitFor (Func<bool> condition, int timeoutMs = 10000)
		{
			var end = DateTime.UtcNow.AddMilliseconds (timeoutMs);
			while (true) {
				if (Ui (condition))
					return true;
				if (DateTime.UtcNow > end)
					return false;
				Thread.Sleep (50);
			}
		}

		public static void WaitIdle (int ms = 300)
		{
			EnsureUiThread ();
			var idleSince = DateTime.UtcNow;
			while ((DateTime.UtcNow - idleSince).TotalMilliseconds < ms) {
				Thread.Sleep (20);
				if (busy || queue.Count > 0)
					idleSince = DateTime.UtcNow;
			}
		}

		// the app
		static Assembly appAssembly;
		static readonly List<Activity> backStack = new List<Activity> ();

		public static Assembly AppAssembly {
			get {
				if (appAssembly == null)
					appAssembly = AppDomain.CurrentDomain.GetAssemblies ()
						.FirstOrDefault (a => !a.IsDynamic && a.GetCustomAttributes<ResourceDesignerAttribute> ().Any (r => r.IsApplication));
				return appAssembly;
			}
		}

		public static void Start (Assembly app = null)
		{
			if (app != null)
				appAssembly = app;
			var launcher = AppAssembly.GetTypes ()
				.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)
				?? throw new InvalidOperationException ("no [Activity(MainLauncher = true)] in " + AppAssembly.GetName ().Name);
			Ui (() => {
				var context = Application.Context;
				var intent = new Intent (context, launcher).SetAction (Intent.ActionMain).AddFlags (ActivityFlags.NewTask);
				Log ("start " + AppAssembly.GetName ().Name + ": " + launcher.FullName);
				context.StartActivity (intent);
			});
		}

		public static Activity CurrentActivity {
			get { lock (backStack) return backStack.LastOrDefault (); }
		}

		public static IReadOnlyList<Activity> BackStack {
			get { lock (backStack) return backStack.ToList (); }
		}

		internal static void Push (Activity a) { lock (backStack) backStack.Add (a); }
		internal static void Remove (Activity a) { lock (backStack) backStack.Remove (a); }

		// the user picks an item of the current activity's options menu (by the item's id name)
		public static bool SelectMenuItem (string idName)
		{
			return Ui (() => {
				var a = CurrentActivity;
				var item = a?.OptionsMenu?.FindItem (AppResources.IdOf ("id", idName)) ?? throw new InvalidOperationException ("no menu item " + idName);
				return a.OnOptionsItemSelected (item);
			});
		}

		public static List<object> ShownDialogs { get; } = new List<object> ();
		public static List<string> Toasts { get; } = new List<string> ();

		/// <summary>
		/// The text is only recorded and logged. Nothing is drawn and nothing is timed out, unlike
		/// a shown Toast on a device.
		/// </summary>
		public static void Toast (string text)
		{
			lock (Toasts)
				Toasts.Add (text);
			Log ("toast: " + text);
		}

		// simulated other apps, services, Java classes and devices
		public delegate Result ActivityHandler (Context caller, Intent request, Intent reply);

		internal static readonly Dictionary<string, ActivityHandler> Activities = new Dictionary<string, ActivityHandler> ();
		internal static readonly Dictionary<string, Func<Intent, IBinder>> Services = new Dictionary<string, Func<Intent, IBinder>> ();
		internal static readonly List<KeyValuePair<string, string>> BondedDevices = new List<KeyValuePair<string, string>> ();

		public static void RegisterActivity (string key, ActivityHandler handler)
		{
			lock (Activities)
				Activities [key] = handler;
		}

		public static void RegisterService (string key, Func<Intent, IBinder> onBind)
		{
			lock (Services)
				Services [key] = onBind;
		}

		public static void RegisterJavaClass (JavaClass cls) => Jni.Register (cls);

		public static void RegisterBondedDevice (string name, string address)
		{
			lock (BondedDevices)
				BondedDevices.Add (new KeyValuePair<string, string> (name, address));
		}

		// key order: component "pkg/cls", class name, action, package
		internal static T Match<T> (Dictionary<string, T> registry, Intent intent) where T : class
		{
			var c = intent.Component;
			var keys = new [] { c == null ? null : c.PackageName + "/" + c.ClassName, c?.ClassName, intent.Action, intent.Package ?? c?.PackageName };
			lock (registry)
				foreach (var k in keys)
					if (k != null && registry.TryGetValue (k, out var v))
						return v;
			return null;
		}
	}
}
