// Stands in for the printers' paper: every simulated printer puts what it prints into the host's paper folder
// (host setting `paper`) as "<printer>-<n>.txt" / "<printer>-<n>.png" and says "printed <file>" on the host log.
using System.Drawing.Imaging;
using System.IO;
using AndroidHost;

namespace Devices
{
    static class Paper
    {
        static readonly object gate = new object();

        public static string NewFile(string printer, string extension)
        {
            lock (gate)
            {
                string folder = Host.Setting("paper", "paper");
                Directory.CreateDirectory(folder);
                for (int n = 1; ; n++)
                {
                    string file = Path.Combine(folder, printer + "-" + n + "." + extension);
                    if (!File.Exists(file))
                    {
                        File.WriteAllBytes(file, new byte[0]);
                        return file;
                    }
                }
            }
        }

        public static void Text(string printer, string text)
        {
            string file = NewFile(printer, "txt");
            File.WriteAllText(file, text);
            Host.Log("printed " + file);
        }

        public static void Image(string printer, System.Drawing.Image image)
        {
            string file = NewFile(printer, "png");
            image.Save(file, ImageFormat.Png);
            Host.Log("printed " + file);
        }

        // Image bytes as a terminal's print service receives them (PNG); what is no picture is not printed.
        public static bool Image(string printer, byte[] picture)
        {
            System.Drawing.Image image;
            try { image = System.Drawing.Image.FromStream(new MemoryStream(picture ?? new byte[0])); }
            catch (System.Exception)
            {
                Host.Log(printer + ": nothing printed, the data is no picture");
                return false;
            }
            using (image) Image(printer, image);
            return true;
        }

        public static bool Image(string printer, Android.Graphics.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                Host.Log(printer + ": nothing printed, no bitmap");
                return false;
            }
            return Image(printer, Png(bitmap));
        }

        public static byte[] Png(Android.Graphics.Bitmap bitmap)
        {
            var stream = new MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
            return stream.ToArray();
        }

        public static System.Drawing.Bitmap ToGdi(Android.Graphics.Bitmap bitmap)
        {
            return new System.Drawing.Bitmap(new MemoryStream(Png(bitmap)));
        }
    }
}
