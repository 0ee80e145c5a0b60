/*
 * Turns a WPF element or a WinForms control into a Rectangle painted with an image of it, for
 * printing. Normally the screen pixels under the element are copied, saved as a bitmap in memory
 * and wrapped in an ImageBrush. A WPF element with no content bounds of its own is instead painted
 * live through a VisualBrush. SetSize only changes the rectangle, and the brush stretches to fill
 * it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Brush = System.Windows.Media.Brush;
using Control = System.Windows.Forms.Control;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;

namespace SeldeVan.Baf.Utility.Printing
{
    class ScreenDump
    {
        public Rectangle Content { get; private set; }

        public ScreenDump(UIElement content)
        {
            Content = GetContent(content);
        }

        public ScreenDump(Control content)
        {
            Content = GetContent(content);
        }

        public void SetSize(Size size)
        {
            Content.Width = size.Width;
            Content.Height = size.Height;
        }

        //private module methods
        private Rectangle GetContent(UIElement content)
        {
            Brush screenDump = GetScreenDump(content);

            // The rectangle starts at the element's rendered size in WPF units.
            return GetContent(screenDump, content.RenderSize.Width, content.RenderSize.Height);
        }

        private Rectangle GetContent(Control content)
        {
            Brush screenDump = GetScreenDump(content);

            return GetContent(screenDump, content.Width, content.Height);
        }

        private Rectangle GetContent(Brush brush, double width, double height)
        {
            var result = new Rectangle
                {
                    Width = width,
                    Height = height,
                };

            result.Fill = brush;

            return result;
        }

        private Brush GetScreenDump(UIElement content)
        {
            Rect contentBounds = VisualTreeHelper.GetContentBounds(content);

            // GetContentBounds returns Rect.Empty, whose corner coordinates are infinite, when the
            // element draws nothing itself. The screen can't be cropped to that, so the element is
            // rendered through a VisualBrush instead.
            if (double.IsInfinity(contentBounds.TopLeft.X) || double.IsInfinity(contentBounds.TopLeft.Y))
            {
                return new VisualBrush(content);
            }

            Point position = content.PointToScreen(contentBounds.TopLeft);
            Point bottomRight = content.PointToScreen(contentBounds.BottomRight);

            // PointToScreen yields screen pixels, so the capture size follows display scaling;
            // fractional pixels are truncated.
            var size = new System.Drawing.Size((int) (bottomRight.X - position.X), (int) (bottomRight.Y - position.Y));

            return GetScreenDump((int)position.X, (int)position.Y, size);
        }

        private Brush GetScreenDump(Control content)
        {
            // Point.Empty here is the control's client-area origin.
            System.Drawing.Point position = content.PointToScreen(System.Drawing.Point.Empty);

            System.Drawing.Size size = content.Size;

            return GetScreenDump(position.X, position.Y, size);
        }

        private Brush GetScreenDump(int x, int y, System.Drawing.Size size)
        {
            Bitmap bitmap = GetScreenCapture(x, y, size);

            var memoryStream = new MemoryStream();
            // The bitmap is written into memory as BMP and disposed at once; the stream remains
            // the BitmapImage's source.
            bitmap.Save(memoryStream, ImageFormat.Bmp);
            bitmap.Dispose();
 
            var result = new BitmapImage();
            result.BeginInit();
            result.StreamSource = memoryStream;
            result.EndInit();
  
            return new ImageBrush(result);
        }

        private Bitmap GetScreenCapture(int x, int y, System.Drawing.Size size)
        {
            // A zero width or height makes the Bitmap constructor throw ArgumentException, as a
            // collapsed element would produce.
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Copies from the screen, so anything covering the element at that moment appears
                // in the capture.
                graphics.CopyFromScreen(x, y, 0, 0, size);
            }

            return bitmap;
        }
    }
}
