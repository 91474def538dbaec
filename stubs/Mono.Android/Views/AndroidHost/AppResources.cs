// Stand-in for the Android resource system: the app's Resource ids, embedded res/ files and values/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace AndroidHost
{
	public static class AppResources
	{
		static readonly object gate = new object ();
		static Assembly app;
		static Dictionary<int, string> names;          // id -> "kind/name"
		static Dictionary<string, int> ids;            // "kind/name" -> id
		static Dictionary<int, string> frameworkNames; // Android.Resource ids -> "kind/Name"
		static Dictionary<string, string> values;      // "string/x", "color/x" -> value
		static Dictionary<string, string []> arrays;   // "array/x" -> items
		static int nextId = 0x7e000000;

		internal static Assembly App {
			get {
				return app ?? (app = Host.AppAssembly);
			}
		}

		static Android.Runtime.ResourceDesignerAttribute Designer (Assembly a)
		{
			try {
				return a.GetCustomAttributes (typeof (Android.Runtime.ResourceDesignerAttribute), false)
					.Cast<Android.Runtime.ResourceDesignerAttribute> ().FirstOrDefault (d => d.IsApplication);
			} catch {
				return null;
			}
		}

		static void Load ()
		{
			if (names != null && app != null)
				return;
			var n = new Dictionary<int, string> ();
			var i = new Dictionary<string, int> ();
			var asm = App;
			var designer = asm == null ? null : Designer (asm);
			var res = designer == null ? null : asm.GetType (designer.FullName);
			if (res != null)
				foreach (var kind in res.GetNestedTypes ())
					foreach (var f in kind.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
						var key = kind.Name.ToLowerInvariant () + "/" + f.Name;
						var v = (int) f.GetValue (null);
						i [key] = v;
						if (!n.ContainsKey (v))
							n [v] = key;
					}
			var fw = new Dictionary<int, string> ();
			var android = typeof (AppResources).Assembly.GetType ("Android.Resource");
			if (android != null)
				foreach (var kind in android.GetNestedTypes ())
					foreach (var f in kind.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int)))
						fw [(int) f.GetValue (null)] = kind.Name.ToLowerInvariant () + "/" + f.Name;
			frameworkNames = fw;
			ids = i;
			names = n;
		}

		// "id/btnOk", "layout/Home"; framework ids as "android:id/Text1"
		public static string NameOf (int id)
		{
			lock (gate) {
				Load ();
				if (names.TryGetValue (id, out var name))
					return name;
				return frameworkNames.TryGetValue (id, out name) ? "android:" + name : null;
			}
		}

		public static int IdOf (string kind, string name)
		{
			lock (gate) {
				Load ();
				return ids.TryGetValue (kind + "/" + name, out var v) ? v : 0;
			}
		}

		// ids written as @+id/x in a layout but missing from the Resource class get one of their own
		internal static int IdFor (string name)
		{
			lock (gate) {
				Load ();
				if (ids.TryGetValue ("id/" + name, out var v))
					return v;
				v = nextId++;
				ids ["id/" + name] = v;
				names [v] = "id/" + name;
				return v;
			}
		}

		internal static int FrameworkId (string kind, string name)
		{
			lock (gate) {
				Load ();
				var key = kind + "/" + name.Replace ("_", "");
				return frameworkNames.Where (p => string.Equals (p.Value, key, StringComparison.OrdinalIgnoreCase)).Select (p => p.Key).FirstOrDefault ();
			}
		}

		public static Stream Open (string logicalName)
		{
			var asm = App;
			if (asm == null || logicalName == null)
				return null;
			var s = asm.GetManifestResourceStream (logicalName);
			if (s != null)
				return s;
			var other = asm.GetManifestResourceNames ().FirstOrDefault (r => string.Equals (r, logicalName, StringComparison.OrdinalIgnoreCase));
			return other == null ? null : asm.GetManifestResourceStream (other);
		}

		// drawable/x or mipmap/x: the file under drawable*/ or mipmap*/ with that name (any extension)
		internal static string FindFile (string kind, string name)
		{
			var asm = App;
			if (asm == null)
				return null;
			// The highest density wins (names containing xxhdpi, then xhdpi, then hdpi) whatever
			// the device, while Android picks the folder closest to the device density.
			return asm.GetManifestResourceNames ()
				.Where (r => {
					int slash = r.IndexOf ('/');
					if (slash < 0 || r.IndexOf ('/', slash + 1) >= 0)
						return false;
					var dir = r.Substring (0, slash);
					var file = Path.GetFileNameWithoutExtension (r.Substring (slash + 1));
					if (file.EndsWith (".9"))
						file = file.Substring (0, file.Length - 2);
					return (dir == kind || dir.StartsWith (kind + "-")) && string.Equals (file, name, StringComparison.OrdinalIgnoreCase);
				})
				.OrderByDescending (r => r.Contains ("xxhdpi") ? 3 : r.Contains ("xhdpi") ? 2 : r.Contains ("hdpi") ? 1 : 0)
				.FirstOrDefault ();
		}

		public static string GetString (int id)
		{
			var name = NameOf (id);
			return name == null ? null : Value (name);
		}

		// string-array items from values/*.xml
		internal static string [] Array (string name)
		{
			Value ("");
			lock (gate)
				return arrays != null && arrays.TryGetValue ("array/" + name, out var a) ? a : new string [0];
		}

		// "string/x" or "color/x" from values/*.xml
		internal static string Value (string key)
		{
			lock (gate) {
				// Only resources under exactly values/ are read, so qualified folders such as
				// values-fr never apply, unlike Android, which picks them by configuration.
				if (values == null && App != null) {
					arrays = new Dictionary<string, string []> ();
					values = new Dictionary<string, string> ();
					var asm = App;
					if (asm != null)
						foreach (var r in asm.GetManifestResourceNames ().Where (r => r.StartsWith ("values/") && r.EndsWith (".xml")))
							using (var s = asm.GetManifestResourceStream (r))
								foreach (var e in XDocument.Load (s).Root.Elements ()) {
									var n = (string) e.Attribute ("name");
									if (n == null)
										continue;
									if (e.Name.LocalName.EndsWith ("array"))
										arrays ["array/" + n] = e.Elements ("item").Select (i => Unescape (i.Value)).ToArray ();
									else
										values [e.Name.LocalName + "/" + n] = Unescape (e.Value);
								}
				}
				string v = null;
				values?.TryGetValue (key, out v);
				return v;
			}
		}

		internal static string Unescape (string s)
		{
			if (s.Length > 1 && s [0] == '"' && s [s.Length - 1] == '"')
				s = s.Substring (1, s.Length - 2);
			return s.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"").Replace ("\\@", "@");
		}
	}
}
