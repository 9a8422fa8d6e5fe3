/*
 * Loads an image file once, copies its raw pixel bytes into a managed array and releases the
 * bitmap, then answers colour and darkness queries from that copy. Only 8, 24 and 32 bits per
 * pixel are accepted. Depth and Stride, fixed at load time, drive every index calculation in
 * GetPixel, which DarknessAt and ColorAt call with coordinates truncated to integers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace McScanner
{
    public class LockBitmap
    {
        #region Properties

        private byte[] Pixels
        { get; set; }
        private int Depth
        { get; set; }
        public int Width
        { get; private set; }
        public int Height
        { get; private set; }

        #endregion

        #region Constructors
        // Constructor
        public LockBitmap(string bmp)
        {
            try
            {
                // The using block disposes the Bitmap once the bytes are copied, so later reads
                // work only on Pixels.
                using (var image = new Bitmap(bmp))
                {
                    Width = image.Width;
                    Height = image.Height;
                    var rect = new Rectangle(0, 0, Width, Height);

                    Depth = Bitmap.GetPixelFormatSize(image.PixelFormat);
                    if (Depth != 8 && Depth != 24 && Depth != 32)
                    {
                        throw new ArgumentException("Only 8, 24 and 32 bpp images are supported.");
                    }
                    VerticalResolution = image.VerticalResolution;
                    HorizontalResolution = image.HorizontalResolution;

                    // Lock image to memory
                    var BitmapData = image.LockBits(rect, ImageLockMode.ReadOnly, image.PixelFormat);

                    // Stride is the byte length of one row including padding; a 24 bpp image 10
                    // pixels wide uses 30 bytes per row, padded to 32.
                    Stride = Math.Abs(BitmapData.Stride);
                    var Bytes = Math.Abs(BitmapData.Stride) * Height;
                    // Holds every row, padding included, so indexing is y * Stride plus the byte
                    // offset within the row.
                    Pixels = new byte[Bytes];

                    // Copy the pixel data out of the locked bitmap
                    Marshal.Copy(BitmapData.Scan0, Pixels, 0, Pixels.Length);

                    image.UnlockBits(BitmapData);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region PixelAccess
        private int Stride;

        Color GetPixel(int x, int y)
        {
            Color clr = Color.Empty;
            int bytesperpixel = Depth / 8;

            // Get start index of the specified pixel
             int i = y * Stride +( x * bytesperpixel);
             // With Stride 32 at 24 bpp, pixel (2, 1) starts at 1 * 32 + 2 * 3 = 38. The check
             // throws when that pixel's bytes would run past the end of the array.
             if (i > Pixels.Length - bytesperpixel)
                throw new IndexOutOfRangeException();

                              
            if (Depth == 32) // For 32 bpp get Red, Green, Blue and Alpha
            {
                // Bytes are stored blue, green, red, then alpha, so they are read in that order.
                byte b = Pixels[i];
                byte g = Pixels[i + 1];
                byte r = Pixels[i + 2];
                byte a = Pixels[i + 3]; // a
                clr = Color.FromArgb(a, r, g, b);
            }
            if (Depth == 24) // For 24 bpp get Red, Green and Blue
            {
                byte b = Pixels[i];
                byte g = Pixels[i + 1];
                byte r = Pixels[i + 2];
                clr = Color.FromArgb(r, g, b);
            }
            if (Depth == 8)
            // For 8 bpp get color value (Red, Green and Blue values are the same)
            {
                // The byte is taken as a grey level directly, without looking up any palette.
                byte c = Pixels[i];
                clr = Color.FromArgb(c, c, c);
            }

            return clr;
        }
        #endregion 

        #region PixelChecking
        public float DarknessAt(double i, double j)
        {
            // The (int) cast truncates toward zero, so 3.9 reads column 3.
            Color pixelColor = GetPixel((int)(i), (int)(j));

            // GetBrightness is the average of the largest and smallest of R, G and B on a 0 to 1
            // scale, so black gives 1, white 0 and pure red 0.5.
            return 1.0f - pixelColor.GetBrightness();
        }

        public Color ColorAt(double i, double j)
        {
            Color pixelColor = GetPixel((int)(i), (int)(j));
            return pixelColor;
        }
        #endregion

        /// <summary>
        /// Dots per inch, copied from the image at load time.
        /// </summary>
        public float VerticalResolution;
        public float HorizontalResolution;
    }
}
