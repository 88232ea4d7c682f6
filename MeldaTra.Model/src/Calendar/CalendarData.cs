/*
 * Keeps calendar appointments, resources and labels in an XPO database and binds them to a
 * DevExpress SchedulerStorage, and signals data changes to others watching the same folder through
 * marker files. The constructor sets up the calendar data layer and adds a default label if none
 * exists; Attach then wires the lazily built collections, field mappings, labels and label filter
 * into the host storage. SyncStart creates a uniquely named sync file and SyncEnd deletes it.
 * StartSyncThread watches the base folder for deleted sync files, and each deletion wakes a worker
 * thread that waits for the burst of events to settle and then raises UpdateDataBase.
 * StopSyncThread, which Dispose also calls, ends that worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Interfaces.Calendar;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraScheduler;

namespace MeldaTra.Model.Calendar {
    /// <summary>
    /// The source of Calendar data
    /// It is reponsible for storing and retrieving calendar data from DevExpress storage
    /// </summary>
    public class CalendarData : IDisposable {
        /// <summary>
        /// Long-lived session created on first use of UIDataSession; the appointment and resource
        /// collections are bound to it, and Dispose releases it.
        /// </summary>
        private Session _uiDataSession = null;
        XPCollection<XPOAppointment> _xpoAppointments = null;
        XPCollection<XPOResource> _xpoResources = null;

        /// <summary>
        /// Empty means the path has not been built yet; CalendarDB fills it on first read.
        /// </summary>
        string _calendarDB = "";
        /// <summary>
        /// Built once with ten 16x16 icons; CreateLabel picks one by LabelId modulo the count, so
        /// id 12 gets 12 % 10 = 2, the third icon.
        /// </summary>
        public ImageCollection LabelIcons {
            get {
                if (_labelIcons == null) {
                    _labelIcons = new ImageCollection() { ImageSize = new System.Drawing.Size(16, 16) };
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R01);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R02);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R03);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R04);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R05);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R06);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R07);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R08);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R09);
                    _labelIcons.AddImage(XPOAppointmentLabelResources.Calendar_colorIcon_R10);
                }
                return _labelIcons;
            }
        }

        ImageCollection _labelIcons;
        ISynchronizeInvoke _synchObject;

        #region File Sync variables
        string _syncFile = string.Empty;
        FileSystemWatcher _guardian;
        /// <summary>
        /// Manual reset, so it stays signaled until the worker resets it, and many Set calls before
        /// then cause just one update round.
        /// </summary>
        ManualResetEvent FileSystemWatcherTrigger = new ManualResetEvent(false);
        Thread FileSystemWatcherWorker;
        /// <summary>
        /// Number of watcher events not yet waited out, capped at _changeCounterMax. The worker
        /// waits _waitStep per event, so at most 500 + 200 * 25 = 5500 ms pass before it raises the
        /// update.
        /// </summary>
        int _changeCounter = 0;
        int _changeCounterMax = 200;
        int _waitStart = 500;
        int _waitStep = 25;
        /// <summary>
        /// Set by StopSyncThread and read by the worker on each wake-up.
        /// </summary>
        bool StopFileSystemWatcherThread = false;
        #endregion

        DynamicLabel _dynamicLabel;

        /// <summary>
        ///  a delegate for change broadcasting
        /// </summary>
        public delegate void UpdateDataBaseEventHandler();

        /// <summary>
        /// Backing delegate of UpdateDataBase; the add and remove accessors lock the instance while
        /// changing it.
        /// </summary>
        UpdateDataBaseEventHandler h;

        /// <summary>
        /// this event is fired when the disk storage is updated
        /// </summary>
        public event UpdateDataBaseEventHandler UpdateDataBase {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { h += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { h -= value; }
        }

        public CalendarData(ISynchronizeInvoke synchroObject) {
            _synchObject = synchroObject;

            // Registers the calendar database file and its three persistent types; this must come
            // before any GetUnitOfWork or GetSession call for the Calendar data layer.
            DataManager.InitDal(DataManager.DalType.Calendar, CalendarDB, new Type[] { typeof(XPOAppointment), typeof(XPOResource), typeof(XPOAppointmentLabel) });
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPCollection<XPOAppointmentLabel> xpLabels = new XPCollection<XPOAppointmentLabel>(session);
                // Seeds only an empty store: label 0 is the default label, with colour 0 and the
                // first icon, so later labels can follow from id 1.
                if (xpLabels.Count == 0) {
                    XPOAppointmentLabel label0 = new XPOAppointmentLabel(session);
                    label0.LabelId = 0;
                    label0.DisplayName = Interfaces.Strings.CalendarDefaultLabelName;
                    label0.MenuCaption = Interfaces.Strings.CalendarDefaultLabelName;
                    label0.Color = Helpers.CalColors.GetColor(0);
                    label0.Icon = LabelIcons.Images[0];
                    label0.Checked = true;
                    label0.Default = true;
                    session.CommitChanges();
                }
            }
        }

        #region Filesystem Syncronization
        /// <summary>
        /// this thread is triggered by a FileSystemWatcher event and raises a change event to let any subscriber to update its data.
        /// </summary>
        private void FileSystemWatcherWorkerThread() {
            // the order here is important : we release the waiting thread first and then raise the change event
            // this will allow the changes to look through multiple files if there are many of them
            while (FileSystemWatcherTrigger.WaitOne() && !StopFileSystemWatcherThread) {
                // Initial wait so that a burst of file events can arrive before the counter is
                // drained.
                Thread.Sleep(_waitStart);
                // Each pending event adds 25 ms, and events arriving during the drain add more;
                // with 3 events the wait is 500 + 3 * 25 = 575 ms.
                while (_changeCounter > 0) {
                    Interlocked.Decrement(ref _changeCounter);
                    Thread.Sleep(_waitStep);
                }
                // Checked again because StopSyncThread may run during the sleeps; when it did, the
                // event stays set and the loop condition ends the thread.
                if (!StopFileSystemWatcherThread) {
                    // Resetting before the handlers run means a Set during the update starts one
                    // more round instead of being lost.
                    FileSystemWatcherTrigger.Reset();
                    // Handlers run on this worker thread, not through the synchronizing object.
                    InvokeUpdateDataBase();
                }
            }
        }

        /// <summary>
        /// Delivered on the thread of the SynchronizingObject set in StartSyncThread.
        /// </summary>
        private void GuardianDeletedCreatedRenamedChanged(object sender, FileSystemEventArgs e) {
            if (_changeCounter < _changeCounterMax) {
                Interlocked.Increment(ref _changeCounter);
            }
            // cause the thread waiting for it to release it.
            FileSystemWatcherTrigger.Set();
        }

        /// <summary>
        ///  starts the guard thread
        /// </summary>
        public void StartSyncThread() {
            // Matches the plain sync file name and every uniquely named variant of it that
            // SyncStart may create.
            string fileEx = string.Format("{0}*", EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.CalendarSyncFile));
            _guardian = new FileSystemWatcher(DataManager.BasePath, fileEx);
            // Routes watcher events through the object passed to the constructor.
            _guardian.SynchronizingObject = _synchObject;
            // Only deletions are subscribed, so an update follows when some sync file disappears,
            // as in SyncEnd.
            _guardian.Deleted += new FileSystemEventHandler(GuardianDeletedCreatedRenamedChanged);
            _guardian.EnableRaisingEvents = true;
            FileSystemWatcherWorker = new Thread(FileSystemWatcherWorkerThread);
            FileSystemWatcherWorker.IsBackground = true;
            FileSystemWatcherWorker.Name = "Calendar Data Filesystem Buffer thread";
            // The worker thread runs in a single-threaded apartment; IsBackground above keeps it
            // from holding the process open.
            FileSystemWatcherWorker.SetApartmentState(ApartmentState.STA);
            FileSystemWatcherWorker.Start();
        }

        /// <summary>
        /// creates the sync file
        /// </summary>
        public void SyncStart() {
            // Reads the sync files already present so this call picks a name no other one holds.
            string fileEx = string.Format("{0}*", EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.CalendarSyncFile));
            string[] checkForFiles = Directory.GetFiles(DataManager.BasePath, fileEx, SearchOption.TopDirectoryOnly);
            List<string> alreadyUsed = new List<string>();
            string syncFile = EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.CalendarSyncFile);
            if (checkForFiles.Length > 0) {
                foreach (string s in checkForFiles) {
                    alreadyUsed.Add(Path.GetFileName(s));
                }
                syncFile = SysHelper.GenerateUniqueName(alreadyUsed, syncFile);
            }
            // The full path is kept so that SyncEnd deletes exactly this file.
            _syncFile = string.Format(EnumHelper.GetEnumDescription(DataManager.MeldaTraPath.PathFmt), DataManager.BasePath, syncFile);
            // Only the file's presence matters, so it is closed at once and left empty.
            FileStream fs = File.Create(_syncFile);
            fs.Close();
        }
        /// <summary>
        /// Returns at once if SyncStart has not run; clearing the path afterwards makes a second
        /// call do nothing. The deletion is what wakes the watchers.
        /// </summary>
        public void SyncEnd() {
            if (string.IsNullOrEmpty(_syncFile))
                return;
            if (File.Exists(_syncFile))
                File.Delete(_syncFile);
            _syncFile = string.Empty;
        }

        #endregion

        /// <summary>
        /// forces an update / cache rebuilding
        /// </summary>
        public void TriggerSyncThread() {
            // Sets the event without raising the counter, so the update follows after only the 500
            // ms wait.
            FileSystemWatcherTrigger.Set();
        }

        /// <summary>
        ///  abort the guard thread
        /// </summary>
        public void StopSyncThread() {
            // The flag is set before the signal so the woken worker sees it and leaves its loop.
            StopFileSystemWatcherThread = true;
            FileSystemWatcherTrigger.Set();
        }

        private void InvokeUpdateDataBase() {
            // Copied to a local so that a handler removed after the null check does not leave a
            // null delegate to call.
            UpdateDataBaseEventHandler eh = h;
            if (null != eh) {
                eh();
            }
        }

        /// <summary>
        /// count becomes the LabelId, so callers should pass the next free id; UpdateLabels inserts
        /// each label at its LabelId.
        /// </summary>
        public void CreateLabel(string name, int count) {
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPOAppointmentLabel label = new XPOAppointmentLabel(session);
                label.LabelId = count;
                label.DisplayName = name;
                label.MenuCaption = name;
                label.Color = Helpers.CalColors.GetColor(count);
                label.Icon = LabelIcons.Images[count % LabelIcons.Images.Count];
                label.Checked = true;
                label.Default = false;
                session.CommitChanges();
            }
        }


        /// <summary>
        /// Unlike the short UnitOfWork used per operation, this session stays open and backs the
        /// bound collections.
        /// </summary>
        public Session UIDataSession {
            get {
                if (null == _uiDataSession) {
                    _uiDataSession = DataManager.GetSession(DataManager.DalType.Calendar);
                }
                return _uiDataSession;
            }
        }

        //// the path to the calendar file
        public string CalendarDB {
            get {
                // Built once from the path format, the base path and the database file name.
                if (string.IsNullOrEmpty(_calendarDB)) {
                    string pathFormat = EnumHelper.GetEnumDescription(DataManager.MeldaTraPath.PathFmt);
                    string calendarDB = EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.CalendarDB);
                    _calendarDB = string.Format(pathFormat, DataManager.BasePath, calendarDB);
                }
                return _calendarDB;
            }
        }

        public XPCollection<XPOAppointment> XPOAppointments {
            get {
                if (null == _xpoAppointments) {
                    _xpoAppointments = new XPCollection<XPOAppointment>(UIDataSession);
                    // Removing an appointment from the collection also deletes it from the
                    // database.
                    _xpoAppointments.DeleteObjectOnRemove = true;
                    // Exposes the names that Attach maps, such as "Resource!Key" for the resource
                    // id and LastModifiedTime for the custom field.
                    _xpoAppointments.DisplayableProperties = "This;This!Key;AllDay;Description;EndDate;LabelId;Location;RecurrenceInfo;ReminderInfo;StartDate;Status;Subject;AppointmentType;Resource!;Resource!Key;Resource;LastModifiedTime";
                }
                return _xpoAppointments;
            }
        }

        public XPCollection<XPOResource> XPOResources {
            get {
                if (null == _xpoResources) {
                    _xpoResources = new XPCollection<XPOResource>(UIDataSession);
                    _xpoResources.DeleteObjectOnRemove = true;
                    _xpoResources.DisplayableProperties = "This;ResourceID;ResourceName";
                }
                return _xpoResources;
            }
        }

        AppointmentLabelCollection _labels;

        /// <summary>
        /// Built on first use; later UpdateLabels calls refill this same instance.
        /// </summary>
        public AppointmentLabelCollection Labels {
            get {
                if (null == _labels)
                    UpdateLabels();
                return _labels;
            }
        }

        public void UpdateLabels() {
            // The existing collection is cleared rather than replaced, so holders of a reference
            // see the new contents.
            if (_labels != null) {
                _labels.Clear();
            } else {
                _labels = new AppointmentLabelCollection();
            }
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPCollection<XPOAppointmentLabel> xpLabels = new XPCollection<XPOAppointmentLabel>(session);
                // Taken in LabelId order, since the store may hold them in any order. Inserting at
                // LabelId relies on ids being contiguous from 0; DeleteLabel keeps them so by
                // shifting later ids down.
                foreach (XPOAppointmentLabel label in xpLabels.OrderBy(l => l.LabelId)) {
                    _labels.Insert((int)label.LabelId, new AppointmentLabel(label.Color.Value, label.DisplayName, label.MenuCaption));
                }
            }
        }

        public DynamicLabel DynamicLabel {
            get {
                if (_dynamicLabel == null) {
                    _dynamicLabel = new DynamicLabel();
                }
                return _dynamicLabel;
            }
            set {
                _dynamicLabel = value;
            }
        }


        /// <summary>
        /// Host storage set by Attach.
        /// </summary>
        SchedulerStorage _calendarStore;

        /// <summary>
        /// _labels is not rebuilt here; UpdateLabels does that.
        /// </summary>
        public void DeleteLabel(Guid guid) {
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPOAppointmentLabel label = session.GetObjectByKey<XPOAppointmentLabel>(guid);
                // An unknown guid leaves MaxValue, so no label is shifted.
                long labelId = long.MaxValue;
                if (null != label) {
                    labelId = label.LabelId;
                    label.Delete();
                }
                // The delete is committed first so the collection loaded next no longer holds it.
                // Deleting id 1 from 0..3 turns 2 and 3 into 1 and 2.
                session.CommitChanges();
                XPCollection<XPOAppointmentLabel> xpLabels = new XPCollection<XPOAppointmentLabel>(session);
                // shift down labels
                foreach (XPOAppointmentLabel remaining in xpLabels) {
                    if (remaining.LabelId > labelId) {
                        remaining.LabelId -= 1;
                    }
                }
                session.CommitChanges();
            }
        }

        /// <summary>
        /// Builds one condition per unchecked label, joined by AND, e.g. "Label != 2 AND Label !=
        /// 5"; when every label is checked it returns an empty string.
        /// </summary>
        public string GetFilterString() {
            StringBuilder sb = new StringBuilder(string.Empty);
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPCollection<XPOAppointmentLabel> xpLabels = new XPCollection<XPOAppointmentLabel>(session);
                foreach (XPOAppointmentLabel label in xpLabels) {
                    if (!label.Checked) {
                        if (sb.Length != 0) {
                            sb.Append(" AND ");
                        }
                        sb.AppendFormat("Label != {0}", label.LabelId);
                    }
                }
            }
            return sb.ToString();
        }

        public void Dispose() {
            StopSyncThread();
            if (_guardian != null) {
                _guardian.Dispose();
            }
            if (_uiDataSession != null) {
                _uiDataSession.Dispose();
            }
        }

        /// <summary>
        /// Same conditions as GetFilterString but on the LabelId property, parsed into a criteria;
        /// null when every label is checked.
        /// </summary>
        public CriteriaOperator GetXpFilter() {
            StringBuilder sb = new StringBuilder(string.Empty);
            using (UnitOfWork session = DataManager.GetUnitOfWork(DataManager.DalType.Calendar)) {
                XPCollection<XPOAppointmentLabel> xpLabels = new XPCollection<XPOAppointmentLabel>(session);
                foreach (XPOAppointmentLabel label in xpLabels) {
                    if (!label.Checked) {
                        if (sb.Length != 0) {
                            sb.Append(" AND ");
                        }
                        sb.AppendFormat("LabelId != {0}", label.LabelId);
                    }
                }
            }
            if (sb.Length != 0) {
                return CriteriaOperator.Parse(sb.ToString());
            }
            return null;
        }

        public void SetupAppointmentFilter() {
            // A null criteria from GetXpFilter leaves the appointments unfiltered.
            XPOAppointments.Filter = GetXpFilter();
        }

        /// <summary>
        /// sets up all we need for data binding between the storage and the gui components
        /// </summary>
        /// <param name="hostStorage"></param>
        public void Attach(SchedulerStorage hostStorage) {
            _calendarStore = hostStorage;
            // Appointment dates are saved as universal time.
            if (_calendarStore.Appointments.DateSaving != DateSavingType.UniversalTime)
                _calendarStore.Appointments.DateSaving = DateSavingType.UniversalTime;
            // Batches all changes until EndUpdate.
            _calendarStore.BeginUpdate();

            //
            // appointments
            //
            _calendarStore.Appointments.DataSource = XPOAppointments;

            _calendarStore.Appointments.Mappings.AllDay = "AllDay";
            _calendarStore.Appointments.Mappings.Description = "Description";
            _calendarStore.Appointments.Mappings.End = "EndDate";
            _calendarStore.Appointments.Mappings.Label = "LabelId";
            _calendarStore.Appointments.Mappings.Location = "Location";
            _calendarStore.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
            _calendarStore.Appointments.Mappings.ReminderInfo = "ReminderInfo";
            // The resource id comes from the key of the appointment's referenced resource.
            _calendarStore.Appointments.Mappings.ResourceId = "Resource!Key";
            _calendarStore.Appointments.Mappings.Start = "StartDate";
            _calendarStore.Appointments.Mappings.Status = "Status";
            _calendarStore.Appointments.Mappings.Subject = "Subject";
            _calendarStore.Appointments.Mappings.Type = "AppointmentType";

            // Carries LastModifiedTime through as a custom field.
            _calendarStore.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("LastModifiedTime", "LastModifiedTime"));

            //
            // resources
            //

            _calendarStore.Resources.DataSource = XPOResources;

            _calendarStore.Resources.Mappings.Caption = "ResourceName";
            _calendarStore.Resources.Mappings.Id = "ResourceID";

            //
            // labels
            //
            _calendarStore.Appointments.Labels.Clear();
            // Labels are listed in LabelId order, so each label's position matches the LabelId
            // values mapped above.
            _calendarStore.Appointments.Labels.AddRange(this.Labels);

            // apply filters
            SetupAppointmentFilter();

            // Reloads data from the sources after mappings, labels and filter are in place.
            _calendarStore.RefreshData();
            _calendarStore.EndUpdate();
        }
    }
}
