// Host helper (no Android counterpart): prints a view tree and finds views by id name, for the Host program and tests.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
	public static class ViewTree
	{
		// one line per view: indent, type, #id, "text", flags; rows of lists as [i]; a spinner's choices
		public static string Describe (View root)
		{
			var sb = new StringBuilder ();
			if (root != null)
				Line (sb, root, 0, null);
			return sb.ToString ();
		}

		static void Line (StringBuilder sb, View v, int depth, string prefix)
		{
			sb.Append (' ', depth * 2).Append (prefix).Append (v.GetType ().Name);
			var id = IdName (v.Id);
			if (id != null)
				sb.Append (" #").Append (id);
			if (v is TextView t) {
				sb.Append (" \"").Append (t.Text.Replace ("\n", "\\n")).Append ('"');
				if (t.Text.Length == 0 && !string.IsNullOrEmpty (t.Hint))
					sb.Append (" hint=\"").Append (t.Hint).Append ('"');
			}
			if (!string.IsNullOrEmpty (v.ContentDescription))
				sb.Append (" desc=\"").Append (v.ContentDescription).Append ('"');
			if (v is CompoundButton c)
				sb.Append (c.Checked ? " [x]" : " [ ]");
			if (v is ImageView i && i.Drawable is BitmapDrawable b && b.Bitmap != null && !b.Bitmap.IsRecycled)
				sb.Append (" image=").Append (b.Bitmap.Width).Append ('x').Append (b.Bitmap.Height);
			if (v.Visibility != ViewStates.Visible)
				sb.Append (v.Visibility == ViewStates.Gone ? " (gone)" : " (invisible)");
			if (!v.Enabled)
				sb.Append (" (disabled)");
			if (v.IsFocused)
				sb.Append (" (focused)");
			var parent = v.ParentGroup;
			if (parent != null && !parent.ShowsChild (v))
				sb.Append (" (closed)");
			if (v is AbsSpinner s)
				sb.Append (" selected=").Append (s.SelectedItemPosition).Append (" of ").Append (s.Count).Append (": ").Append (Choices (s));
			else if (v is AbsListView l)
				sb.Append (" rows=").Append (l.Count);
			sb.Append ('\n');
			if (v.Visibility == ViewStates.Gone || parent != null && !parent.ShowsChild (v) || !(v is ViewGroup g) || v is AbsSpinner)
				return;
			for (int k = 0; k < g.ChildCount; k++)
				Line (sb, g.GetChildAt (k), depth + 1, v is AdapterView ? "[" + k + "] " : null);
		}

		static string Choices (AbsSpinner s)
		{
			var items = new List<string> ();
			for (int k = 0; k < s.Count; k++) {
				var row = s.Adapter.GetDropDownView (k, null, s);
				items.Add ("\"" + (FirstText (row) ?? s.Adapter.GetItem (k)?.ToString ()) + "\"");
			}
			return string.Join (" | ", items);
		}

		static string FirstText (View v)
		{
			if (v is TextView t)
				return t.Text;
			if (v is ViewGroup g)
				for (int k = 0; k < g.ChildCount; k++)
					if (FirstText (g.GetChildAt (k)) is string s)
						return s;
			return null;
		}

		static string IdName (int id)
		{
			if (id == -1)
				return null;
			var n = AppResources.NameOf (id);
			return n == null ? "0x" + id.ToString ("x") : n.Substring (n.IndexOf ('/') + 1);
		}

		// by id name ("btnOk"); a shown view wins over a hidden one with the same id
		public static View Find (View root, string idName)
		{
			var all = new List<View> ();
			Collect (root, idName, all);
			return all.FirstOrDefault (v => v.IsShown) ?? all.FirstOrDefault ();
		}

		static void Collect (View v, string idName, List<View> found)
		{
			if (v == null)
				return;
			if (IdName (v.Id) == idName)
				found.Add (v);
			if (v is ViewGroup g)
				for (int k = 0; k < g.ChildCount; k++)
					Collect (g.GetChildAt (k), idName, found);
		}
	}
}
