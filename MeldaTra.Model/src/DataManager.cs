/*
 * Locates the application's data folder, builds one XPO data layer per SQLite database (calendar
 * and contact), and hands out sessions and units of work on them. InitDal must run for a DalType
 * before GetSession or GetUnitOfWork, or DalNotInitializedException is thrown. The folder paths
 * are computed lazily, cached in static fields, and created on disk when missing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB;
using MeldaTra.Interfaces.Helper;
using System.ComponentModel;

namespace MeldaTra.Model
{
    public class DataManager
    {
        #region Consts

        /// <summary>
        /// The Description attributes hold file names.
        /// </summary>
        public enum MeldaTraDataFile
        {
            [Description("MeldaTraCalendarDB.s3db")]
            CalendarDB = 0,
            [Description("MeldaTraContactDB.s3db")]
            ContactDB,
            [Description("MeldaTraCalendarDBSyncing")]
            CalendarSyncFile,
        }

        #endregion
        #region Paths

        public enum MeldaTraPath
        {
            [Description(@"Alririo\MeldaTra")]
            Base = 0,
            /// <summary>
            /// A composite format that joins a parent path and a folder with a backslash.
            /// </summary>
            [Description(@"{0}\{1}")]
            PathFmt,
        }

        public static string Vistadatapath = "%LOCALAPPDATA%";
        public static string Xpdatapath = "%APPDATA%";

        private static string _dataPath = "";

        /// <summary>
        /// Expands %LOCALAPPDATA%. ExpandEnvironmentVariables returns undefined variables
        /// unchanged, so an unchanged result means the variable is absent, and %APPDATA% is used
        /// instead. The value is cached after the first call.
        /// </summary>
        public static string DataPath
        {
            get
            {
                if (String.IsNullOrEmpty(_dataPath))
                {
                    _dataPath = Environment.ExpandEnvironmentVariables(Vistadatapath);
                    if (String.Equals(_dataPath, Vistadatapath))
                        _dataPath = Environment.ExpandEnvironmentVariables(Xpdatapath);
                }
                return _dataPath;
            }
        }

        private static string _basePath = "";

        public static string BasePath
        {
            get
            {
                // DataPath joined with the Base description through PathFmt, and created on first
                // access.
                if (String.IsNullOrEmpty(_basePath))
                    _basePath = CheckPath(DataPath, MeldaTraPath.Base.GetEnumDescription());
                return _basePath;
            }
        }

        /// <summary>
        /// Returns basePath\folder whether it already existed or not. Directory.CreateDirectory
        /// also creates any missing parent folders.
        /// </summary>
        public static string CheckPath(string basePath, string folder)
        {
            string fmt = MeldaTraPath.PathFmt.GetEnumDescription();
            string path = String.Format(fmt, basePath, folder);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        #endregion
        #region DAL

        public enum DalType
        {
            Contact,
            Calendar,
        }

        /// <summary>
        /// Calling this again replaces that DAL's data layer. A value outside the enum is ignored.
        /// </summary>
        public static void InitDal(DalType selectedDal, string dbPath, Type[] types)
        {
            switch (selectedDal)
            {
                case DalType.Calendar:
                    _calendarDal = GetDal(dbPath, types);
                    break;
                case DalType.Contact:
                    _contactDal = GetDal(dbPath, types);
                    break;
            }
        }

        private static IDataLayer _contactDal;
        public static IDataLayer ContactDal
        {
            get
            {
                if (_contactDal != null)
                    return _contactDal;

                throw new DalNotInitializedException("The Contact DAL is not initialized, you should call InitDal");
            }
        }

        private static IDataLayer _calendarDal;
        public static IDataLayer CalendarDal
        {
            get
            {
                if (_calendarDal != null)
                    return _calendarDal;

                throw new DalNotInitializedException("The Calendar DAL is not initialized, you should call InitDal");
            }
        }

        /// <summary>
        /// Builds a SQLite connection string (version 3, UTF-16) for dbPath. It registers the
        /// persistent classes of every assembly containing one of the given types, and lets XPO
        /// create the database file and tables if they are absent.
        /// </summary>
        private static IDataLayer GetDal(string dbPath, IEnumerable<Type> types)
        {
            string connectionString = SQLiteConnectionProvider.GetConnectionString(
                String.Format("{0};Version=3;UseUTF16Encoding=True;", dbPath));

            XPDictionary dict = new ReflectionDictionary();
            List<Assembly> list = new List<Assembly>();
            foreach (Type t in types)
                list.Add(t.Assembly);
            // Called for its side effect of loading all class metadata into dict up front, which
            // ThreadSafeDataLayer expects.
            dict.GetDataStoreSchema(list.ToArray());

            IDataStore store = XpoDefault.GetConnectionProvider(
                connectionString, AutoCreateOption.DatabaseAndSchema);
            // A thread-safe layer lets sessions on several threads share one connection provider.
            return new ThreadSafeDataLayer(dict, store);
        }

        public class DalNotInitializedException : Exception
        {
            public DalNotInitializedException(string message)
                : base(message)
            { }
        }

        #endregion

        public static Session GetSession(DalType selectedType)
        {
            switch (selectedType)
            {
                case DalType.Calendar:
                    // Each call returns a new session, which the caller owns. LockingOption.None
                    // turns off XPO's optimistic lock check, so concurrent saves do not raise a
                    // locking exception.
                    return new Session(CalendarDal){ LockingOption = LockingOption.None };
                case DalType.Contact:
                    return new Session(ContactDal) { LockingOption = LockingOption.None };
            }

            // Reached only for a value outside the enum.
            throw new UnknownDalTypeException("The selected type is unknown...");
        }

        public static UnitOfWork GetUnitOfWork(DalType selectedType)
        {
            switch (selectedType)
            {
                case DalType.Calendar:
                    // A new unit of work per call; the caller commits and disposes it, as
                    // DynamicLabel does with using.
                    return new UnitOfWork(CalendarDal);
                case DalType.Contact:
                    return new UnitOfWork(ContactDal);
            }

            throw new UnknownDalTypeException("The selected type is unknown...");
        }
    }

    /// <summary>
    /// Thrown by GetSession and GetUnitOfWork for an unknown DalType; internal to this assembly.
    /// </summary>
    class UnknownDalTypeException : Exception
    {
        public UnknownDalTypeException(string message)
            : base(message)
        { }
    }
}
