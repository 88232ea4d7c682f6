/*
 * Starts the launcher. It claims a named mutex to detect a copy that is already running, parses
 * the command line, and may show a splash. The first copy, or any copy started with nosingle,
 * registers skins and applies the culture, font, GDI+ painting and DPI options, then runs MainForm
 * until it closes. Any other copy brings the running windows forward and exits. The using block
 * disposes the SingleInstance on this same thread, which is what lets it release the mutex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeldaTra.Splash;
using System.Threading;
using System.Globalization;
using MeldaTra.Launcher.Helper;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Presenter;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace MeldaTra.Launcher
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                using (var instApp = new SingleInstance("76d11c7d-22f4-4b47-b3e6-2eb02f895548"))
                {
                    MeldaTra.Interfaces.Helper.SysHelper.CheckOSVersion();
                    // Parsed before the splash is shown, because the splash takes the language
                    // options.
                    StartupArgs.CommandLineArgs = Environment.GetCommandLineArgs();

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    if (StartupArgs.EnableSplash)
                    {
                        SplashScreenEx.ShowSplashScreen(StartupArgs.OverrideLang, StartupArgs.Language);
                    }
                    Application.DoEvents();

                    if (StartupArgs.IgnoreSingleInstance || instApp.IsSingleInstance)
                    {
                        SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.MilaTra).Assembly);

                        if (StartupArgs.OverrideLang)
                        {
                            // Set before any form is created. An unknown culture name throws and
                            // ends in the catch below.
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(StartupArgs.Language);
                            Thread.CurrentThread.CurrentCulture = new CultureInfo(StartupArgs.Language);
                        }


                        if (!StartupArgs.DisableFont)
                        {
                            AppearanceObject.DefaultFont = new Font(StartupArgs.FontName, StartupArgs.FontSize, GraphicsUnit.Point);
                        }

                        // Parent names are lowered before comparing, so a "zh-TW" UI culture
                        // matches through its parent "zh-CHT", or "zh-Hant" on newer frameworks.
                        switch (Thread.CurrentThread.CurrentUICulture.Parent.Name.ToLower())
                        {
                            case "zh-cht":
                            case "zh-chs":
                            case "zh-hant":
                            case "zh-hans":
                            case "ja":
                                DevExpress.Utils.Paint.XPaint.ForceGDIPlusPaint();
                                break;
                            default:
                                break;
                        }

                        DpiHelper.EnableDPI = StartupArgs.EnableDPI;

                        Application.Run(new MainForm());
                    }
                    else
                    {
                        // Another copy holds the mutex, so this one raises the main window of
                        // every process with the entry assembly's name, then leaves the using
                        // block and exits.
                        instApp.RaiseProcess();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
                Application.Exit();
            }
        }
    }
}
