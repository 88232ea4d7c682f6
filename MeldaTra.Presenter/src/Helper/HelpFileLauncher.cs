/*
 * Opens a localized compiled HTML help file in its own viewer process and brings that viewer's
 * window to the front. LaunchHelp works out the culture-specific file name, starts the viewer only
 * when no viewer process is being tracked, and then looks for the window by caption. The tracked
 * process is shared with Close and with the Exited handler under one lock, and the handler clears
 * it so a later launch starts a new viewer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MeldaTra.Presenter.Helper
{
    public class HelpFileLauncher
    {
        #region Import User32 DLL
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(String lpClassName, String lpWindowName);
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Win32 ShowWindow command values; of these, the shown code uses only SW_RESTORE.
        /// </summary>
        public const int SW_HIDE = 0;
        public const int SW_SHOWNORMAL = 1;
        public const int SW_NORMAL = 1;
        public const int SW_SHOWMINIMIZED = 2;
        public const int SW_SHOWMAXIMIZED = 3;
        public const int SW_MAXIMIZE = 3;
        public const int SW_SHOWNOACTIVATE = 4;
        public const int SW_SHOW = 5;
        public const int SW_MINIMIZE = 6;
        public const int SW_SHOWMINNOACTIVE = 7;
        public const int SW_RESTORE = 9;
        public const int SW_SHOWDEFAULT = 10;
        public const int SW_FORCEMINIMIZE = 11;
        public const int SW_MAX = 11;

        #endregion

        /// <summary>
        /// Unnamed, so it only serializes callers within this process; a caller that can't get it
        /// within one second returns without launching.
        /// </summary>
        private static readonly Mutex HelpFileMutex=new Mutex(false);
        private static readonly object HelpFileProcessLock=new object();
        /// <summary>
        /// Created on first launch and reused; file names are relative to the application startup
        /// folder set as its working directory.
        /// </summary>
        static ProcessStartInfo _startInfo;
        static Process _helpFileProcess;

        public static bool BringUpWindowByCaption(string caption)
        {
            bool result = false;
            if (caption!=null)
            {
                int resultWindow;
                int times = 0;
                // Polls for a help viewer window of class "HH Parent" with the given caption, at
                // 500 ms intervals; after six failed lookups (about three seconds) it gives up.
                while ((resultWindow = FindWindow("HH Parent", caption)) == 0)
                {
                    Thread.Sleep(500);
                    times++;
                    if (times > 5)
                        break;
                }
                if (resultWindow != 0)
                {
                    // Restores the window first, so a minimized viewer is visible before it is
                    // made the foreground window.
                    ShowWindow((IntPtr)resultWindow, SW_RESTORE);
                    SetForegroundWindow((IntPtr) resultWindow);
                    result = true;
                }
            }
            return result;
        }

        public static void LaunchHelp(string folderName, string helpFileBaseName, string caption)
        {
            if (!HelpFileMutex.WaitOne(1000,false))
                return;
            if (!string.IsNullOrEmpty(helpFileBaseName))
            {
                if (_startInfo==null)
                {
                    _startInfo = new ProcessStartInfo();
                    _startInfo.WorkingDirectory = Application.StartupPath;
                }
                string fileName = string.IsNullOrEmpty(folderName)?
                    helpFileBaseName:string.Format(@"{0}\{1}", folderName, helpFileBaseName);
                // Uses the parent of the UI culture, e.g. zh-Hant-TW gives zh-Hant and then
                // zh-CHT; a neutral culture's parent has an empty name, so the current culture's
                // name is used instead.
                string currentCulture=System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.Name;
                if (string.IsNullOrEmpty(currentCulture))
                    currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                switch (currentCulture.ToLower())
                {
                    case "zh-hant":
                        currentCulture = "zh-CHT";
                        break;
                    case "zh-hans":
                        currentCulture = "zh-CHS";
                        break;
                }
                // With folder Help, base Manual and culture zh-CHT this gives
                // Help\Manual_zh-CHT.CHM; if that file is absent, Help\Manual_en.CHM is used.
                string cultureCHMFileName = string.Format("{0}{1}.CHM",fileName,
                    string.IsNullOrEmpty(currentCulture)?string.Empty:"_"+currentCulture);
                try
                {
                    if (File.Exists(_startInfo.WorkingDirectory + "\\" + cultureCHMFileName))
                        fileName = cultureCHMFileName;
                    else
                        fileName += "_en.CHM";

                    _startInfo.FileName = fileName;
                    lock (HelpFileProcessLock)
                    {
                        // While a viewer is tracked, no new one starts even for another file name;
                        // only its window is brought up.
                        if (_helpFileProcess == null)
                        {
                            _helpFileProcess = Process.Start(_startInfo);
                            if (_helpFileProcess != null)
                            {
                                _helpFileProcess.Exited += HelpFileProcessExited;
                                // Exited is raised only once EnableRaisingEvents is set.
                                _helpFileProcess.EnableRaisingEvents = true;    
                            }
                        }
                    }
                    BringUpWindowByCaption(caption);
                }
                catch (Exception)
                {
                }
            }
            HelpFileMutex.ReleaseMutex();
        }
        

        public static void Close()
        {
            lock (HelpFileProcessLock)
            {
                // Only asks the viewer to close; the field is cleared by the Exited handler.
                if (_helpFileProcess!=null)
                    _helpFileProcess.CloseMainWindow();
            }
        }

        /// <summary>
        /// Clears the tracked process when the viewer exits, so the next LaunchHelp starts a fresh
        /// one.
        /// </summary>
        static void HelpFileProcessExited(object sender, EventArgs e)
        {
            lock (HelpFileProcessLock)
            {
                _helpFileProcess = null;
            }
        }
    }
}
