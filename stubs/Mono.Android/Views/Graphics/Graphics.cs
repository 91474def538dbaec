// Stand-in for Android.Graphics (Color, Bitmap, BitmapFactory, Canvas, Paint, Typeface) over System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Android.OS;
using SD = System.Drawing;

namespace Android.Graphics
{
	public struct Color
	{
		public byte A, R, G, B;

		public Color (int r, int g, int b, int a) { R = (byte) r; G = (byte) g; B = (byte) b; A = (byte) a; }
		public Color (int argb) : this ((argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff, (argb >> 24) & 0xff) { }

		public int ToArgb () => (A << 24) | (R << 16) | (G << 8) | B;
		internal SD.Color ToSystem () => SD.Color.FromArgb (A, R, G, B);
		static Color Known (SD.Color c) => new Color (c.ToArgb ());

		public static Color Black => Known (SD.Color.Black);
		public static Color White => Known (SD.Color.White);
		public static Color Red => Known (SD.Color.Red);
		public static Color LightGray => Known (SD.Color.LightGray);
		public static Color LightGreen => Known (SD.Color.LightGreen);
		public static Color Orange => Known (SD.Color.Orange);
		public static Color Transparent => new Color (0);

		static readonly Dictionary<string, int> names = new Dictionary<string, int> {
			{ "black", unchecked ((int) 0xFF000000) }, { "darkgray", unchecked ((int) 0xFF444444) }, { "gray", unchecked ((int) 0xFF888888) },
			{ "lightgray", unchecked ((int) 0xFFCCCCCC) }, { "white", -1 }, { "red", unchecked ((int) 0xFFFF0000) },
			{ "green", unchecked ((int) 0xFF00FF00) }, { "blue", unchecked ((int) 0xFF0000FF) }, { "yellow", unchecked ((int) 0xFFFFFF00) },
			{ "cyan", unchecked ((int) 0xFF00FFFF) }, { "magenta", unchecked ((int) 0xFFFF00FF) }, { "aqua", unchecked ((int) 0xFF00FFFF) },
			{ "fuchsia", unchecked ((int) 0xFFFF00FF) }, { "darkgrey", unchecked ((int) 0xFF444444) }, { "grey", unchecked ((int) 0xFF888888) },
			{ "lightgrey", unchecked ((int) 0xFFCCCCCC) }, { "lime", unchecked ((int) 0xFF00FF00) }, { "maroon", unchecked ((int) 0xFF800000) },
			{ "navy", unchecked ((int) 0xFF000080) }, { "olive", unchecked ((int) 0xFF808000) }, { "purple", unchecked ((int) 0xFF800080) },
			{ "silver", unchecked ((int) 0xFFC0C0C0) }, { "teal", unchecked ((int) 0xFF008080) },
		};

		// #RRGGBB, #AARRGGBB or one of Android's colour names; anything else: "Unknown color"
		public static Color ParseColor (string colorString)
		{
			if (colorString != null && colorString.StartsWith ("#") && (colorString.Length == 7 || colorString.Length == 9)
			    && uint.TryParse (colorString.Substring (1), System.Globalization.NumberStyles.HexNumber, null, out var v))
				return new Color (unchecked ((int) (colorString.Length == 7 ? v | 0xFF000000 : v)));
			if (colorString != null && names.TryGetValue (colorString.ToLowerInvariant (), out var n))
				return new Color (n);
			throw new Java.Lang.IllegalArgumentException ("Unknown color");
		}

		public static bool operator == (Color a, Color b) => a.ToArgb () == b.ToArgb ();
		public static bool operator != (Color a, Color b) => a.ToArgb () != b.ToArgb ();
		public override bool Equals (object obj) => obj is Color c && c == this;
		public override int GetHashCode () => ToArgb ();
		public override string ToString () => "#" + ToArgb ().ToString ("X8");
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	// fonts are drawn with the system sans-serif family; an asset font is checked to exist and be a TrueType/OpenType file
	public class Typeface : Java.Lang.Object
	{
		static readonly Dictionary<string, Typeface> assets = new Dictionary<string, Typeface> ();
		internal SD.FontFamily Family = SD.FontFamily.GenericSansSerif;
		public TypefaceStyle Style { get; private set; }

		Typeface (TypefaceStyle style) { Style = style; }

		public static Typeface Default { get; } = new Typeface (TypefaceStyle.Normal);

		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path)
		{
			lock (assets) {
				if (assets.TryGetValue (path, out var known))
					return known;
				using (var s = AndroidHost.AppResources.Open ("assets/" + path)) {
					if (s == null)
						throw new Java.Lang.RuntimeException ("Font asset not found " + path);
					var head = new byte [4];
					var tag = s.Read (head, 0, 4) == 4 ? System.Text.Encoding.ASCII.GetString (head) : "";
					if (tag != "\0\u0001\0\0" && tag != "OTTO" && tag != "true" && tag != "ttcf")
						throw new Java.Lang.RuntimeException ("native typeface cannot be made");
					return assets [path] = new Typeface (TypefaceStyle.Normal);
				}
			}
		}

		internal SD.Font Font (float px, TypefaceStyle style)
		{
			var fs = ((style | Style) & TypefaceStyle.Bold) != 0 ? SD.FontStyle.Bold : SD.FontStyle.Regular;
			if (((style | Style) & TypefaceStyle.Italic) != 0)
				fs |= SD.FontStyle.Italic;
			try {
				return new SD.Font (Family, Math.Max (1f, px), fs, SD.GraphicsUnit.Pixel);
			} catch (ArgumentException) {
				return new SD.Font (SD.FontFamily.GenericSansSerif, Math.Max (1f, px), fs, SD.GraphicsUnit.Pixel);
			}
		}
	}

