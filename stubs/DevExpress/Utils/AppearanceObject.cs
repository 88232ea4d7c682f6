// Stand-in for DevExpress Utils (not the DevExpress product): appearance holders. Only DefaultFont
// (the font of the stand-in's forms and controls) and a layout caption's ForeColor take effect.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }

        Color _foreColor;
        internal event EventHandler Changed;

        public Font Font { get; set; }
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        // Applies DefaultFont to a stand-in form or control when the program has set one.
        internal static void ApplyDefaultFont(System.Windows.Forms.Control control)
        {
            if (DefaultFont != null)
                control.Font = DefaultFont;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
    }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum Locations { Default, Top, Bottom, Left, Right }
}
