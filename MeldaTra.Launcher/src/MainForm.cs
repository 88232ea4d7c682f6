/*
 * Main application window. It builds its designer controls, hands itself to the master presenter,
 * and then applies the skin options parsed at startup to both the form and its bar controller.
 * Closing the form tells the presenter to quit, and loading it closes the startup splash.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Launcher.Helper;
using MeldaTra.Presenter;
using MeldaTra.Splash;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace MeldaTra.Launcher
{
    public partial class MainForm : XtraForm, ICommonView
    {
        public MainForm()
        {
            // Must run first, since the skin setters below write to the bar controller that it
            // creates.
            InitializeComponent();

            MasterPresenter.Instance.HookUpMainForm(this, StartupArgs.RegenContacts);

            this.SuspendLayout();
            Skin = StartupArgs.SkinName;
            // Set after Skin, so when DefaultSkin is true the named skin stays stored, but both
            // the form and the bar controller follow the default look and feel.
            DefaultSkin = StartupArgs.DefaultSkin;
            this.ResumeLayout();
            this.MinimumSize = new Size(790, 550);
        }

        protected bool DefaultSkin
        {
            set
            {
                this.LookAndFeel.UseDefaultLookAndFeel = value;
                this._meldaTraBarController.Controller.LookAndFeel.UseDefaultLookAndFeel = value;
            }
        }


        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MasterPresenter.Instance.Quit();
        }

        #region ICommonView Members

        public Point SplitterPosition
        {
            get
            {
                // Reports Point.Empty, and the setter ignores its value.
                return Point.Empty;
            }
            set
            {
            }
        }

        public string CaptionText
        {
            set
            {
                this.Text = value;
            }
            get
            {
                return this.Text;
            }
        }

        #endregion

        private void MainForm_Load(object sender, EventArgs e)
        {
            SplashScreenEx.CloseForm();
            if (SysHelper.IsWinXp)
            {
                this.ImeMode = ImeMode.On;
            }
        }

        public string Skin
        {
            set
            {
                this.LookAndFeel.SkinName = value;
                this._meldaTraBarController.Controller.LookAndFeel.SkinName = value;
            }
        }

        #region ICommonView Members

        Icon ICommonView.Icon
        {
            get
            {
                return this.Icon;
            }
            set
            {
                // Inside this explicit member, the simple name Icon resolves to the form's own
                // Icon property, not to this interface member, so it does not recurse.
                Icon = value;
            }
        }

        #endregion
    }
}
