// Stand-in for the Android device the user holds: starts the app on the host and lets a user (or a script) drive it with typed commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace SelveTor.Host
{
	public static class Program
	{
		const string Help = "commands: show | tap <idName|text> | tap <list> <row> <idName> | type <idName> <text>[\\n] | type <list> <row> <idName> <text>[\\n] | pick <idName> <row> | button <positive|negative|neutral|text> | menu <itemId> | back | start | wait <ms> | quit";
		static int toastsShown;

		static int Main (string [] args)
		{
			// the app keeps Config.txt in the Personal folder ($HOME on Mono, read once at start): run again with HOME = the app's files folder
			var data = AndroidHost.Host.Setting ("data");
			var files = Path.Combine (data, "files");
			Directory.CreateDirectory (files);
			if (Environment.GetEnvironmentVariable ("HOME") != files)
				return RunWithHome (files, data, args);

			int port = Array.IndexOf (args, "--server-port");
			if (port >= 0 && port + 1 < args.Length)
				File.WriteAllText (Path.Combine (files, "Config.txt"), "127.0.0.1:" + int.Parse (args [port + 1]));

			AndroidHost.Host.Log ("data folder: " + data);
			Devices.Terminals.Register ();
			AndroidHost.Host.Start (typeof (SelveTor.SplashActivity).Assembly);
			AndroidHost.Host.WaitIdle (500);
			Show ();
			Console.WriteLine (Help);

			string line;
			while ((line = Console.ReadLine ()) != null) {
				line = line.Trim ();
				if (line.Length == 0)
					continue;
				var parts = line.Split (new [] { ' ' }, 2);
				var rest = parts.Length > 1 ? parts [1].Trim () : "";
				if (parts [0] == "quit")
					break;
				try {
					if (!Run (parts [0], rest))
						Console.WriteLine (Help);
				} catch (Exception e) {
					Console.WriteLine ("error: " + e.Message);
				}
				AndroidHost.Host.WaitIdle (300);
				Show ();
			}
			return 0;
		}

		static int RunWithHome (string home, string data, string [] args)
		{
			var exe = typeof (Program).Assembly.Location;
			var psi = new ProcessStartInfo (Process.GetCurrentProcess ().MainModule.FileName, "\"" + exe + "\" " + string.Join (" ", args.Select (a => "\"" + a + "\""))) {
				UseShellExecute = false,
			};
			psi.EnvironmentVariables ["HOME"] = home;
			psi.EnvironmentVariables ["HOST_DATA"] = data;
			using (var p = Process.Start (psi)) {
				p.WaitForExit ();
				return p.ExitCode;
			}
		}

		// one typed command, as a user gives it (tests drive the app through it too)
		public static bool Run (string command, string rest)
		{
			var words = rest.Split (new [] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			switch (command) {
			case "show":
				return true;
			case "wait":
				System.Threading.Thread.Sleep (int.Parse (rest));
				return true;
			case "menu":
				AndroidHost.Host.SelectMenuItem (rest);
				return true;
			case "start":
				AndroidHost.Host.Start ();
				return true;
			case "back":
				AndroidHost.Host.Ui (() => {
					if (TopDialog () is object d)
						DialogOf (d).OnBackPressed ();
					else
						AndroidHost.Host.CurrentActivity?.OnBackPressed ();
				});
				return true;
			case "tap":
				if (rest == "")
					return false;
				AndroidHost.Host.Ui (() => {
					var v = InRow (rest.Split (' '), out _) ?? Find (rest);
					if (!v.Enabled || !v.IsShown)
						throw new InvalidOperationException (rest + " is " + (v.Enabled ? "not shown" : "disabled") + ": a touch does nothing");
					// PerformClick runs only the click listener, so touch listeners that a real
					// touch would reach first are not called.
					v.PerformClick ();
				});
				return true;
			case "type":
				if (words.Length < 1)
					return false;
				AndroidHost.Host.Ui (() => {
					var v = (TextView) (InRow (rest.Split (new [] { ' ' }, 4), out var text) ?? Find (words [0]));
					if (text == null)
						text = words.Length > 1 ? words [1] : "";
					// Setting Text sends no key events, unlike a real keyboard: the text arrives
					// all at once, and a newline reaches only code that reads the text, not key or
					// editor-action listeners.
					v.RequestFocus ();
					// a trailing \n is the Enter key, as a keyboard or a barcode scanner ends what it types
					v.Text = text.EndsWith ("\\n") ? text.Substring (0, text.Length - 2) + "\n" : text;
				});
				return true;
			case "pick":
				if (words.Length < 2)
					return false;
				AndroidHost.Host.Ui (() => {
					int row = int.Parse (words [1]);
					var list = Find (words [0]);
					if (list is AdapterView l && (row < 0 || row >= l.Count))
						throw new InvalidOperationException (words [0] + " has no row " + row + " (rows: " + l.Count + ")");
					switch (list) {
					case AbsSpinner s:
						s.SetSelection (row);
						break;
					case AdapterView a:
						// The row number is also passed as the id, whereas a real touch passes the
						// adapter's item id for that row; a row with no child view is clicked with
						// a null view.
						a.PerformItemClick (row < a.ChildCount ? a.GetChildAt (row) : null, row, row);
						break;
					default:
						throw new InvalidOperationException (words [0] + " is not a list");
					}
				});
				return true;
			case "button":
				if (rest == "")
					return false;
				AndroidHost.Host.Ui (() => {
					var d = TopDialog () ?? throw new InvalidOperationException ("no dialog shown");
					int which = rest == "positive" ? -1 : rest == "negative" ? -2 : rest == "neutral" ? -3 : 0;
					var b = which != 0 && DialogOf (d) is Android.Support.V7.App.AlertDialog alert ? alert.GetButton (which) : FindIn (DialogOf (d).Window.DecorView, rest);
					(b ?? throw new InvalidOperationException ("no button " + rest)).PerformClick ();
				});
				return true;
			default:
				return false;
			}
		}

		public static object TopDialog ()
		{
			return Dialogs ().LastOrDefault ();
		}

		// the dialogs shown over the current activity: those of activities below it are hidden behind it
		public static List<object> Dialogs ()
		{
			var a = AndroidHost.Host.CurrentActivity;
			lock (AndroidHost.Host.ShownDialogs)
				return AndroidHost.Host.ShownDialogs.Where (d => ((d as Dialog)?.Context ?? ((DialogFragment) d).Activity) == a).ToList ();
		}

		public static Dialog DialogOf (object shown) => shown as Dialog ?? ((DialogFragment) shown).Dialog;

		// the topmost dialog's views first, then the current activity's
		public static View Find (string idOrText)
		{
			return FindIn (Root (), idOrText) ?? throw new InvalidOperationException ("no view " + idOrText);
		}

		static View Root ()
		{
			var d = TopDialog ();
			return d != null ? DialogOf (d).Window.DecorView : AndroidHost.Host.CurrentActivity?.Window.DecorView;
		}

		// "<list> <row> <idName> [text]": a view inside a row of a list or grid; null when the words name no list
		static View InRow (string [] words, out string text)
		{
			text = null;
			if (words.Length < 3 || !int.TryParse (words [1], out int row) || !(ViewTree.Find (Root (), words [0]) is AdapterView list))
				return null;
			if (row < 0 || row >= list.ChildCount)
				throw new InvalidOperationException (words [0] + " has no row " + row + " (rows: " + list.ChildCount + ")");
			text = words.Length > 3 ? words [3] : "";
			return ViewTree.Find (list.GetChildAt (row), words [2]) ?? throw new InvalidOperationException ("no view " + words [2] + " in row " + row + " of " + words [0]);
		}

		static View FindIn (View root, string idOrText)
		{
			if (root == null)
				return null;
			return ViewTree.Find (root, idOrText) ?? ByText (root, idOrText, true) ?? ByText (root, idOrText, false);
		}

		// buttons first, so "1" is the key of the PIN pad and not the box that shows it
		static View ByText (View v, string text, bool buttons)
		{
			if (v.Visibility != ViewStates.Visible || !v.Enabled)
				return null;
			if (v is TextView t && t.Text == text && (!buttons || v is Button))
				return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					if (ByText (g.GetChildAt (i), text, buttons) is View found)
						return found;
			return null;
		}

		public static void Show ()
		{
			AndroidHost.Host.Ui (() => {
				var a = AndroidHost.Host.CurrentActivity;
				Console.WriteLine ("=== activity: " + (a == null ? "(none)" : a.GetType ().Name));
				if (a != null)
					Console.Write (ViewTree.Describe (a.Window.DecorView));
				foreach (var d in Dialogs ()) {
					Console.WriteLine ("=== dialog: " + d.GetType ().Name);
					Console.Write (ViewTree.Describe (DialogOf (d).Window.DecorView));
				}
				List<string> toasts;
				lock (AndroidHost.Host.Toasts)
					toasts = AndroidHost.Host.Toasts.Skip (toastsShown).ToList ();
				toastsShown += toasts.Count;
				foreach (var t in toasts)
					Console.WriteLine ("=== toast: " + t);
			});
		}
	}
}
