// Stand-in for the android namespace (Manifest permissions, the framework's android.R ids), android.content.pm/res, android.util, android.provider.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using AndroidHost;

namespace Android
{
	public sealed class Manifest : Java.Lang.Object
	{
		public sealed class Permission : Java.Lang.Object
		{
			public const string Camera = "android.permission.CAMERA";
		}
	}

	public sealed class Resource
	{
		public sealed class Color
		{
			public const int Transparent = 17170445;
		}

		public sealed class Drawable
		{
			public const int IcDialogAlert = 17301543;
			public const int IcDialogInfo = 17301659;
			public const int IcMenuHelp = 17301568;
		}

		public sealed class Id
		{
			public const int Text1 = 16908308;
		}

		public sealed class Layout
		{
			public const int SimpleListItem1 = 17367043;
			public const int SimpleSpinnerItem = 17367048;
			public const int SimpleSpinnerDropDownItem = 17367049;
			public const int SimpleDropDownItem1Line = 17367050;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
	}

	public class ResolveInfo : Java.Lang.Object
	{
		public ComponentName Component { get; internal set; }
		public override string ToString () => "ResolveInfo{" + Component?.FlattenToString () + "}";
	}

	// the app's own package (from its manifest) and the other apps registered in the host
	public abstract class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new HostPackageManager ();

		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException (string name) : base (name) { }
		}

		static bool Installed (string packageName)
		{
			lock (Host.Activities)
				if (Host.Activities.Keys.Any (k => k == packageName || k.StartsWith (packageName + "/", StringComparison.Ordinal)))
					return true;
			lock (Host.Services)
				return Host.Services.Keys.Any (k => k == packageName || k.StartsWith (packageName + "/", StringComparison.Ordinal));
		}

		/// <summary>
		/// The flags are ignored here. Any other package the host knows reports version "1.0" and
		/// code 1 rather than its own version.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName == AppInfo.Package)
				return new PackageInfo { PackageName = packageName, VersionName = AppInfo.VersionName, VersionCode = AppInfo.VersionCode };
			if (Installed (packageName))
				return new PackageInfo { PackageName = packageName, VersionName = "1.0", VersionCode = 1 };
			throw new NameNotFoundException (packageName);
		}

		/// <summary>
		/// This gives only the MAIN action, the package and NewTask. Android's launch intent also
		/// carries the LAUNCHER category and the launcher activity's component.
		/// </summary>
		public Intent GetLaunchIntentForPackage (string packageName) =>
			Installed (packageName) ? new Intent (Intent.ActionMain).SetPackage (packageName).AddFlags (ActivityFlags.NewTask) : null;

		/// <summary>
		/// The stub returns at most one entry, the component that intent.ResolveActivity gives,
		/// whereas Android lists every activity that can handle the intent.
		/// </summary>
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			var c = intent.ResolveActivity (this);
			return c == null ? new List<ResolveInfo> () : new List<ResolveInfo> { new ResolveInfo { Component = c } };
		}

		sealed class HostPackageManager : PackageManager { }
	}
}

namespace Android.Content.Res
{
	public sealed class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale => Java.Util.Locale.Default;
	}

	// a text view's colours; this stand-in keeps the one colour it shows
	public sealed class ColorStateList : Java.Lang.Object
	{
		internal readonly Android.Graphics.Color Color;
		internal ColorStateList (Android.Graphics.Color color) { Color = color; }
	}

	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
		AssetManager () { }

		public Stream Open (string fileName) =>
			AndroidHost.AppResources.Open ("assets/" + fileName) ?? throw new Java.IO.FileNotFoundException (fileName);
	}

	// display metrics and configuration from the host settings (width, height, density)
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources System = new Resources ();

		public DisplayMetrics DisplayMetrics {
			get {
				float density = float.Parse (Host.Setting ("density"), CultureInfo.InvariantCulture);
				return new DisplayMetrics {
					WidthPixels = int.Parse (Host.Setting ("width")),
					HeightPixels = int.Parse (Host.Setting ("height")),
					Density = density,
					ScaledDensity = density,
					DensityDpi = (int) (density * 160),
					Xdpi = density * 160,
					Ydpi = density * 160,
				};
			}
		}

		public Configuration Configuration => new Configuration ();
		public string GetString (int id) => AndroidHost.AppResources.GetString (id);
	}
}

namespace Android.Util
{
	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException (string message) : base (message) { }
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	[Flags]
	public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
		public int DensityDpi { get; set; }
		public int HeightPixels { get; set; }
		public int WidthPixels { get; set; }
		public float ScaledDensity { get; set; }
		public float Xdpi { get; set; }
		public float Ydpi { get; set; }
	}

	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
	}

	public class Base64 : Java.Lang.Object
	{
		public static string EncodeToString (byte [] input, Base64Flags flags)
		{
			var s = Convert.ToBase64String (input);
			if ((flags & Base64Flags.UrlSafe) != 0)
				s = s.Replace ('+', '-').Replace ('/', '_');
			if ((flags & Base64Flags.NoPadding) != 0)
				s = s.TrimEnd ('=');
			if ((flags & Base64Flags.NoWrap) != 0)
				return s;
			var nl = (flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n";
			var sb = new StringBuilder ();
			for (int i = 0; i < s.Length; i += 76)
				sb.Append (s, i, Math.Min (76, s.Length - i)).Append (nl);
			return sb.ToString ();
		}

		/// <summary>
		/// The flags are ignored, both alphabets are accepted and only CR and LF are stripped.
		/// Android's decoder follows the UrlSafe flag and skips all whitespace, and it throws
		/// IllegalArgumentException where this throws FormatException.
		/// </summary>
		public static byte [] Decode (string str, Base64Flags flags)
		{
			str = str.Replace ('-', '+').Replace ('_', '/').Replace ("\n", "").Replace ("\r", "");
			return Convert.FromBase64String (str.PadRight ((str.Length + 3) / 4 * 4, '='));
		}
	}
}

namespace Android.Provider
{
	public sealed class Settings : Java.Lang.Object
	{
		public const string ActionSettings = "android.settings.SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
	}
}
