using System;
using System.IO;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using MeldaTra.Model.Contact;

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
            DataManager.InitDal(DataManager.DalType.Contact, DbPath(DataManager.MeldaTraDataFile.ContactDB),
                new[] { typeof(XPOContact), typeof(XPOAddress), typeof(XPOEmail), typeof(XPOPhone) });
            DataManager.InitDal(DataManager.DalType.Calendar, DbPath(DataManager.MeldaTraDataFile.CalendarDB),
                new[] { typeof(XPOAppointment), typeof(XPOResource), typeof(XPOAppointmentLabel) });
        }

        static string DbPath(DataManager.MeldaTraDataFile file) =>
            string.Format(DataManager.MeldaTraPath.PathFmt.GetEnumDescription(), DataManager.BasePath, file.GetEnumDescription());

        /// <summary>Call first in every test that touches DataManager.</summary>
        public static void Init() { }
    }
}
