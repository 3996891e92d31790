// HighDpiSupport: sizes and images for the display's dots per inch. Sizes in the code are given
// for 96 dpi (100 %); on a display with more dots per inch they grow in proportion.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public static class HighDpiSupport
    {
        private static float mScale = 0f;

        /// <summary>
        /// The display's dots per inch divided by 96, e.g. 1.5 at 144 dpi.
        /// </summary>
        private static float Scale
        {
            get
            {
                if (mScale <= 0f)
                {
                    using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        mScale = g.DpiX / 96f;
                }
                return mScale;
            }
        }

        /// <summary>
        /// The size in pixels of the display, e.g. 28x14 gives 42x21 at 144 dpi.
        /// </summary>
        public static Size ToPixelDisplay(Size size)
        {
            return new Size((int)Math.Round(size.Width * Scale), (int)Math.Round(size.Height * Scale));
        }

        /// <summary>
        /// Of an image drawn at two sizes (e.g. 16 and 32 pixels), the small one up to 125 % and
        /// the large one above.
        /// </summary>
        public static Image ToPixelDisplay(Image small, Image large)
        {
            return Scale > 1.25f ? large : small;
        }

        /// <summary>
        /// A new image of the given size (for 96 dpi, scaled to the display) with the image drawn
        /// into it within the padding, e.g. a 32-pixel icon on a 20x20 button with 2 pixels free
        /// on each side.
        /// </summary>
        public static Image ToPixelDisplay(Padding padding, Size size, Image image)
        {
            Size pixels = ToPixelDisplay(size);
            Bitmap result = new Bitmap(pixels.Width, pixels.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                Rectangle inner = new Rectangle(
                    (int)Math.Round(padding.Left * Scale),
                    (int)Math.Round(padding.Top * Scale),
                    pixels.Width - (int)Math.Round(padding.Horizontal * Scale),
                    pixels.Height - (int)Math.Round(padding.Vertical * Scale));
                g.DrawImage(image, inner);
            }
            return result;
        }
    }
}
