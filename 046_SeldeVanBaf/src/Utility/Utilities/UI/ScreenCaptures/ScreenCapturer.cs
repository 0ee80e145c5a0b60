/*
 * Captures either the whole virtual desktop or the rectangle of the current foreground window into
 * a bitmap. The image can then be saved as an image file, returned as PNG bytes encoded in Base64,
 * or written as a text file holding that Base64. The static Capture method is the entry point: it
 * creates the object and fills its bitmap before any Save or ToBase64String call reads it. Window
 * bounds come from Win32 calls into user32.dll, and the pixels are copied from the screen with
 * GDI+.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using CMedia = System.Drawing;
using CMediaImaging = System.Drawing.Imaging;

namespace SeldeVan.Baf.Utility.Utilities.UI.ScreenCaptures
{
    public class ScreenCapturer : IDisposable
    {
        /// <summary>
        /// Matches the Win32 RECT layout, four ints in left, top, right, bottom order, which
        /// GetWindowRect fills in screen coordinates. The field order must not change.
        /// </summary>
        private struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Filled by CaptureBitmap and read by every output method.
        /// </summary>
        private CMedia.Bitmap screenShot;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowRect(IntPtr hWnd, ref Rect rect);

        /// <summary>
        /// Capture screen
        /// </summary>
        /// <param name="screenCaptureMode">Mode of screen capture. On current screen or all screens</param>
        /// <returns>Captured screen indifferent file format.</returns>
        public static ScreenCapturer Capture(ScreenCaptureMode screenCaptureMode)
        {
            ScreenCapturer capturer = new ScreenCapturer();
            // The screen is grabbed here, at the moment of the call, not later when the image is
            // saved or encoded.
            capturer.CaptureBitmap(screenCaptureMode);
            return capturer;
        }

        /// <summary>
        /// Capture screen
        /// </summary>
        /// <param name="screenCaptureMode">Mode of screen capture. On current screen or all screens</param>
        /// <returns>Captured screen as Base64 string.</returns>
        public static string CaptureToBase64String(ScreenCaptureMode screenCaptureMode)
        {
            using (ScreenCapturer capturer = Capture(screenCaptureMode))
            {
                return capturer.ToBase64String();
            }
        }

        /// <summary>
        /// Releases the captured bitmap.
        /// </summary>
        public void Dispose()
        {
            if (this.screenShot != null)
            {
                this.screenShot.Dispose();
            }
        }

        /// <summary>
        /// Save captured screen as image file (PNG)
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        public void Save(string filename)
        {
            this.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
        }

        /// <summary>
        /// Save captured screen as image file.
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        /// <param name="format">The file Format.</param>
        public void Save(string filename, CMediaImaging.ImageFormat format)
        {
            this.screenShot.Save(filename, format);
        }

        /// <summary>
        /// Save captured screen as Base64 string in text file.
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        public void SaveAsBase64(string filename)
        {
            File.WriteAllText(filename, this.ToBase64String());
        }

        /// <summary>
        /// Convert captured screen to Base64 string
        /// </summary>
        /// <returns>Captured screen as Base64 string.</returns>
        public string ToBase64String()
        {
            CMediaImaging.ImageFormat format = CMediaImaging.ImageFormat.Png;
            string base64String = string.Empty;
            MemoryStream stream = new MemoryStream();
            // Always encodes as PNG, whatever format Save may be called with elsewhere.
            this.screenShot.Save(stream, format);
            stream.Position = 0;
            // ToArray returns every written byte. Base64 then makes the output about a third
            // longer: for example, 30,000 PNG bytes become 40,000 characters.
            byte[] screenBytes = stream.ToArray();
            stream.Close();

            // Convert to Base64
            base64String = Convert.ToBase64String(screenBytes);
            screenBytes = null;

            return base64String;
        }

        /// <summary>
        /// Capture screen to Bitmap
        /// </summary>
        private void CaptureBitmap(ScreenCaptureMode screenCaptureMode)
        {
            CMedia.Rectangle captureArea;

            // AllScreens uses the virtual screen bounds, whose left and top can be negative when a
            // monitor sits left of or above the primary one. Any other mode captures the
            // foreground window.
            if (screenCaptureMode == ScreenCaptureMode.AllScreens)
            {
                // Capture all screens (windows) as one big image
                captureArea = new CMedia.Rectangle((int)SystemParameters.VirtualScreenLeft, (int)SystemParameters.VirtualScreenTop, (int)SystemParameters.VirtualScreenWidth, (int)SystemParameters.VirtualScreenHeight);
            }
            else
            {
                // Get the current/fore ground window
                IntPtr foreGroundWindow = GetForegroundWindow();

                // Get window (position etc)
                Rect rect = new Rect();
                // Right and Bottom are the far edges, so the width below is Right minus Left. For
                // example, a window from x=100 to x=900 gives an 800-pixel-wide capture.
                GetWindowRect(foreGroundWindow, ref rect);

                // Convert window to bitmap
                captureArea = new CMedia.Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
            }

            // Create Bitmap from capture area
            this.screenShot = new CMedia.Bitmap(captureArea.Width, captureArea.Height);
            using (CMedia.Graphics graphics = CMedia.Graphics.FromImage(this.screenShot))
            {
                // Copies from the area's top-left corner on screen to the bitmap origin, so the
                // bitmap holds only the captured area. The using block releases the Graphics
                // object.
                graphics.CopyFromScreen(new CMedia.Point(captureArea.Left, captureArea.Top), CMedia.Point.Empty, captureArea.Size);
            }
        }
    }
}
