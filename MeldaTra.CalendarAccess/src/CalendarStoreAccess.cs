/*
 * Keeps a DevExpress SchedulerStorage bound to calendar data and in step with the calendar
 * database file on disk. A FileSystemWatcher only sets a changed flag and raises ChangeReport. The
 * actual reload is deferred until a reader such as DataBaseChanged, GetAppointments,
 * GetAppointmentsWithLabelId or AppointmentGet finds the flag set. Appointments are saved and
 * deleted through their XPO source objects and identified by their "Guid" member. A static cursor
 * over label-0 appointments, sorted by Guid, serves FindFirstItem, FindNextItem and FindItemClose
 * for all callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraScheduler;
using System.IO;
using MeldaTra.Model;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Model.Calendar;
using DevExpress.Xpo;
namespace MeldaTra.CalendarAccess
{
    public class CalendarStoreAccess
    {
        static CalendarStoreAccess _instance = null;
        private SchedulerStorage _calendarStorage = null;
        /// <summary>
        /// Attached to the store in the constructor; its XPOAppointments collection is what
        /// UpdateCalendarStore reloads after a file change.
        /// </summary>
        private readonly CalendarData _calendarData = new CalendarData(null);
        /// <summary>
        /// Set by the watcher callbacks and cleared by UpdateCalendarStore; every reading method
        /// checks it before touching the store.
        /// </summary>
        private bool _dataBaseChanged = false;
        private FileSystemWatcher _databaseWatcher;
        /// <summary>
        /// Static cursor list for FindFirstItem/FindNextItem, so one iteration is shared by all
        /// instances.
        /// </summary>
        static private List<Appointment> _aptList = new List<Appointment>();

        public delegate void HasChange(object sender);
        public event HasChange ChangeReport;
        
        #region constructor
        public CalendarStoreAccess()
        {           
            // Reading CalendarStore here creates the storage before the calendar data is attached
            // to it.
            _calendarData.Attach(CalendarStore);
            StartDatabaseWatcher();
        }
        private void UpdateCalendarStore()
        {
            // The flag is cleared before the reload, so a change the watcher reports meanwhile
            // sets it again. Drops cached objects first so that Reload reads the changed rows from
            // the file and does not return stale instances.
            _dataBaseChanged = false;
            _calendarData.XPOAppointments.Session.DropIdentityMap();
            _calendarData.XPOAppointments.Reload();
            CalendarStore.RefreshData();
        }
        /// <summary>
        /// One handler serves all four watcher events, because RenamedEventArgs derives from
        /// FileSystemEventArgs. It runs on a watcher thread and only marks the change; the reload
        /// happens on the next read.
        /// </summary>
        private void DatabaseDeletedCreatedRenamedChanged(object sender, FileSystemEventArgs e)
        {
            _dataBaseChanged = true;
            if (null != ChangeReport) ChangeReport(this);
        }
        private void StartDatabaseWatcher()
        {
            // The trailing "*" matches any file in BasePath whose name begins with the database
            // file's description, so companion files sharing that prefix also trigger the handler.
            string watchfile = string.Format("{0}*", EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.CalendarDB));
            _databaseWatcher = new FileSystemWatcher(DataManager.BasePath, watchfile);
            _databaseWatcher.Changed += new FileSystemEventHandler(DatabaseDeletedCreatedRenamedChanged);
            _databaseWatcher.Renamed += new RenamedEventHandler(DatabaseDeletedCreatedRenamedChanged);
            _databaseWatcher.Created += new FileSystemEventHandler(DatabaseDeletedCreatedRenamedChanged);
            _databaseWatcher.Deleted += new FileSystemEventHandler(DatabaseDeletedCreatedRenamedChanged);
            _databaseWatcher.EnableRaisingEvents = true;
        }
        #endregion
        #region properties
        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public SchedulerStorage CalendarStore
        {
            get
            {
                if (null == _calendarStorage)
                {
                    _calendarStorage = new SchedulerStorage();                    
                }
                return _calendarStorage;
            }            
        }
        /// <summary>
        /// Reading has a side effect: it returns the flag as it was and reloads the store when the
        /// flag was set. A second read therefore returns false unless another change arrived in
        /// between.
        /// </summary>
        public bool DataBaseChanged
        {
            get
            {
                bool ret = _dataBaseChanged;
                if (_dataBaseChanged)
                {
                    UpdateCalendarStore();
                }
                return ret;
            }
        }
        #endregion        
        /// <summary>
        /// Created on first access; the constructor is also public, so other instances can exist
        /// beside this one.
        /// </summary>
        public static CalendarStoreAccess Instance
        {
            get {
                if (null == _instance)
                { 
                    _instance = new CalendarStoreAccess();  
                }
                return _instance;
            }
        }
        /// <summary>
        /// After this the store is still usable, but external changes to the file are no longer
        /// noticed.
        /// </summary>
        public void Release()
        {
            _databaseWatcher.Dispose();
        }
        public void SyncStart()
        {
            _calendarData.SyncStart();
        }
        public void SyncEnd()
        {
            _calendarData.SyncEnd();
        }

        public AppointmentCollection GetAppointments()
        {
            if (_dataBaseChanged)
            {
                UpdateCalendarStore();
            }
            return CalendarStore.Appointments.Items;
        }

        /// <summary>
        /// Linear scan after any pending refresh; returns a new list, which is empty when no
        /// appointment has the label.
        /// </summary>
        public List<Appointment> GetAppointmentsWithLabelId(int label)
        {
            List<Appointment> apts = new List<Appointment>();
            if (_dataBaseChanged)
            {
                UpdateCalendarStore();
            }
            foreach (Appointment apt in CalendarStore.Appointments.Items)
                if (apt.LabelId == label)
                    apts.Add(apt);
            return apts;            
        }

        #region Calendar
        /// <summary>
        /// Creates a Pattern for recurring appointments, otherwise a Normal one; it is not stored
        /// until AppointmentSave.
        /// </summary>
        public Appointment AppointmentNew(bool recurring)
        {
            Appointment apt;

            if (recurring)
                apt = CalendarStore.CreateAppointment(AppointmentType.Pattern);
            else
                apt = CalendarStore.CreateAppointment(AppointmentType.Normal);
            return apt;            
        }
        /// <summary>
        /// Stamps a UTC modification time, adds the appointment to the store, then persists its
        /// source object. Returns false when no XPBaseObject backs it.
        /// </summary>
        public bool AppointmentSave(Appointment apt)
        {
            apt.CustomFields["LastModifiedTime"] = DateTime.Now.ToUniversalTime();
            CalendarStore.Appointments.Add(apt);
            XPBaseObject sourceObject = apt.GetSourceObject(CalendarStore) as XPBaseObject; 
            if (null != sourceObject)
            {
                sourceObject.Save();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes only the persistent object; returns false when no XPBaseObject backs the
        /// appointment.
        /// </summary>
        public bool AppointmentDelete(Appointment apt)
        {
            XPBaseObject sourceObject = apt.GetSourceObject(CalendarStore) as XPBaseObject;  
            if (null != sourceObject)
            {
                sourceObject.Delete();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search comparing each appointment's Guid string with uid using ordinal equality;
        /// returns null when nothing matches.
        /// </summary>
        public Appointment AppointmentGet(String uid)
        {
            Appointment apt = null;
            if (_dataBaseChanged)
            {
                UpdateCalendarStore();
            }
            foreach (Appointment eachApt in CalendarStore.Appointments.Items)
            {
                XPBaseObject sourceObject = eachApt.GetSourceObject(CalendarStore) as XPBaseObject;
                if (sourceObject.GetMemberValue("Guid").ToString() == uid)
                {
                    apt = eachApt;
                    break;
                }
            }
            return apt;
        }

        /// <summary>
        /// Rebuilds the cursor from label-0 appointments sorted by Guid and resets index to 0;
        /// returns null when the list is empty.
        /// </summary>
        public static Appointment FindFirstItem()
        {
            _aptList = _instance.GetAppointmentsWithLabelId(0);
            index = 0;
            _aptList.Sort(new AppointmentComparer(_instance));
            if (_aptList.Count <= index) return null;
            return _aptList[index];
        }

        /// <summary>
        /// With two items, FindFirstItem returns item 0, this returns item 1, and a further call
        /// makes index 2 and returns null.
        /// </summary>
        public static Appointment FindNextItem()
        {
            index++;
            if (_aptList.Count <= index) return null;
            return _aptList[index];
        }

        /// <summary>
        /// Only resets the position; the cached list stays until FindFirstItem rebuilds it.
        /// </summary>
        public static void FindItemClose()
        {
            index = 0;
        }
        #endregion

        /// <summary>
        /// Current position in _aptList, shared statically like the list.
        /// </summary>
        static int index = 0;

        /// <summary>
        /// Returns the Guid member as text, or an empty string when it is null.
        /// </summary>
        public string AppointmentUID(Appointment apt)
        {
            XPBaseObject sourceObject = apt.GetSourceObject(CalendarStore) as XPBaseObject;
            object tmp = sourceObject.GetMemberValue("Guid");
            if (tmp != null)
                return tmp.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns DateTime.MinValue when no modification time is stored.
        /// </summary>
        public DateTime AppointmentLastModifiedTimeUTC(Appointment apt)
        {
            XPBaseObject sourceObject = apt.GetSourceObject(CalendarStore) as XPBaseObject;
            object tmp = sourceObject.GetMemberValue("LastModifiedTime");
            if (null != tmp)
                return (DateTime)tmp;
            else
                return DateTime.MinValue;
        }
    }
    /// <summary>
    /// Orders appointments by the string form of their source object's Guid member.
    /// </summary>
    public class AppointmentComparer : IComparer<Appointment>
    {
        private CalendarStoreAccess m_instance;

        public AppointmentComparer(CalendarStoreAccess instance)
        {
            m_instance = instance;
        }
        
        #region IComparer<Appointment> 成員

        public int Compare(Appointment x, Appointment y)
        {            
            XPBaseObject sourceObject = x.GetSourceObject(m_instance.CalendarStore) as XPBaseObject;
            string str1 = sourceObject.GetMemberValue("Guid").ToString();
            sourceObject = y.GetSourceObject(m_instance.CalendarStore) as XPBaseObject;
            string str2 = sourceObject.GetMemberValue("Guid").ToString(); 
            // Uses string.Compare with the current culture; the result is negative, zero or
            // positive as str1 sorts before, equal to or after str2.
            return string.Compare(str1, str2);
        }

        #endregion
    }
}
