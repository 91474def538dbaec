// Stand-in for android.widget: text views, buttons, images, layouts and Toast, keeping their state and raising their events.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using SD = System.Drawing;

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }

	public sealed class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast (string text, ToastLength duration) { this.text = text; Duration = duration; }

		public ToastLength Duration { get; set; }
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text, duration);
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (AndroidHost.AppResources.GetString (resId), duration);
		/// <summary>
		/// Show passes only the text to the host and ignores Duration, whereas Android's Toast
		/// keeps the message on screen for a short or long time depending on that value.
		/// </summary>
		public void Show () => AndroidHost.Host.Toast (text);
	}

	public class TextView : View
	{
		string text = "";
		readonly List<ITextWatcher> watchers = new List<ITextWatcher> ();
		IInputFilter [] filters = new IInputFilter [0];
		float textSize = 14 * Res.Density;
		TypefaceStyle style;
		bool allCaps, singleLine;

		public TextView (Context context) : base (context) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		// setText: filters, then beforeTextChanged, the change, onTextChanged (and TextChanged), afterTextChanged
		public string Text {
			get => text;
			set {
				value = value ?? "";
				// Only InputFilterLengthFilter entries are applied here, and only by truncation;
				// Android's setText runs every installed InputFilter's filter method on the new
				// text.
				foreach (var f in filters.OfType<InputFilterLengthFilter> ())
					if (value.Length > f.Max)
						value = value.Substring (0, f.Max);
				var old = text;
				var w = watchers.ToArray ();
				foreach (var x in w)
					x.BeforeTextChanged (new Editable (old), 0, old.Length, value.Length);
				text = value;
				var now = new Editable (value);
				foreach (var x in w)
					x.OnTextChanged (now, 0, old.Length, value.Length);
				TextChanged?.Invoke (this, new TextChangedEventArgs (value, 0, old.Length, value.Length));
				foreach (var x in w)
					x.AfterTextChanged (now);
			}
		}

		public string Hint { get; set; }
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
		public InputTypes InputType { get; set; }
		public ImeAction ImeOptions { get; set; }
		public IKeyListener KeyListener { get; set; }
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public Typeface Typeface { get; set; }
		public Color TextColor { get; private set; } = Color.Black;

		// TextSize reads pixels and is set in sp, as in Xamarin.Android
		public float TextSize { get => textSize; set => textSize = value * Res.Density; }

		/// <summary>
		/// Every unit other than Px is multiplied by the density, so Pt, In and Mm sizes come out
		/// differently from Android, which converts each unit by its own rule, and Sp here ignores
		/// the user's font scale.
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) => textSize = unit == ComplexUnitType.Px ? size : size * Res.Density;
		public void SetTextColor (Color color) => TextColor = color;
		public Android.Content.Res.ColorStateList TextColors => new Android.Content.Res.ColorStateList (TextColor);
		public void SetTextColor (Android.Content.Res.ColorStateList colors) => TextColor = colors.Color;
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; this.style = style; }
		public void SetAllCaps (bool allCaps) => this.allCaps = allCaps;
		public void AddTextChangedListener (ITextWatcher watcher) => watchers.Add (watcher);
		public void RemoveTextChangedListener (ITextWatcher watcher) => watchers.Remove (watcher);
		public IInputFilter [] GetFilters () => filters;
		public void SetFilters (IInputFilter [] filters) => this.filters = filters ?? new IInputFilter [0];
		public void SetRawInputType (InputTypes type) => InputType = type;
		public void SetSingleLine () => singleLine = true;
		public void SetSingleLine (bool singleLine) => this.singleLine = singleLine;
		/// <summary>
		/// Only a limit of exactly 1 has any effect here, where it turns on single-line wrapping;
		/// Android's setMaxLines caps the view's height at that many lines for any count and does
		/// not switch the view to single-line mode.
		/// </summary>
		public void SetMaxLines (int maxLines) => singleLine = maxLines == 1;
		/// <summary>
		/// These four setters have empty bodies and change nothing, unlike Android, where they
		/// affect scrolling, width limits and whether text can be selected.
		/// </summary>
		public void SetHorizontallyScrolling (bool whether) { }
		public void SetMaxWidth (int maxpixels) { }
		public void SetMinWidth (int minpixels) { }
		public void SetTextIsSelectable (bool selectable) { }

		internal virtual string Shown => string.IsNullOrEmpty (text) ? Hint ?? "" : allCaps ? text.ToUpperInvariant () : text;

		internal override SD.Size Want (int maxWidth)
		{
			using (var f = (Typeface ?? Typeface.Default).Font (textSize, style)) {
				var s = Canvas.Measure (Shown, f, singleLine || maxWidth <= 0 ? 0 : maxWidth - PadLeft - PadRight);
				return new SD.Size ((int) Math.Ceiling (s.Width) + PadLeft + PadRight, (int) Math.Ceiling (s.Height) + PadTop + PadBottom);
			}
		}

		internal override void OnPaint (SD.Graphics g, SD.RectangleF content)
		{
			var shown = Shown;
			using (var f = (Typeface ?? Typeface.Default).Font (textSize, style))
			using (var b = new SD.SolidBrush (string.IsNullOrEmpty (text) ? SD.Color.Gray : TextColor.ToSystem ()))
			using (var fmt = Canvas.Format (shown)) {
				bool rtl = (fmt.FormatFlags & SD.StringFormatFlags.DirectionRightToLeft) != 0;
				int h = (int) Gravity & 7, v = (int) Gravity & 0x70;
				bool relative = ((int) Gravity & 0x800000) != 0;
				fmt.Alignment = h == 1 ? SD.StringAlignment.Center
					: h == 5 ? (relative || !rtl ? SD.StringAlignment.Far : SD.StringAlignment.Near)
					: h == 3 && !relative && rtl ? SD.StringAlignment.Far : SD.StringAlignment.Near;
				fmt.LineAlignment = v == 0x10 ? SD.StringAlignment.Center : v == 0x50 ? SD.StringAlignment.Far : SD.StringAlignment.Near;
				if (singleLine)
					fmt.FormatFlags |= SD.StringFormatFlags.NoWrap;
				g.DrawString (shown, f, b, content, fmt);
			}
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { Focusable = true; FocusableInTouchMode = true; Clickable = true; }

		internal int SelectionStart, SelectionEnd;

		public void SetSelection (int index)
		{
			if (index < 0 || index > Text.Length)
				throw new Java.Lang.IndexOutOfBoundsException ("setSpan (" + index + " ... " + index + ") ends beyond length " + Text.Length);
			SelectionStart = SelectionEnd = index;
		}

		public void SelectAll () { SelectionStart = 0; SelectionEnd = Text.Length; }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { Focusable = true; Clickable = true; Gravity = GravityFlags.Center; }
	}

	public interface ICheckable : Android.Runtime.IJavaObject
	{
		bool Checked { get; set; }
		void Toggle ();
	}

	public abstract class CompoundButton : Button, ICheckable
	{
		bool isChecked;

		public CompoundButton (Context context) : base (context) { Gravity = GravityFlags.CenterVertical | GravityFlags.Start; }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		public bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public virtual void Toggle () => Checked = !Checked;

		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}

		internal override string Shown => (isChecked ? "[x] " : "[ ] ") + base.Shown;
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public override void Toggle () { if (!Checked) Checked = true; }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public Drawable Drawable { get; private set; }
		public void SetImageDrawable (Drawable drawable) => Drawable = drawable;
		public void SetImageBitmap (Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable (bm);
		public void SetImageResource (int resId) => Drawable = Res.Drawable (resId);

		internal override SD.Size Want (int maxWidth)
		{
			var b = (Drawable as BitmapDrawable)?.Bitmap;
			if (b == null || b.IsRecycled)
				return base.Want (maxWidth);
			int w = b.Width, h = b.Height, room = maxWidth - PadLeft - PadRight;
			if (maxWidth > 0 && w > room && room > 0) {
				h = (int) ((long) h * room / w);
				w = room;
			}
			return new SD.Size (w + PadLeft + PadRight, h + PadTop + PadBottom);
		}

		// fitCenter
		internal override void OnPaint (SD.Graphics g, SD.RectangleF content)
		{
			var b = (Drawable as BitmapDrawable)?.Bitmap;
			if (b == null || b.IsRecycled) {
				Drawable?.Paint (g, content);
				return;
			}
			float scale = Math.Min (content.Width / b.Width, content.Height / b.Height);
			float w = b.Width * scale, h = b.Height * scale;
			g.DrawImage (b.Image, content.X + (content.Width - w) / 2, content.Y + (content.Height - h) / 2, w, h);
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { Focusable = true; Clickable = true; }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		public Orientation Orientation { get; set; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public float Weight { get; set; }
		}

		internal override SD.Size Want (int maxWidth)
		{
			if (Orientation == Orientation.Horizontal)
				return new SD.Size (Row (maxWidth).Sum (s => s.Width) + PadLeft + PadRight, Row (maxWidth).Select (s => s.Height).DefaultIfEmpty ().Max () + PadTop + PadBottom);
			int w = 0, h = 0, avail = maxWidth > 0 ? maxWidth - PadLeft - PadRight : 0;
			foreach (var c in Laid ()) {
				var s = c.SizeIn (avail);
				w = Math.Max (w, s.Width);
				h += s.Height;
			}
			return new SD.Size (w + PadLeft + PadRight, h + PadTop + PadBottom);
		}

		// widths of a horizontal row: fixed and wrapped children first, the rest of the room shared by weight
		List<SD.Size> Row (int maxWidth)
		{
			var kids = Laid ().ToList ();
			int room = maxWidth > 0 ? maxWidth - PadLeft - PadRight : 0;
			float Weight (View v) => (v.LayoutParameters as LayoutParams)?.Weight > 0 ? ((LayoutParams) v.LayoutParameters).Weight : v.LayoutParameters?.Width == ViewGroup.LayoutParams.MatchParent ? 1 : 0;
			var sizes = kids.Select (c => Weight (c) > 0 && room > 0 ? SD.Size.Empty : c.SizeIn (room)).ToList ();
			float total = kids.Sum (Weight);
			int left = Math.Max (0, room - sizes.Sum (s => s.Width));
			for (int i = 0; i < kids.Count; i++)
				if (Weight (kids [i]) > 0 && room > 0) {
					int w = (int) (left * Weight (kids [i]) / total);
					sizes [i] = new SD.Size (w, kids [i].SizeIn (w).Height);
				}
			return sizes;
		}

		internal override void Arrange ()
		{
			int x = PadLeft, y = PadTop;
			if (Orientation == Orientation.Horizontal) {
				var kids = Laid ().ToList ();
				var sizes = Row (Width);
				for (int i = 0; i < kids.Count; i++) {
					int l = IsRtl ? Width - x - sizes [i].Width : x;
					kids [i].Layout (l, y, l + sizes [i].Width, y + sizes [i].Height);
					x += sizes [i].Width;
				}
				return;
			}
			foreach (var c in Laid ()) {
				var s = c.SizeIn (Width - PadLeft - PadRight);
				c.Layout (x, y, x + s.Width, y + s.Height);
				y += s.Height;
			}
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }

		public new class LayoutParams : MarginLayoutParams
		{
			internal readonly Dictionary<LayoutRules, int> Rules = new Dictionary<LayoutRules, int> ();
			public LayoutParams (int width, int height) : base (width, height) { }
			public void AddRule (LayoutRules verb) => Rules [verb] = -1;
			public void AddRule (LayoutRules verb, int subject) => Rules [verb] = subject;
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public int ScrollX { get; private set; }
		/// <summary>
		/// The y argument is ignored, and ScrollX is set at once with no animation and no clamping
		/// to the content width, unlike Android's smoothScrollTo, which animates and keeps the
		/// position within the scroll range.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollX = x;
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context) { Orientation = Orientation.Vertical; }
	}

	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
	}

	public class Space : View
	{
		public Space (Context context) : base (context) { }
	}
}
