using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;


namespace NordeRia
{
   /// <summary>
   /// Static helpers that scale pixel values laid out at 96 DPI to the primary display's DPI,
   /// reading the DPI once and caching it for the process lifetime.
   /// </summary>
   public class DPIUtilities
   {
      public enum DeviceCap
      {
         /// <summary>
         /// Device driver version
         /// </summary>
         DRIVERVERSION = 0,
         /// <summary>
         /// Device classification
         /// </summary>
         TECHNOLOGY = 2,
         /// <summary>
         /// Horizontal size in millimeters
         /// </summary>
         HORZSIZE = 4,
         /// <summary>
         /// Vertical size in millimeters
         /// </summary>
         VERTSIZE = 6,
         /// <summary>
         /// Horizontal width in pixels
         /// </summary>
         HORZRES = 8,
         /// <summary>
         /// Vertical height in pixels
         /// </summary>
         VERTRES = 10,
         /// <summary>
         /// Number of bits per pixel
         /// </summary>
         BITSPIXEL = 12,
         /// <summary>
         /// Number of planes
         /// </summary>
         PLANES = 14,
         /// <summary>
         /// Number of brushes the device has
         /// </summary>
         NUMBRUSHES = 16,
         /// <summary>
         /// Number of pens the device has
         /// </summary>
         NUMPENS = 18,
         /// <summary>
         /// Number of markers the device has
         /// </summary>
         NUMMARKERS = 20,
         /// <summary>
         /// Number of fonts the device has
         /// </summary>
         NUMFONTS = 22,
         /// <summary>
         /// Number of colors the device supports
         /// </summary>
         NUMCOLORS = 24,
         /// <summary>
         /// Size required for device descriptor
         /// </summary>
         PDEVICESIZE = 26,
         /// <summary>
         /// Curve capabilities
         /// </summary>
         CURVECAPS = 28,
         /// <summary>
         /// Line capabilities
         /// </summary>
         LINECAPS = 30,
         /// <summary>
         /// Polygonal capabilities
         /// </summary>
         POLYGONALCAPS = 32,
         /// <summary>
         /// Text capabilities
         /// </summary>
         TEXTCAPS = 34,
         /// <summary>
         /// Clipping capabilities
         /// </summary>
         CLIPCAPS = 36,
         /// <summary>
         /// Bitblt capabilities
         /// </summary>
         RASTERCAPS = 38,
         /// <summary>
         /// Length of the X leg
         /// </summary>
         ASPECTX = 40,
         /// <summary>
         /// Length of the Y leg
         /// </summary>
         ASPECTY = 42,
         /// <summary>
         /// Length of the hypotenuse
         /// </summary>
         ASPECTXY = 44,

         /// <summary>
         ///  Shading and Blending caps
         /// </summary>
         SHADEBLENDCAPS = 45,

         /// <summary>
         /// Logical pixels inch in X
         /// </summary>
         LOGPIXELSX = 88,
         /// <summary>
         /// Logical pixels inch in Y
         /// </summary>
         LOGPIXELSY = 90,

         /// <summary>
         /// Number of entries in physical palette
         /// </summary>
         SIZEPALETTE = 104,
         /// <summary>
         /// Number of reserved entries in palette
         /// </summary>
         NUMRESERVED = 106,
         /// <summary>
         /// Actual color resolution
         /// </summary>
         COLORRES = 108,

         // Printing related DeviceCaps. These replace the appropriate Escapes

         /// <summary>
         /// Physical Width in device units
         /// </summary>
         PHYSICALWIDTH = 110,
         /// <summary>
         /// Physical Height in device units
         /// </summary>
         PHYSICALHEIGHT = 111,
         /// <summary>
         /// Physical Printable Area x margin
         /// </summary>
         PHYSICALOFFSETX = 112,
         /// <summary>
         /// Physical Printable Area y margin
         /// </summary>
         PHYSICALOFFSETY = 113,
         /// <summary>
         /// Scaling factor x
         /// </summary>
         SCALINGFACTORX = 114,
         /// <summary>
         /// Scaling factor y
         /// </summary>
         SCALINGFACTORY = 115,

         /// <summary>
         /// Current vertical refresh rate of the display device (for displays only) in Hz
         /// </summary>
         VREFRESH = 116,
         /// <summary>
         /// Vertical height of entire desktop in pixels
         /// </summary>
         DESKTOPVERTRES = 117,
         /// <summary>
         /// Horizontal width of entire desktop in pixels
         /// </summary>
         DESKTOPHORZRES = 118,
         /// <summary>
         /// Preferred blt alignment
         /// </summary>
         BLTALIGNMENT = 119
      }

