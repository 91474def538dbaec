// Test helper: runs the server stand-in and the app on the Android host stand-in, and drives the app with the host's typed commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidHost;
using SelveTor.Classes;
using SelveTor.Home;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	public static class App
	{
		/// <summary>
		/// Stays null until Once has started the server; once it is set, every later call to Once
		/// returns at once, so one server serves the whole test run.
		/// </summary>
		static Process server;
		/// <summary>
		/// This is a free loopback port. It is found by briefly starting a listener on port 0 and
		/// reading the port the system gave it. The server is started on that port, and Config.txt
		/// points the app at it.
		/// </summary>
		public static int Port { get; private set; }
		public static readonly System.Collections.Generic.List<string> ServerLog = new System.Collections.Generic.List<string> (); // what the server printed (e.g. "payment: factor ...")
		public static string Address => "127.0.0.1:" + Port;
		public static string Data => Host.Setting ("data");
		public static string ConfigFile => Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), "Config.txt");

		/// <summary>
		/// This runs on the first Restart only. It wipes the host's data folder and finds the
		/// solution root by walking up from the test assembly's folder until SelveTor.sln is found.
		/// It runs the Release build of the server when the assembly path contains "/Release/", and
		/// the Debug build otherwise.
		/// </summary>
		static void Once ()
		{
			if (server != null)
				return;
			if (Directory.Exists (Data))
				Directory.Delete (Data, true);
			Directory.CreateDirectory (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal));
			var dir = Path.GetDirectoryName (new Uri (typeof (App).Assembly.CodeBase).LocalPath);
			var root = dir;
			while (!File.Exists (Path.Combine (root, "SelveTor.sln")))
				root = Path.GetDirectoryName (root);
			var config = dir.Contains ("/Release/") ? "Release" : "Debug";
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			Port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			var exe = $"{root}/stubs/Server/bin/{config}/net48/SelveTor.Server.exe";
			// the test host is killed at the end of a run, so a watcher stops the server once this process is gone
			int me = Process.GetCurrentProcess ().Id;
			// bash starts the server under mono in the background. It then checks once a second,
			// with kill -0, whether this test process is still alive, and kills the server once it
			// is gone.
			server = Process.Start (new ProcessStartInfo ("bash", $"-c 'mono \"{exe}\" {Port} & s=$!; while kill -0 {me} 2>/dev/null; do sleep 1; done; kill $s'") {
				UseShellExecute = false, RedirectStandardOutput = true,
			});
			string line;
			// This blocks until the server prints a line starting with "listening", so no test
			// reaches it earlier. If the output ends first, the loop stops as well.
			while ((line = server.StandardOutput.ReadLine ()) != null && !line.StartsWith ("listening")) { }
			// All later output goes into ServerLog on a background thread under the list's lock.
			// Readers such as the payment test take the same lock.
			new System.Threading.Thread (() => { string l; while ((l = server.StandardOutput.ReadLine ()) != null) lock (ServerLog) ServerLog.Add (l); }) { IsBackground = true }.Start ();
			Devices.Terminals.Register ();
			File.WriteAllText (ConfigFile, Address);
		}

		// a fresh start of the app from its launcher, as after a reboot of the terminal
		public static void Restart ()
		{
			Once ();
			// Every activity on the host's back stack is finished on the UI thread. The host then
			// settles before the dialogs of the previous run are forgotten.
			Host.Ui (() => {
				foreach (var a in Host.BackStack.Reverse ())
					a.Finish ();
			});
			Host.WaitIdle ();
			lock (Host.ShownDialogs)
				Host.ShownDialogs.Clear ();
			Host.Start (typeof (SplashActivity).Assembly);
			Wait<LoginActivity> ();
			Host.WaitIdle ();
		}

		// behind the activation check (the test's own call), then the PIN pad as a user does it
		public static void Login (int userRow = 0, string pin = "1234")
		{
			Restart ();
			// These flags are set as if the activation check had passed. Then back closes any
			// dialog still open, and the user row and PIN are entered digit by digit.
			Params.System_Active = true;
			Params.Check_Active_Device = true;
			while (SelveTor.Host.Program.TopDialog () != null)
				Run ("back");
			Run ("pick", "Sp_Users " + userRow);
			foreach (var digit in pin)
				Run ("tap", digit.ToString ());
			Run ("tap", "btnok");
			Wait<HomeActivity> ();
		}

		public static void Run (string command, string rest = "")
		{
			// If Program.Run returns false, the test fails with the whole command in the message.
			// Waiting for idle lets the next step see the command's effect.
			Assert.True (SelveTor.Host.Program.Run (command, rest), command + " " + rest);
			Host.WaitIdle ();
		}

		public static void Tap (string idOrText) => Run ("tap", idOrText);
		public static void Type (string id, string text) => Run ("type", id + " " + text);

		public static T Wait<T> (int ms = 20000) where T : Activity
		{
			Assert.True (Host.WaitFor (() => Host.CurrentActivity is T, ms), "expected " + typeof (T).Name + ", at " + Host.CurrentActivity?.GetType ().Name + Toasts ());
			return (T) Host.CurrentActivity;
		}

		public static T View<T> (string idOrText) where T : View => Host.Ui (() => (T) SelveTor.Host.Program.Find (idOrText));

		public static string Text (string id) => Host.Ui (() => View<TextView> (id).Text);

		/// <summary>
		/// This searches every toast recorded so far. A toast from an earlier step also matches
		/// unless the list was cleared, as Board in OrderTests does.
		/// </summary>
		public static bool WaitToast (string part, int ms = 15000) => Host.WaitFor (() => { lock (Host.Toasts) return Host.Toasts.Any (t => t.Contains (part)); }, ms);

		public static object WaitDialog<T> (int ms = 15000)
		{
			Assert.True (Host.WaitFor (() => SelveTor.Host.Program.TopDialog () is T, ms), "expected dialog " + typeof (T).Name + Toasts ());
			return SelveTor.Host.Program.TopDialog ();
		}

		static string Toasts ()
		{
			lock (Host.Toasts)
				return "; toasts: " + string.Join (" | ", Host.Toasts.Skip (Math.Max (0, Host.Toasts.Count - 3)));
		}
	}
}
