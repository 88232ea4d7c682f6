using DevExpress.XtraEditors;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
//Mutex is part of threading
using System.Threading;

namespace MeldaTra.Launcher.Helper {
    /// <summary>
    /// This class checks to make sure that only one instance of 
    /// this application is running at a time.
    /// </summary>
    /// <remarks>
    /// Note: this class should be used with some caution, since it does no
    /// security checking. For example, if one instance of an app that uses this class
    /// is running as Administrator, any other instance, even if it is not
    /// running as Administrator, can obtain a handle to the mutex and thus
    /// access the application. Therefore, if it is important to prevent this type of abuse,
    /// you should use a more robust Mutex.
    /// </remarks>
    public class SingleInstance : IDisposable {
        /// <summary>
        /// 顯示視窗
        /// </summary>
        private const int SW_RESTORE = 9;

        /// <summary>
        /// 是否已開啟
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);
        /// <summary>
        /// 顯示視窗
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// 焦點到視窗上
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Private reference to the single instance mutex.
        /// </summary>
        private readonly Mutex _singleInstMutex;
        /// <summary>
        /// Whether the mutex was created with initial ownership.
        /// Useful to determine if this is the first instance of an application.
        /// </summary>
        private bool _created;
        /// <summary>
        /// The thread that made the mutex, the only one that owns it and may release it.
        /// </summary>
        private readonly Thread _owner = Thread.CurrentThread;

        #region IDisposable 成員

        public void Dispose() {
            // ReleaseMutex clears _created, so a later call from the finalizer is a no-op.
            // SuppressFinalize skips that call anyway.
            ReleaseMutex();

            GC.SuppressFinalize(this);
        }

        #endregion

        public bool IsSingleInstance {
            get {
                return _created;
            }
        }

        /// <summary>
        /// Constructor, which accepts a unique string used to represent a single-instance app. 
        /// Good practice to use a GUID to ensure a unique string.
        /// </summary>
        /// <param name="id"></param>
        public SingleInstance(string id) {
            try {
                // The mutex is named from the executing assembly name plus id, and initiallyOwned
                // is true. So _created is true only for the first process, and the constructing
                // thread owns it.
                _singleInstMutex = new Mutex(true, string.Format("{0}{1}", Assembly.GetExecutingAssembly().GetName().Name, id), out _created);
            }
            catch (Exception ex) {
                // On failure _created stays false and the mutex stays null. IsSingleInstance then
                // reports false, and ReleaseMutex returns before touching the null field.
                XtraMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Destructor of sorts. This gets called when the application exits.
        /// </summary>
        ~SingleInstance() {
            // The finalizer thread never owns the Mutex, so ReleaseMutex leaves it to be
            // abandoned when its owner ends; only Dispose on the owner's thread releases it.
            ReleaseMutex();
        }

        public void RaiseProcess() {
            // Matches processes by the entry assembly name, which includes the current process as
            // well.
            string name = Assembly.GetEntryAssembly().GetName().Name;
            foreach (Process process in Process.GetProcessesByName(name))
            {
                IntPtr hWnd = process.MainWindowHandle;
                if (IsIconic(hWnd))
                {
                    // SW_RESTORE brings a minimized window back to its previous size. The async
                    // call does not wait on the other process.
                    ShowWindowAsync(hWnd, SW_RESTORE);
                }

                SetForegroundWindow(hWnd);
            }
        }

        private void ReleaseMutex()
        {
            // Only release the Mutex if this object actually created it, on the owner's thread
            if (!_created || Thread.CurrentThread != _owner)
            {
                return;
            }

            // Only the thread that owns a mutex may release it.
            _singleInstMutex.ReleaseMutex();
            _created = false;
        }

    }

}
