using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldaTra.Interfaces;

namespace MeldaTra.Splash
{
    /// <summary>
    /// Small window shown while the program loads, on the starting thread (Program lets it paint
    /// with Application.DoEvents); MainForm closes it with CloseForm once it has loaded.
    /// </summary>
    public class SplashScreenEx : XtraForm
    {
        private static SplashScreenEx _splash;

        public SplashScreenEx(CultureInfo culture)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            BackColor = Color.White;
            Controls.Add(new Label { Text = Strings.ResourceManager.GetString("SplashLoadingText", culture), Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(new Label { Text = "MeldaTra", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold) });
        }

        /// <summary>
        /// With overrideLang the splash speaks language, which Program makes the UI culture only
        /// later; otherwise it follows the current UI culture.
        /// </summary>
        public static void ShowSplashScreen(bool overrideLang, string language)
        {
            if (_splash != null)
                return;
            _splash = new SplashScreenEx(overrideLang ? new CultureInfo(language) : CultureInfo.CurrentUICulture);
            _splash.Show();
            _splash.Refresh();
        }

        /// <summary>
        /// Does nothing when no splash is shown.
        /// </summary>
        public static void CloseForm()
        {
            if (_splash == null)
                return;
            _splash.Close();
            _splash = null;
        }
    }
}
