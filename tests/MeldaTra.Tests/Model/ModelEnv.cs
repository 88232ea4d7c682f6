using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using MeldaTra.Model.Contact;
using Xunit;

namespace MeldaTra.Tests.Model
{
    /// <summary>
    /// DataManager caches its paths in statics, so LOCALAPPDATA and USERPROFILE point at one temp
    /// folder before its first use; both databases are opened as ContactData and CalendarData do.
    /// </summary>
    public static class ModelEnv
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "MeldaTraTests-" + Guid.NewGuid().ToString("N"));

        static ModelEnv()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("LOCALAPPDATA", Root);
            Environment.SetEnvironmentVariable("USERPROFILE", Root);
            // LogWrapper logs only when the program's .config file is there; the test host has none.
            string config = string.Format("{0}{1}.config", AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName);
            if (!File.Exists(config))
                File.WriteAllText(config, "<configuration />");
            // Mono's file watcher takes DataManager's backslash data folder literally, while
            // MONO_IOMAP maps file calls to the nested folders: the literal folder is made the real
            // one and the nested path a link to it, so watchers on the data folder see its files.
            string literal = Root + @"\Alririo\MeldaTra";
            Directory.CreateDirectory(Path.Combine(Root, "Alririo"));
            Run("mkdir", "\"" + literal + "\"");
            Run("ln", "-s \"" + literal + "\" \"" + Path.Combine(Root, "Alririo", "MeldaTra") + "\"");
            DataManager.InitDal(DataManager.DalType.Contact, DbPath(DataManager.MeldaTraDataFile.ContactDB),
                new[] { typeof(XPOContact), typeof(XPOAddress), typeof(XPOEmail), typeof(XPOPhone) });
            DataManager.InitDal(DataManager.DalType.Calendar, DbPath(DataManager.MeldaTraDataFile.CalendarDB),
                new[] { typeof(XPOAppointment), typeof(XPOResource), typeof(XPOAppointmentLabel) });
        }

        static void Run(string command, string arguments) =>
            Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false }).WaitForExit();

        static string DbPath(DataManager.MeldaTraDataFile file) =>
            string.Format(DataManager.MeldaTraPath.PathFmt.GetEnumDescription(), DataManager.BasePath, file.GetEnumDescription());

        /// <summary>Call first in every test that touches DataManager.</summary>
        public static void Init() { }

        /// <summary>
        /// Pumps the form's messages (the synchronizer reports through the tree list's Invoke) until done.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The contact records as a fresh session reads them.</summary>
        public static List<XPOContact> Records()
        {
            return new XPCollection<XPOContact>(DataManager.GetSession(DataManager.DalType.Contact)).ToList();
        }
    }
}
