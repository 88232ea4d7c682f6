using System;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace MeldaTra.Helper
{
    /// <summary>
    /// Holds a named mutex so only one copy runs. Keep the instance alive for the whole run, and
    /// dispose it on the thread that made it: only that thread owns the mutex and may release it.
    /// </summary>
    public class SingleInstance : IDisposable
    {
        // Class Constructor
        public SingleInstance(string id)
        {
            // The mutex name is the executing assembly name plus id. The constructor requests
            // initial ownership, and created reports whether this call made the mutex, which is
            // what marks the first copy.
            singleInstMutex = new Mutex(true, string.Format("{0}{1}",
                Assembly.GetExecutingAssembly().GetName().Name, id), out created);
        }

        // Class destructor.
        ~SingleInstance()
        {
            ReleaseMutex();
        }

        private Mutex singleInstMutex = null;
        private bool created = false;
        private readonly Thread owner = Thread.CurrentThread;

        public void RaiseProcess()
        {
            Process current = Process.GetCurrentProcess();
            string assName =
              Assembly.GetEntryAssembly().GetName().Name;
            // This matches by entry assembly name, so the current process is in the list too and
            // is brought forward along with the others.
            Process[] processes = Process.GetProcessesByName(assName);
            foreach (Process process in processes)
            {
                IntPtr hWnd = process.MainWindowHandle;
                // A minimized window only comes forward after it is restored, so it is restored
                // before focus is set.
                if (IsIconic(hWnd))
                    ShowWindowAsync(hWnd, SW_RESTORE);
                SetForegroundWindow(hWnd);
            }
        }

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        private const int SW_NORMAL = 1;
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        private void ReleaseMutex()
        {
            // Only the creating owner may release it. Releasing a mutex this thread does not own
            // throws, so the finalizer thread leaves it to be abandoned when the owner ends.
            if (created && Thread.CurrentThread == owner)
            {
                singleInstMutex.ReleaseMutex();
                // This is cleared so a later Dispose or the finalizer does not release the mutex a
                // second time.
                created = false;
            }
        }

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            ReleaseMutex();

            // This object will be cleaned up by the Dispose method. 
            // Therefore, you should call GC.SupressFinalize to 
            // take this object off the finalization queue 
            // and prevent finalization code for this object 
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // True if a new mutex was created for object constructor. 
        public bool IsSingleInstance
        {
            get { return created; }
        }
    }
}
