// Stand-in for java.io, java.net, java.security, java.text and java.util: the members the app uses, over the .NET equivalents.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Android.Runtime;

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException (string message) : base (message) { }
	}

	public interface ICloseable : IJavaObject
	{
		void Close ();
	}

	public interface IFlushable : IJavaObject
	{
		void Flush ();
	}

	public class File : Java.Lang.Object
	{
		public File (string pathname) { Path = pathname; }
		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child)) { }
		public File (string parent, string child) : this (System.IO.Path.Combine (parent, child)) { }

		public string Path { get; }
		/// <summary>
		/// GetFullPath also folds "." and ".." segments, which Java's getAbsolutePath leaves in
		/// place.
		/// </summary>
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public string Name => System.IO.Path.GetFileName (Path);
		public bool IsDirectory => Directory.Exists (Path);
		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);

		public bool Mkdirs ()
		{
			if (Exists ())
				return false;
			Directory.CreateDirectory (Path);
			return true;
		}

		public bool CreateNewFile ()
		{
			if (Exists ())
				return false;
			System.IO.File.Create (Path).Dispose ();
			return true;
		}

		public bool Delete ()
		{
			// For a non-empty directory, Directory.Delete throws IOException here, while Java's
			// delete returns false.
			if (Directory.Exists (Path))
				Directory.Delete (Path);
			else if (System.IO.File.Exists (Path))
				System.IO.File.Delete (Path);
			else
				return false;
			return true;
		}

		public override string ToString () => Path;
	}

	public abstract class OutputStream : Java.Lang.Object, ICloseable, IFlushable
	{
		public abstract void Write (int oneByte);
		public virtual void Write (byte [] buffer) => Write (buffer, 0, buffer.Length);
		public virtual void Write (byte [] buffer, int offset, int count)
		{
			for (int i = 0; i < count; i++)
				Write (buffer [offset + i]);
		}
		public virtual void Flush () { }
		public virtual void Close () { }
	}

	public class FileOutputStream : OutputStream
	{
		readonly FileStream stream;

		public FileOutputStream (string name)
		{
			try {
				stream = new FileStream (name, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
			} catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) {
				throw new FileNotFoundException (name + ": " + e.Message);
			}
		}

		public FileOutputStream (File file) : this (file.Path) { }

		public override void Write (int oneByte) => stream.WriteByte ((byte) oneByte);
		public override void Write (byte [] buffer, int offset, int count) => stream.Write (buffer, offset, count);
		public override void Flush () => stream.Flush ();
		public override void Close () => stream.Dispose ();
	}
}

namespace Java.Util
{
	public interface IEnumeration : IJavaObject
	{
		bool HasMoreElements { get; }
		Java.Lang.Object NextElement ();
	}

	sealed class Enumeration : Java.Lang.Object, IEnumeration
	{
		readonly Queue<Java.Lang.Object> items;
		public Enumeration (IEnumerable<Java.Lang.Object> items) { this.items = new Queue<Java.Lang.Object> (items); }
		public bool HasMoreElements => items.Count > 0;
		public Java.Lang.Object NextElement () => items.Dequeue ();
	}

	public class ArrayList : Java.Lang.Object, IList
	{
		readonly List<object> items = new List<object> ();

		public ArrayList () { }

		public int Count => items.Count;
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public object this [int index] { get => items [index]; set => items [index] = value; }
		public int Add (object item) { items.Add (item); return items.Count - 1; }
		public void Clear () => items.Clear ();
		public bool Contains (object item) => items.Contains (item);
		public int IndexOf (object item) => items.IndexOf (item);
		public void Insert (int index, object item) => items.Insert (index, item);
		public void Remove (object item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
		public void CopyTo (Array array, int index) => ((ICollection) items).CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}

	public class Collections : Java.Lang.Object
	{
		public static ArrayList List (IEnumeration e)
		{
			var list = new ArrayList ();
			while (e.HasMoreElements)
				list.Add (e.NextElement ());
			return list;
		}
	}

	// the default locale comes from the host setting "locale" (e.g. en_US, fa_IR)
	public sealed class Locale : Java.Lang.Object
	{
		static Locale @default;

		public Locale (string language, string country = "")
		{
			Language = language ?? "";
			Country = country ?? "";
		}

