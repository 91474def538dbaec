// Stand-in for android.view.Window (the decor view holding an activity's or dialog's content) and the options menu.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Android.Views
{
	public enum WindowFeatures { NoTitle = 1 }
	[Flags] public enum WindowManagerFlags { DimBehind = 2, KeepScreenOn = 128, Fullscreen = 1024 }
	[Flags] public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustResize = 16, AdjustPan = 32 }

	public class Window : Java.Lang.Object
	{
		FrameLayout decor;

		public Window (Context context) { Context = context; }

		public Context Context { get; }
		/// <summary>
		/// The decor is a bare FrameLayout whose only child is the content; Android's decor also
		/// holds the title or action bar around a content frame.
		/// </summary>
		public View DecorView => decor ?? (decor = new FrameLayout (Context));
		public View CurrentFocus => FocusIn (DecorView);
		internal WindowManagerFlags Flags;
		internal SoftInput SoftInputMode;
		internal int LayoutWidth = ViewGroup.LayoutParams.MatchParent, LayoutHeight = ViewGroup.LayoutParams.MatchParent;
		internal Drawable BackgroundDrawable;
		internal readonly List<WindowFeatures> Features = new List<WindowFeatures> ();

		public void SetContentView (View view)
		{
			var d = (ViewGroup) DecorView;
			d.RemoveAllViews ();
			if (view != null)
				d.AddView (view);
		}

		public void SetContentView (int layoutResID) => SetContentView (LayoutInflater.From (Context).Inflate (layoutResID, null));

		public View FindViewById (int id) => DecorView.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => DecorView.FindViewById<T> (id);

		/// <summary>
		/// Always records the feature and returns true; Android's phone window throws once content
		/// has been set.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId)
		{
			Features.Add (featureId);
			return true;
		}

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
		public void SetSoftInputMode (SoftInput mode) => SoftInputMode = mode;
		public void SetLayout (int width, int height) { LayoutWidth = width; LayoutHeight = height; }
		public void SetBackgroundDrawable (Drawable drawable) => BackgroundDrawable = drawable;
		public void SetBackgroundDrawableResource (int resId) => BackgroundDrawable = Res.Drawable (resId);

		static View FocusIn (View v)
		{
			if (v.IsFocused)
				return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					if (FocusIn (g.GetChildAt (i)) is View f)
						return f;
			return null;
		}
	}

	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		int ItemId { get; }
	}

	public interface IMenu : Android.Runtime.IJavaObject
	{
		int Size ();
		IMenuItem GetItem (int index);
		IMenuItem FindItem (int id);
	}

	// the menu an activity fills in OnCreateOptionsMenu
	sealed class SimpleMenu : Java.Lang.Object, IMenu
	{
		internal readonly List<SimpleMenuItem> Items = new List<SimpleMenuItem> ();
		public int Size () => Items.Count;
		public IMenuItem GetItem (int index) => Items [index];
		public IMenuItem FindItem (int id) => Items.FirstOrDefault (i => i.ItemId == id);
	}

	sealed class SimpleMenuItem : Java.Lang.Object, IMenuItem
	{
		public int ItemId { get; internal set; }
		internal string Title;
		public override string ToString () => Title;
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;
		public MenuInflater (Context context) { this.context = context; }

		public void Inflate (int menuRes, IMenu menu)
		{
			var name = AndroidHost.AppResources.NameOf (menuRes);
			XNamespace a = "http://schemas.android.com/apk/res/android";
			using (var s = name == null ? null : AndroidHost.AppResources.Open (name + ".xml")) {
				if (s == null)
					throw new InflateException ("Resource ID #0x" + menuRes.ToString ("x") + " is not a menu");
				// Only the id and title of item elements are read, and the menu must be a
				// SimpleMenu; Android's inflater also reads groups, submenus and other attributes.
				foreach (var item in XDocument.Load (s).Descendants ("item"))
					((SimpleMenu) menu).Items.Add (new SimpleMenuItem {
						ItemId = AndroidHost.AppResources.IdFor (((string) item.Attribute (a + "id") ?? "/").Split ('/') [1]),
						Title = Res.Text ((string) item.Attribute (a + "title") ?? ""),
					});
			}
		}
	}
}
