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
    partial class MainForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;


        private DevExpress.XtraBars.DefaultBarAndDockingController _meldaTraBarController;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            this._meldaTraBarController = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._meldaTraBarController.Controller)).BeginInit();
            this.SuspendLayout();
            this._meldaTraBarController.Controller.LookAndFeel.SkinName = "MeldaTra_Skin";
            this._meldaTraBarController.Controller.LookAndFeel.UseDefaultLookAndFeel = false;

            this._meldaTraBarController.Controller.PropertiesBar.ScaleIcons = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.LookAndFeel.SkinName = "MeldaTra_Skin";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._meldaTraBarController.Controller)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
