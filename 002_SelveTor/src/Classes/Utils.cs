using Android.Graphics;

namespace SelveTor.Classes
{
    public static class Utils
    {
        /// <summary>
        /// Turns a bitmap into the ESC/POS raster command GS v 0 (1D 76 30 00, width in bytes and
        /// height in dots, both low byte first), one bit per pixel from left to right. A pixel is
        /// printed (bit 1) unless its red, green and blue are all above 160. Rows are padded with
        /// white bits to a whole byte.
        /// </summary>
        public static byte[] DecodeBitmap(Bitmap bmp)
        {
            int bmpWidth = bmp.Width;
            int bmpHeight = bmp.Height;
            int bytesPerRow = (bmpWidth + 7) / 8;

            byte[] result = new byte[8 + bytesPerRow * bmpHeight];
            result[0] = 0x1D;
            result[1] = 0x76;
            result[2] = 0x30;
            result[3] = 0x00;
            result[4] = (byte)(bytesPerRow % 256);
            result[5] = (byte)(bytesPerRow / 256);
            result[6] = (byte)(bmpHeight % 256);
            result[7] = (byte)(bmpHeight / 256);

            for (int y = 0; y < bmpHeight; y++)
            {
                for (int x = 0; x < bmpWidth; x++)
                {
                    int color = bmp.GetPixel(x, y);
                    int r = (color >> 16) & 0xff;
                    int g = (color >> 8) & 0xff;
                    int b = color & 0xff;
                    if (!(r > 160 && g > 160 && b > 160))
                        result[8 + y * bytesPerRow + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }

            return result;
        }
    }
}
