// Stand-in for android.view.View and ViewGroup: state, events, focus, find by id, measure/layout/draw over System.Drawing.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using SD = System.Drawing;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum StatusBarVisibility { Visible = 0, Hidden = 1 }
	[Flags] public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
	public enum TextDirection { Inherit = 0, FirstStrong = 1, AnyRtl = 2, Ltr = 3, Rtl = 4, Locale = 5 }
	[Flags] public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80, Start = 8388611, End = 8388613 }
	public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }
		public virtual int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		internal ViewGroup ParentGroup;

		ViewStates visibility;
		public virtual ViewStates Visibility {
			get => visibility;
			set { visibility = value; if (value != ViewStates.Visible && HasFocus) Root.focused = null; }
		}
		public virtual bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public bool LongClickable { get; set; }
		public bool Selected { get; set; }
		public float Alpha { get; set; } = 1;
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public TextDirection TextDirection { get; set; }
		public Drawable Background { get; set; }
		public string ContentDescription { get; set; }
		public LayoutDirection LayoutDirection { get; set; } = LayoutDirection.Inherit;

		internal bool IsRtl {
			get {
				// A view set to Locale is skipped and the walk goes on to its parent, ending in
				// left-to-right at the root; Android would take the direction from the locale
				// instead.
				for (var v = this; v != null; v = v.ParentGroup)
					if (v.LayoutDirection == LayoutDirection.Rtl || v.LayoutDirection == LayoutDirection.Ltr)
						return v.LayoutDirection == LayoutDirection.Rtl;
				return false;
			}
		}
		/// <summary>
		/// Always null here, while Android gives a window token once the view is attached to a
		/// window.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackgroundResource (int resid) => Background = Res.Drawable (resid);

		internal int PadLeft, PadTop, PadRight, PadBottom;
		public void SetPadding (int left, int top, int right, int bottom) { PadLeft = left; PadTop = top; PadRight = right; PadBottom = bottom; }

		// events
		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public virtual bool PerformClick ()
		{
			var h = Click;
			h?.Invoke (this, EventArgs.Empty);
			return h != null;
		}

		public bool Post (Action action)
		{
			AndroidHost.Host.RunOnUi (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay ((int) Math.Max (0, delayMillis)).ContinueWith (_ => AndroidHost.Host.RunOnUi (action));
			return true;
		}

		// focus: one focused view per view tree, kept at the root
		View focused;
		View Root {
			get {
				var v = this;
				while (v.ParentGroup != null)
					v = v.ParentGroup;
				return v;
			}
		}

		bool focusable;
		bool? focusableInTouchMode;
		public bool Focusable { get => focusable; set => focusable = value; }
		public bool FocusableInTouchMode { get => focusableInTouchMode ?? focusable; set { focusableInTouchMode = value; if (value) focusable = true; } }
		public bool IsFocused => Root.focused == this;
		public virtual bool HasFocus {
			get {
				for (var v = Root.focused; v != null; v = v.ParentGroup)
					if (v == this)
						return true;
				return false;
			}
		}

		/// <summary>
		/// Only Focusable, Enabled and IsShown are checked; Android also refuses focus in touch
		/// mode to a view that is not FocusableInTouchMode.
		/// </summary>
		public bool RequestFocus ()
		{
			if (!Focusable || !Enabled || !IsShown)
				return false;
			var root = Root;
			var old = root.focused;
			if (old == this)
				return true;
			root.focused = this;
			old?.FocusChange?.Invoke (old, new FocusChangeEventArgs (false));
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
			return true;
		}

		public bool IsShown {
			get {
				// The root of any tree counts as shown here even when no window holds it;
				// Android's isShown gives false for a view that is not attached.
				for (var v = this; v != null; v = v.ParentGroup)
					if (v.Visibility != ViewStates.Visible || v.ParentGroup != null && !v.ParentGroup.ShowsChild (v))
						return false;
				return true;
			}
		}

		// find by id through the tree
		public View FindViewById (int id) => id == -1 ? null : Find (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		internal virtual View Find (int id) => Id == id ? this : null;

		// measure / layout / draw
		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int) mode;
			public static int GetSize (int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000));
		}

		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right => Left + Width;
		public int Bottom => Top + Height;
		public int Width { get; private set; }
		public int Height { get; private set; }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			int w = MeasureSpec.GetSize (widthMeasureSpec), h = MeasureSpec.GetSize (heightMeasureSpec);
			var wm = MeasureSpec.GetMode (widthMeasureSpec);
			var hm = MeasureSpec.GetMode (heightMeasureSpec);
			var want = Want (wm == MeasureSpecMode.Unspecified ? 0 : w);
			MeasuredWidth = wm == MeasureSpecMode.Exactly ? w : wm == MeasureSpecMode.AtMost ? Math.Min (w, want.Width) : want.Width;
			MeasuredHeight = hm == MeasureSpecMode.Exactly ? h : hm == MeasureSpecMode.AtMost ? Math.Min (h, want.Height) : want.Height;
		}

		public void Layout (int l, int t, int r, int b)
		{
			Left = l; Top = t; Width = r - l; Height = b - t;
			Arrange ();
		}

		public void Draw (Canvas canvas) => Paint (canvas.G);

		// natural size (with padding) when at most maxWidth is available (0 = no limit)
		internal virtual SD.Size Want (int maxWidth) => new SD.Size (PadLeft + PadRight, PadTop + PadBottom);

		// the size this view takes in a parent that offers availWidth
		internal SD.Size SizeIn (int availWidth)
		{
			int lw = LayoutParameters?.Width ?? ViewGroup.LayoutParams.WrapContent;
			int lh = LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent;
			int w = lw >= 0 ? lw : lw == ViewGroup.LayoutParams.MatchParent && availWidth > 0 ? availWidth : -1;
			var want = Want (w >= 0 ? w : availWidth);
			if (w < 0)
				w = availWidth > 0 ? Math.Min (want.Width, availWidth) : want.Width;
			return new SD.Size (w, lh >= 0 ? lh : want.Height);
		}

		internal virtual void Arrange () { }

		internal void Paint (SD.Graphics g)
		{
			var r = new SD.RectangleF (0, 0, Width, Height);
			Background?.Paint (g, r);
			OnPaint (g, new SD.RectangleF (PadLeft, PadTop, Width - PadLeft - PadRight, Height - PadTop - PadBottom));
		}

		internal virtual void OnPaint (SD.Graphics g, SD.RectangleF content) { }
	}

	public abstract class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public int IndexOfChild (View child) => children.IndexOf (child);

		public virtual void AddView (View child) => AddView (child, -1);
		public virtual void AddView (View child, LayoutParams @params) { child.LayoutParameters = @params; AddView (child, -1); }

		public virtual void AddView (View child, int index)
		{
			if (child.ParentGroup != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.ParentGroup = this;
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.ParentGroup = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children)
				c.ParentGroup = null;
			children.Clear ();
		}

		internal virtual bool ShowsChild (View child) => true;

		internal override View Find (int id)
		{
			if (Id == id)
				return this;
			foreach (var c in children) {
				var v = c.Find (id);
				if (v != null)
					return v;
			}
			return null;
		}

		// default: children on top of each other (FrameLayout and friends)
		internal override SD.Size Want (int maxWidth)
		{
			int w = 0, h = 0, avail = maxWidth > 0 ? maxWidth - PadLeft - PadRight : 0;
			foreach (var c in Laid ()) {
				var s = c.SizeIn (avail);
				w = Math.Max (w, s.Width);
				h = Math.Max (h, s.Height);
			}
			return new SD.Size (w + PadLeft + PadRight, h + PadTop + PadBottom);
		}

		/// <summary>
		/// Android's ViewGroup leaves onLayout abstract; here every laid child is placed at the
		/// top-left padding corner with the size SizeIn gives it, as a frame would.
		/// </summary>
		internal override void Arrange ()
		{
			foreach (var c in Laid ()) {
				var s = c.SizeIn (Width - PadLeft - PadRight);
				c.Layout (PadLeft, PadTop, PadLeft + s.Width, PadTop + s.Height);
			}
		}

		internal IEnumerable<View> Laid ()
		{
			foreach (var c in children.ToArray ())
				if (c.Visibility != ViewStates.Gone && ShowsChild (c))
					yield return c;
		}

		internal override void OnPaint (SD.Graphics g, SD.RectangleF content)
		{
			foreach (var c in Laid ()) {
				if (c.Visibility != ViewStates.Visible)
					continue;
				var st = g.Save ();
				g.TranslateTransform (c.Left, c.Top);
				g.IntersectClip (new SD.RectangleF (0, 0, c.Width, c.Height));
				c.Paint (g);
				g.Restore (st);
			}
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}
}
