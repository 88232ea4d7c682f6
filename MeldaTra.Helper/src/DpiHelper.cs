using System;
using System.Drawing;

namespace MeldaTra.Interfaces.Helper
{
    /// <summary>
    /// Scales the images that were drawn for 96 DPI to the DPI of the screen.
    /// </summary>
    public class DpiHelper
    {
        private const float DesignDpi = 96f;

        /// <summary>
        /// Set by Program from the disabledpi switch before the main form is built.
        /// </summary>
        public static bool EnableDPI { get; set; }

        /// <summary>
        /// Returns the image itself while EnableDPI is off, else a copy scaled from 96 DPI to the
        /// screen's DPI.
        /// </summary>
        public static Image ImageScaler(Image image)
        {
            if (!EnableDPI || image == null)
                return image;

            float dpi;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpi = g.DpiX;
            }
            return new Bitmap(image, (int)Math.Round(image.Width * dpi / DesignDpi), (int)Math.Round(image.Height * dpi / DesignDpi));
        }
    }
}