	public sealed class Bitmap : Java.Lang.Object, IParcelable
	{
		internal SD.Bitmap Image;

		internal Bitmap (SD.Image image)
		{
			Image = new SD.Bitmap (image.Width, image.Height, PixelFormat.Format32bppArgb);
			using (var g = SD.Graphics.FromImage (Image))
				g.DrawImage (image, 0, 0, image.Width, image.Height);
		}

		internal Bitmap (int width, int height) { Image = new SD.Bitmap (width, height, PixelFormat.Format32bppArgb); }

		public int Width => Live.Width;
		public int Height => Live.Height;
		public bool IsRecycled => Image == null;
		SD.Bitmap Live => Image ?? throw new Java.Lang.IllegalStateException ("Can't call on a recycled bitmap");

		public sealed class Config : Java.Lang.Enum
		{
			Config (string name, int ordinal) : base (name, ordinal) { }
			public static Config Rgb565 { get; } = new Config ("RGB_565", 2);
			public static Config Argb8888 { get; } = new Config ("ARGB_8888", 4);
		}

		public sealed class CompressFormat : Java.Lang.Enum
		{
			internal readonly ImageFormat Format;
			CompressFormat (string name, int ordinal, ImageFormat f) : base (name, ordinal) { Format = f; }
			public static CompressFormat Jpeg { get; } = new CompressFormat ("JPEG", 0, ImageFormat.Jpeg);
			public static CompressFormat Png { get; } = new CompressFormat ("PNG", 1, ImageFormat.Png);
		}