      /// <summary>
      /// Without a DPI-aware process, Windows may report 96 DPI and bitmap-stretch the window, so
      /// scaling here would be applied twice.
      /// </summary>
      [DllImport("user32.dll")]
      internal static extern bool SetProcessDPIAware();

      [DllImport("user32.dll")]
      private static extern IntPtr GetDC(IntPtr Hwnd);

      [DllImport("user32.dll")]
      private static extern int ReleaseDC(IntPtr Hwnd, IntPtr hdc);

      [DllImport("gdi32.dll")]
      static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

      /// <summary>
      /// Set by _Initialize; each public scaler and SwitchDPI check it first.
      /// </summary>
      static bool _Initialized = false;

      static int _dpiX;
      static int _dpiY;
      static int cxScreen;
      static int cyScreen;

      /// <summary>
      /// Reads logical DPI from the screen device context and caches the primary screen size; later
      /// DPI changes are not picked up.
      /// </summary>
      private static void _Initialize()
      {
         // A null window handle gives the device context of the whole screen.
         IntPtr dc = GetDC(IntPtr.Zero);
         _dpiX = GetDeviceCaps(dc, Convert.ToInt32(DeviceCap.LOGPIXELSX));
         _dpiY = GetDeviceCaps(dc, Convert.ToInt32(DeviceCap.LOGPIXELSY));
         ReleaseDC(IntPtr.Zero, dc);

         cxScreen = Screen.PrimaryScreen.Bounds.Width;
         cyScreen = Screen.PrimaryScreen.Bounds.Height;

         _Initialized = true;
      }

      public static int ScaleX(int x)
      {
         if (!_Initialized)
         {
            _Initialize();
         }

         // 96 DPI is the layout baseline, so at 144 DPI a width of 200 becomes 200 * 1.5 = 300.
         return MulDiv(x, _dpiX, 96);
      }

      public static int ScaleY(int y)
      {
         if (!_Initialized)
         {
            _Initialize();
         }

         return MulDiv(y, _dpiY, 96);
      }

      /// <summary>
      /// Uses the horizontal DPI for both axes, so it suits values such as font sizes rather than
      /// vertical distances.
      /// </summary>
      public static float ScaleFloat(float x)
      {
         if (!_Initialized)
         {
            _Initialize();
         }

         return MulDivFloat(x, _dpiX, 96);
      }

      /// <summary>
      /// Goes through float and truncates toward zero, unlike rounding; 101 at 120 DPI gives
      /// 126.25, returned as 126. A BaseDpi of zero yields an infinite factor, not an exception.
      /// </summary>
      public static int MulDiv(int original, int CurrentDpi, int BaseDpi)
      {
         float CurrentDpiFloat = (float)CurrentDpi;
         float BaseDpiFloat = (float)BaseDpi;

         float scaleFactor = (CurrentDpiFloat / BaseDpiFloat);

         return (int)((float)original * scaleFactor);
      }

      /// <summary>
      /// Same as MulDiv but keeps the fraction: 10.5 at 120 DPI gives 13.125.
      /// </summary>
      public static float MulDivFloat(float original, int CurrentDpi, int BaseDpi)
      {
         float CurrentDpiFloat = (float)CurrentDpi;
         float BaseDpiFloat = (float)BaseDpi;

         float scaleFactor = (CurrentDpiFloat / BaseDpiFloat);

         return original * scaleFactor;
      }

      /// <summary>
      /// Scales size and position of the control and then every descendant recursively. Calling it
      /// twice on the same tree scales twice, so each form must be passed only once.
      /// </summary>
      public static void ScaleControl(Control control)
      {
         if (!_Initialized)
         {
            _Initialize();
         }

         control.Size = new Size(ScaleX(control.Width), ScaleY(control.Height));
         // Child locations are relative to the parent, so scaling each level by the same factor
         // keeps the layout proportional.
         control.Location = new Point(ScaleX(control.Location.X), ScaleY(control.Location.Y));

         foreach (Control c in control.Controls)
         {
            ScaleControl(c);
         }
      }

      /// <summary>
      /// Picks a resource name for the nearest DPI tier at or above the current one: 97 to 120
      /// gives the DPI120_ prefix, 121 to 144 DPI144_, above 144 DPI192_, and 96 or below the bare
      /// name.
      /// </summary>
      public static string SwitchDPI(string name)
      {
         string resultName = null;

         if (!_Initialized)
         {
            _Initialize();
         }

         if (_dpiX > 144)
            resultName = String.Format("DPI192_{0}", name);
         else if (_dpiX > 120)
            resultName = String.Format("DPI144_{0}", name);
         else if (_dpiX > 96)
            resultName = String.Format("DPI120_{0}", name);
         else resultName = name;

         return resultName;
      }
   }
}