		public static Locale Default {
			get {
				if (@default != null)
					return @default;
				var parts = AndroidHost.Host.Setting ("locale").Split ('_', '-');
				return new Locale (parts [0], parts.Length > 1 ? parts [1] : "");
			}
			set { @default = value; }
		}

		public static Locale Us => new Locale ("en", "US");
		public string Language { get; }
		public string Country { get; }
		public override string ToString () => Country == "" ? Language : Language + "_" + Country;

		internal CultureInfo Culture {
			get {
				try { return CultureInfo.GetCultureInfo (Country == "" ? Language : Language + "-" + Country); } catch (CultureNotFoundException) { return CultureInfo.InvariantCulture; }
			}
		}
	}

	public class Random : Java.Lang.Object
	{
		readonly System.Random random = new System.Random ();

		public Random () { }
		/// <summary>
		/// The seed is folded into an int for System.Random, so a given seed yields a different
		/// sequence from Java's Random.
		/// </summary>
		public Random (long seed) { random = new System.Random ((int) (seed ^ (seed >> 32))); }

		public int NextInt () => (int) NextLong ();
		/// <summary>
		/// Here a bound of 0 returns 0 and a negative bound throws ArgumentOutOfRangeException.
		/// Java throws IllegalArgumentException for any bound that is not above 0.
		/// </summary>
		public int NextInt (int bound) => random.Next (bound);

		public long NextLong ()
		{
			var b = new byte [8];
			random.NextBytes (b);
			return BitConverter.ToInt64 (b, 0);
		}
	}

	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid guid;
		UUID (Guid guid) { this.guid = guid; }
		public static UUID RandomUUID () => new UUID (Guid.NewGuid ());
		public override string ToString () => guid.ToString ("D");
	}
}

namespace Java.Net
{
	// the host's network interfaces
	public sealed class NetworkInterface : Java.Lang.Object
	{
		readonly System.Net.NetworkInformation.NetworkInterface ni;
		NetworkInterface (System.Net.NetworkInformation.NetworkInterface ni) { this.ni = ni; }

		public static Java.Util.IEnumeration NetworkInterfaces =>
			new Java.Util.Enumeration (System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces ().Select (n => (Java.Lang.Object) new NetworkInterface (n)));

		public string Name => ni.Name;

		public byte [] GetHardwareAddress ()
		{
			var a = ni.GetPhysicalAddress ().GetAddressBytes ();
			return a.Length == 0 ? null : a;
		}
	}
}

namespace Java.Security
{
	public abstract class MessageDigestSpi : Java.Lang.Object
	{
	}

	public abstract class MessageDigest : MessageDigestSpi
	{
		public static MessageDigest GetInstance (string algorithm)
		{
			var name = algorithm.ToUpperInvariant ().Replace ("-", "");
			var h = name == "SHA256" ? SHA256.Create () : name == "SHA1" ? SHA1.Create () : name == "MD5" ? MD5.Create () : name == "SHA512" ? (HashAlgorithm) SHA512.Create () : null;
			if (h == null)
				throw new NoSuchAlgorithmException (algorithm + " MessageDigest not available");
			return new Digester (h);
		}

		public abstract byte [] Digest (byte [] input);

		sealed class Digester : MessageDigest
		{
			readonly HashAlgorithm hash;
			public Digester (HashAlgorithm hash) { this.hash = hash; }
			public override byte [] Digest (byte [] input) => hash.ComputeHash (input);
		}
	}

	public class NoSuchAlgorithmException : Java.Lang.Exception
	{
		public NoSuchAlgorithmException (string message) : base (message) { }
	}
}

namespace Java.Text
{
	public abstract class Format : Java.Lang.Object
	{
	}

	// grouping as the default locale writes numbers
	public abstract class NumberFormat : Format
	{
		public static NumberFormat Instance => new DecimalFormat (Java.Util.Locale.Default.Culture);
		public static NumberFormat GetInstance (Java.Util.Locale locale) => new DecimalFormat (locale.Culture);
		public abstract string Format (long number);
		public abstract string Format (double number);

		sealed class DecimalFormat : NumberFormat
		{
			readonly CultureInfo culture;
			public DecimalFormat (CultureInfo culture) { this.culture = culture; }
			public override string Format (long number) => number.ToString ("#,##0", culture);
			public override string Format (double number) => number.ToString ("#,##0.###", culture);
		}
	}
}