		/// <summary>
		/// The config is ignored and every bitmap is 32-bit ARGB, so Rgb565 keeps an alpha channel
		/// here, unlike Android, where it has none.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new Java.Lang.IllegalArgumentException ("width and height must be > 0");
			return new Bitmap (width, height);
		}

		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height)
		{
			if (x < 0 || y < 0 || width <= 0 || height <= 0)
				throw new Java.Lang.IllegalArgumentException ("x, y must be >= 0 and width, height must be > 0");
			if (x + width > source.Width)
				throw new Java.Lang.IllegalArgumentException ("x + width must be <= bitmap.width()");
			if (y + height > source.Height)
				throw new Java.Lang.IllegalArgumentException ("y + height must be <= bitmap.height()");
			// Always a new copy, while Android hands back the source itself when the region covers
			// a whole immutable source.
			var b = new Bitmap (width, height);
			using (var g = SD.Graphics.FromImage (b.Image))
				g.DrawImage (source.Live, new SD.Rectangle (0, 0, width, height), new SD.Rectangle (x, y, width, height), SD.GraphicsUnit.Pixel);
			return b;
		}

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			if (dstWidth <= 0 || dstHeight <= 0)
				throw new Java.Lang.IllegalArgumentException ("width and height must be > 0");
			var b = new Bitmap (dstWidth, dstHeight);
			using (var g = SD.Graphics.FromImage (b.Image)) {
				g.InterpolationMode = filter ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage (src.Live, 0, 0, dstWidth, dstHeight);
			}
			return b;
		}

		/// <summary>
		/// Quality is ignored and never range-checked, and the result is always true; Android uses
		/// it for JPEG and throws IllegalArgumentException outside 0 to 100.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			Live.Save (stream, format.Format);
			return true;
		}

		/// <summary>
		/// Coordinates outside the bitmap raise System.Drawing's ArgumentOutOfRangeException here,
		/// where Android throws IllegalArgumentException.
		/// </summary>
		public int GetPixel (int x, int y) => Live.GetPixel (x, y).ToArgb ();

		public void Recycle ()
		{
			Image?.Dispose ();
			Image = null;
		}

		internal byte [] Png ()
		{
			using (var m = new MemoryStream ()) {
				Live.Save (m, ImageFormat.Png);
				return m.ToArray ();
			}
		}

		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteByteArray (Png ());

		public static IParcelableCreator Creator { get; } = new BitmapCreator ();

		sealed class BitmapCreator : Java.Lang.Object, IParcelableCreator
		{
			public Java.Lang.Object CreateFromParcel (Parcel source)
			{
				var bytes = source.CreateByteArray ();
				return BitmapFactory.DecodeByteArray (bytes, 0, bytes.Length);
			}
			public Java.Lang.Object [] NewArray (int size) => new Bitmap [size];
		}
	}

	public class BitmapFactory : Java.Lang.Object
	{
		// undecodable data gives null, as on Android
		public static Bitmap DecodeStream (Stream stream)
		{
			if (stream == null)
				return null;
			try {
				using (var img = SD.Image.FromStream (stream))
					return new Bitmap (img);
			} catch (ArgumentException) {
				return null;
			} catch (OutOfMemoryException) {
				return null;
			}
		}

		public static Bitmap DecodeByteArray (byte [] data, int offset, int length) => DecodeStream (new MemoryStream (data, offset, length));

		public static Bitmap DecodeFile (string pathName)
		{
			if (!File.Exists (pathName))
				return null;
			using (var f = File.OpenRead (pathName))
				return DecodeStream (f);
		}
	}

	public class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Color Color { get; set; } = Color.Black;
		public float TextSize { get; set; } = 12;
		public Typeface Typeface { get; private set; }
		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;
		internal SD.Font Font () => (Typeface ?? Typeface.Default).Font (TextSize, TypefaceStyle.Normal);

	}

	public class Canvas : Java.Lang.Object
	{
		internal readonly SD.Graphics G;
		static readonly SD.Graphics measurer = SD.Graphics.FromImage (new SD.Bitmap (1, 1));

		public Canvas (Bitmap bitmap)
		{
			G = SD.Graphics.FromImage (bitmap.Image);
			G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
		}

		public void DrawColor (Color color)
		{
			// Pixels are replaced outright, alpha included; Android's DrawColor blends with
			// SrcOver, so a translucent colour there tints what is already drawn.
			var mode = G.CompositingMode;
			G.CompositingMode = CompositingMode.SourceCopy;
			using (var b = new SD.SolidBrush (color.ToSystem ()))
				G.FillRectangle (b, -100000, -100000, 200000, 200000);
			G.CompositingMode = mode;
		}

		public void DrawRect (float left, float top, float right, float bottom, Paint paint)
		{
			using (var b = new SD.SolidBrush (paint.Color.ToSystem ()))
				G.FillRectangle (b, left, top, right - left, bottom - top);
		}

		/// <summary>
		/// The paint is ignored, so its colour alpha does not fade the bitmap as it would on
		/// Android.
		/// </summary>
		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) => G.DrawImage (bitmap.Image, left, top, bitmap.Width, bitmap.Height);

		// y is the text baseline, as on Android
		public void DrawText (string text, float x, float y, Paint paint)
		{
			using (var f = paint.Font ())
			using (var b = new SD.SolidBrush (paint.Color.ToSystem ())) {
				float ascent = f.Size * f.FontFamily.GetCellAscent (f.Style) / f.FontFamily.GetEmHeight (f.Style);
				G.DrawString (text, f, b, x, y - ascent, SD.StringFormat.GenericTypographic);
			}
		}

		internal static SD.StringFormat Format (string text)
		{
			var f = new SD.StringFormat (SD.StringFormat.GenericTypographic);
			f.FormatFlags |= SD.StringFormatFlags.MeasureTrailingSpaces;
			foreach (var c in text ?? "")
				if (c >= 0x590 && c <= 0x6ff || c >= 0xfb50 && c <= 0xfeff) {
					f.FormatFlags |= SD.StringFormatFlags.DirectionRightToLeft;
					break;
				}
			return f;
		}

		internal static SD.SizeF Measure (string text, SD.Font font, int maxWidth)
		{
			lock (measurer)
				return measurer.MeasureString (string.IsNullOrEmpty (text) ? " " : text, font, maxWidth > 0 ? maxWidth : 100000, Format (text));
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		internal virtual void Paint (SD.Graphics g, SD.RectangleF r) { }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }

		internal override void Paint (SD.Graphics g, SD.RectangleF r)
		{
			using (var b = new SD.SolidBrush (Color.ToSystem ()))
				g.FillRectangle (b, r);
		}
	}

	public class GradientDrawable : Drawable
	{
		internal Color? Fill;
		public void SetColor (int argb) => Fill = new Color (argb);

		internal override void Paint (SD.Graphics g, SD.RectangleF r)
		{
			if (Fill != null)
				using (var b = new SD.SolidBrush (Fill.Value.ToSystem ()))
					g.FillRectangle (b, r);
		}
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }

		internal override void Paint (SD.Graphics g, SD.RectangleF r)
		{
			if (Bitmap?.Image != null)
				g.DrawImage (Bitmap.Image, r);
		}
	}
}
