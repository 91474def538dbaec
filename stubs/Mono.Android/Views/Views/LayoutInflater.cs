// Stand-in for android.view.LayoutInflater: builds view trees from the app's own layout XML (embedded layout/<Name>.xml).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using AndroidHost;

namespace Android.Views
{
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		internal LayoutInflater (Context context) { Context = context; }

		public Context Context { get; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var name = AppResources.NameOf (resource);
			View view;
			if (name != null && name.StartsWith ("android:layout/")) {
				// framework item layouts (simple_list_item_1, simple_spinner_item...): one TextView @android:id/text1
				var text = new TextView (Context) { Id = AppResources.FrameworkId ("id", "text1") };
				text.LayoutParameters = Params (root, null, ViewGroup.LayoutParams.MatchParent);
				view = text;
			} else {
				XElement xml = Load (resource, name);
				if (xml.Name.LocalName == "merge") {
					if (root == null || !attachToRoot)
						throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
					Children (xml, root);
					return root;
				}
				view = Build (xml, root);
			}
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		XElement Load (int resource, string name)
		{
			using (var s = name != null && name.StartsWith ("layout/") ? AppResources.Open (name + ".xml") : null) {
				if (s == null)
					throw new InflateException ("Resource ID #0x" + resource.ToString ("x") + " (" + (name ?? "unknown") + ") is not a layout");
				return XDocument.Load (s, LoadOptions.SetLineInfo).Root;
			}
		}

		void Children (XElement parentXml, ViewGroup parent)
		{
			foreach (var e in parentXml.Elements ()) {
				var tag = e.Name.LocalName;
				// Skipped, whereas Android makes the enclosing view request focus for this tag.
				if (tag == "requestFocus")
					continue;
				if (tag == "include") {
					var layout = ((string) e.Attribute ("layout") ?? "").Replace ("@layout/", "");
					var id = AppResources.IdOf ("layout", layout);
					var inc = Load (id, "layout/" + layout);
					if (inc.Name.LocalName == "merge") {
						Children (inc, parent);
						continue;
					}
					var v = Build (inc, parent);
					if (e.Attribute (android + "id") != null)
						v.Id = IdOf ((string) e.Attribute (android + "id"));
					if (e.Attribute (android + "layout_width") != null)
						v.LayoutParameters = Params (parent, e, -2);
					var vis = (string) e.Attribute (android + "visibility");
					if (vis != null)
						v.Visibility = Visibility (vis);
					parent.AddView (v);
					continue;
				}
				parent.AddView (Build (e, parent));
			}
		}

		View Build (XElement e, ViewGroup parent)
		{
			var type = ViewType (e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName);
			if (type == null)
				throw new InflateException ("Binary XML file line #" + ((System.Xml.IXmlLineInfo) e).LineNumber + ": Error inflating class " + e.Name.LocalName);
			var view = (View) Activator.CreateInstance (type, Context);
			// Every built view gets layout params, even a top view with no parent; Android leaves
			// that view's params null when inflated without a root.
			view.LayoutParameters = Params (parent, e, -2);
			foreach (var a in e.Attributes ().Where (a => a.Name.Namespace == android))
				Apply (view, a.Name.LocalName, a.Value);
			if (view is ViewGroup group)
				Children (e, group);
			return view;
		}

		// TextView, android.widget.TextView, android.support.v7.widget.Toolbar, or an app view by its Java/C# name
		static Type ViewType (string name)
		{
			if (name == null)
				return null;
			var views = typeof (View).Assembly;
			if (!name.Contains ("."))
				return views.GetType ("Android.Widget." + name) ?? views.GetType ("Android.Views." + name);
			var parts = name.Split ('.');
			var pascal = string.Join (".", parts.Select (p => p.Length == 0 ? p : char.ToUpperInvariant (p [0]) + p.Substring (1)));
			foreach (var asm in new [] { views, AppResources.App }.Where (a => a != null)) {
				var t = asm.GetType (pascal) ?? asm.GetType (name)
					?? asm.GetTypes ().FirstOrDefault (x => string.Equals (x.FullName, pascal, StringComparison.OrdinalIgnoreCase));
				if (t != null && typeof (View).IsAssignableFrom (t))
					return t;
			}
			return null;
		}

		static ViewGroup.LayoutParams Params (ViewGroup parent, XElement e, int defaultSize)
		{
			// A missing layout_width falls back to the default size and a missing layout_height to
			// wrap_content, where Android throws for either.
			int w = Size ((string) e?.Attribute (android + "layout_width"), defaultSize);
			int h = Size ((string) e?.Attribute (android + "layout_height"), -2);
			ViewGroup.MarginLayoutParams p;
			if (parent is LinearLayout)
				p = new LinearLayout.LayoutParams (w, h, float.Parse ((string) e?.Attribute (android + "layout_weight") ?? "0", CultureInfo.InvariantCulture));
			else if (parent is RelativeLayout)
				p = new RelativeLayout.LayoutParams (w, h);
			else
				p = new ViewGroup.MarginLayoutParams (w, h);
			// Only layout_margin and its Left/Top/Right/Bottom forms are read; Start, End,
			// Horizontal and Vertical margins are ignored.
			int m = Res.Dimension ((string) e?.Attribute (android + "layout_margin") ?? "0");
			p.SetMargins (Res.Dimension ((string) e?.Attribute (android + "layout_marginLeft") ?? m.ToString ()),
				Res.Dimension ((string) e?.Attribute (android + "layout_marginTop") ?? m.ToString ()),
				Res.Dimension ((string) e?.Attribute (android + "layout_marginRight") ?? m.ToString ()),
				Res.Dimension ((string) e?.Attribute (android + "layout_marginBottom") ?? m.ToString ()));
			return p;
		}

		static int Size (string v, int defaultSize)
		{
			if (v == null)
				return defaultSize;
			if (v == "match_parent" || v == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			if (v == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			return Res.Dimension (v);
		}

		static int IdOf (string v)
		{
			if (v.StartsWith ("@android:id/"))
				return AppResources.FrameworkId ("id", v.Substring (12));
			return AppResources.IdFor (v.Substring (v.IndexOf ('/') + 1));
		}

		static ViewStates Visibility (string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

		static void Apply (View view, string attr, string v)
		{
			var text = view as TextView;
			switch (attr) {
			case "id": view.Id = IdOf (v); break;
			case "visibility": view.Visibility = Visibility (v); break;
			case "enabled": view.Enabled = v == "true"; break;
			case "focusable": view.Focusable = v == "true"; break;
			case "clickable": view.Clickable = v == "true"; break;
			case "background": view.Background = Res.DrawableOrColor (v); break;
			case "padding": { int p = Res.Dimension (v); view.SetPadding (p, p, p, p); break; }
			case "tag": view.Tag = new Boxed (v); break;
			case "orientation": if (view is LinearLayout l) l.Orientation = v == "vertical" ? Orientation.Vertical : Orientation.Horizontal; break;
			case "contentDescription": view.ContentDescription = Res.Text (v); break;
			case "layoutDirection": view.LayoutDirection = v == "rtl" ? LayoutDirection.Rtl : v == "ltr" ? LayoutDirection.Ltr : v == "locale" ? LayoutDirection.Locale : LayoutDirection.Inherit; break;
			case "entries":
				var items = AppResources.Array (v.Substring (v.IndexOf ('/') + 1));
				if (view is Spinner sp) {
					var adapter = new ArrayAdapter<string> (view.Context, AppResources.FrameworkId ("layout", "simple_spinner_item"), items);
					adapter.SetDropDownViewResource (AppResources.FrameworkId ("layout", "simple_spinner_dropdown_item"));
					sp.Adapter = adapter;
				} else if (view is ListView lv)
					lv.Adapter = new ArrayAdapter<string> (view.Context, AppResources.FrameworkId ("layout", "simple_list_item_1"), items);
				break;
			case "inputType":
				// Tokens not listed, such as numberSigned or textCapWords, become plain ClassText,
				// dropping the flags and variations Android would set.
				if (text != null)
					text.InputType = v.Split ('|').Select (t => t == "number" ? InputTypes.ClassNumber : t == "numberDecimal" ? InputTypes.ClassNumber | InputTypes.NumberFlagDecimal
						: t == "numberPassword" ? InputTypes.ClassNumber | InputTypes.NumberVariationPassword : t == "phone" ? InputTypes.ClassPhone
						: t == "textPassword" ? InputTypes.ClassText | InputTypes.TextVariationPassword : t == "textMultiLine" ? InputTypes.ClassText | InputTypes.TextFlagMultiLine
						: t == "none" ? InputTypes.Null : InputTypes.ClassText).Aggregate ((a, b) => a | b);
				break;
			case "numColumns": if (view is GridView gv) gv.NumColumns = v == "auto_fit" ? -1 : int.Parse (v); break;
			case "src": if (view is ImageView iv) iv.SetImageDrawable (Res.DrawableOrColor (v)); break;
			case "checked": if (view is CompoundButton cb) cb.Checked = v == "true"; break;
			case "text": if (text != null) text.Text = Res.Text (v); break;
			case "hint": if (text != null) text.Hint = Res.Text (v); break;
			case "textSize": if (text != null) text.TextSize = Res.Dimension (v) / Res.Density; break;
			case "textColor": if (text != null && Res.Color (v) is Color c) text.SetTextColor (c); break;
			// Only bold is applied; italic, which Android applies, is dropped.
			case "textStyle": if (text != null) text.SetTypeface (null, v.Contains ("bold") ? TypefaceStyle.Bold : TypefaceStyle.Normal); break;
			case "gravity": if (text != null) text.Gravity = Res.Gravity (v); break;
			case "maxLength": if (text != null) text.SetFilters (new Android.Text.IInputFilter [] { new Android.Text.InputFilterLengthFilter (int.Parse (v)) }); break;
			}
		}
	}

	// resource values used by layouts and views: strings, colours, dimensions, drawables
	static class Res
	{
		internal static float Density => float.Parse (Host.Setting ("density", "2.0"), CultureInfo.InvariantCulture);

		internal static string Text (string v)
		{
			if (v.StartsWith ("@string/"))
				return AppResources.Value ("string/" + v.Substring (8)) ?? v;
			return AppResources.Unescape (v);
		}

		internal static int Dimension (string v)
		{
			// A @dimen/ reference has no leading number and gives 0. Units other than dp, dip and
			// sp count as pixels, and sp ignores font scale. Math.Round rounds halves to even:
			// 0.25dp at density 2 is 0.5 and gives 0, where Android rounds a non-zero size to at
			// least 1 pixel.
			string num = new string (v.TakeWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			if (!float.TryParse (num, NumberStyles.Float, CultureInfo.InvariantCulture, out var f))
				return 0;
			var unit = v.Substring (num.Length);
			return (int) Math.Round (unit == "dp" || unit == "dip" || unit == "sp" ? f * Density : f);
		}

		internal static Color? Color (string v)
		{
			if (v.StartsWith ("@color/"))
				v = AppResources.Value ("color/" + v.Substring (7)) ?? "";
			else if (v.StartsWith ("@android:color/"))
				v = v.Substring (15).Replace ("_light", "").Replace ("_dark", "");
			if (v == "transparent")
				return Graphics.Color.Transparent;
			// Only the three-digit #RGB form is expanded; a four-digit #ARGB, which Android
			// accepts, fails to parse and gives null.
			if (v.StartsWith ("#") && v.Length == 4)
				v = "#" + v [1] + v [1] + v [2] + v [2] + v [3] + v [3];
			try {
				return Graphics.Color.ParseColor (v);
			} catch (Java.Lang.RuntimeException) {
				return null;
			}
		}

		internal static GravityFlags Gravity (string v)
		{
			GravityFlags g = 0;
			// Parts not listed, such as fill or clip_vertical, add nothing.
			foreach (var part in v.Split ('|'))
				g |= part == "center" ? GravityFlags.Center : part == "center_horizontal" ? GravityFlags.CenterHorizontal
					: part == "center_vertical" ? GravityFlags.CenterVertical : part == "right" ? GravityFlags.Right
					: part == "left" ? GravityFlags.Left : part == "end" ? GravityFlags.End : part == "start" ? GravityFlags.Start
					: part == "top" ? GravityFlags.Top : part == "bottom" ? GravityFlags.Bottom : 0;
			return g;
		}

		internal static Drawable DrawableOrColor (string v)
		{
			if (v.StartsWith ("@drawable/") || v.StartsWith ("@mipmap/")) {
				var kind = v.Substring (1, v.IndexOf ('/') - 1);
				return File (AppResources.FindFile (kind, v.Substring (v.IndexOf ('/') + 1)));
			}
			var c = Color (v);
			return c == null ? null : new ColorDrawable (c.Value);
		}

		// drawable/x or mipmap/x by id: an image becomes a BitmapDrawable, a <shape> a GradientDrawable
		internal static Drawable Drawable (int id)
		{
			var name = AppResources.NameOf (id);
			if (name == null || name.StartsWith ("android:"))
				return null;
			if (name.StartsWith ("color/"))
				return DrawableOrColor ("@" + name);
			var slash = name.IndexOf ('/');
			return File (AppResources.FindFile (name.Substring (0, slash), name.Substring (slash + 1)));
		}

		static Drawable File (string logicalName)
		{
			if (logicalName == null)
				return null;
			using (var s = AppResources.Open (logicalName)) {
				if (!logicalName.EndsWith (".xml"))
					return BitmapFactory.DecodeStream (s) is Bitmap b ? new BitmapDrawable (b) : null;
				XNamespace a = "http://schemas.android.com/apk/res/android";
				var root = XDocument.Load (s).Root;
				// Only the first <solid> colour is kept; strokes, corners, gradients and selector
				// states are not drawn, and any XML drawable becomes a GradientDrawable.
				var g = new GradientDrawable ();
				var solid = root.Descendants ("solid").FirstOrDefault ();
				if (solid != null && Color ((string) solid.Attribute (a + "color") ?? "") is Color c)
					g.SetColor (c.ToArgb ());
				return g;
			}
		}
	}

	// a managed value handed out where Android hands out a java.lang.Object (adapter items, tags)
	sealed class Boxed : Java.Lang.Object
	{
		internal readonly object Value;
		internal Boxed (object value) { Value = value; }
		public override string ToString () => Value?.ToString ();
		internal static Java.Lang.Object Wrap (object value) => value == null ? null : value as Java.Lang.Object ?? new Boxed (value);
	}
}
