/*
 * Keeps the contact database, its UI collection and the background machinery that keeps them
 * current. The constructor opens the contact DAL and starts a SysContactSynchronizer, then watches
 * the contact folder tree. Each file event raises a counter and signals a reset event. A
 * background thread waits for that signal, waits for the events to die down and then asks the
 * synchronizer to re-import. When the synchronizer reports an update, it is sent on to the
 * attached TreeList's thread and raised again as ContactDBUpdated. Attach binds a TreeList to the
 * collection, and SetFilter narrows that collection.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using MeldaTra.Interfaces.Helper;
using MeldaTra.Interfaces.Log;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace MeldaTra.Model.Contact
{
    public class ContactData : IDisposable
    {
        #region private members
        private string _contactDB = "";
        private const string FolderFmt = "{0}\\{1}";
        /// <summary>
        /// Together with _waitStart and _waitStep this bounds one quiet-down wait: at most 250 +
        /// 200 × 25 = 5250 ms before a sync is triggered.
        /// </summary>
        private int _changeCounterMax = 200;
        private int _waitStart = 250;
        private int _waitStep = 25;
        #endregion

        public delegate void ContactDBUpdatedEvent();
        /// <summary>
        /// Raised after the synchronizer reports a finished database update, on the host TreeList's
        /// thread once Attach has been called.
        /// </summary>
        public event ContactDBUpdatedEvent ContactDBUpdated;
        private void InvokeContactDBUpdated()
        {
            if (ContactDBUpdated != null)
                ContactDBUpdated();
        }

        #region public properties ...
        private DevExpress.Xpo.Session _uiContactDataSession = null;
        public DevExpress.Xpo.Session UIContactDataSession
        {
            get
            {
                // Created on first use from the Contact DAL, so InitDal must already have run; the
                // constructor does that before anything reads this property.
                if (_uiContactDataSession == null)
                {
                    _uiContactDataSession = DataManager.GetSession(DataManager.DalType.Contact);
                }
                return _uiContactDataSession;
            }
        }

        public SysContactSynchronizer SysContactSynchronizer
        {
            get;
            private set;
        }
        public string ContactRootPath
        {
            get
            {
                return SysContactSynchronizer.ContactRootPath;
            }
        }
        public string ContactDB
        {
            get
            {
                // Built once from the PathFmt pattern, the data base path and the ContactDB file
                // name, then cached in _contactDB.
                if (string.IsNullOrEmpty(_contactDB))
                {
                    string fmt = EnumHelper.GetEnumDescription(DataManager.MeldaTraPath.PathFmt);
                    string file = EnumHelper.GetEnumDescription(DataManager.MeldaTraDataFile.ContactDB);
                    _contactDB = string.Format(fmt, DataManager.BasePath, file);
                }
                return _contactDB;
            }
        }
        private DevExpress.Xpo.XPCollection<XPOContact> _uiContactDataSource = null;
        public DevExpress.Xpo.XPCollection<XPOContact> UIContactDataSource
        {
            get
            {
                if (_uiContactDataSource == null)
                {
                    _uiContactDataSource = new XPCollection<XPOContact>(UIContactDataSession);
                }
                return _uiContactDataSource;
            }
        }
        #endregion

        /// <summary>
        /// A manual-reset event stays set until the worker clears it, so file events that arrive
        /// while the worker is busy still wake it for another pass.
        /// </summary>
        private ManualResetEvent FileSystemWatcherTrigger = new ManualResetEvent(false);
        private readonly System.IO.FileSystemWatcher _guardian;
        private readonly string _newFolderName = MeldaTra.Interfaces.Strings.ContactNewFolder;
        private Thread FileSystemWatcherWorker;
        private int _changeCounter;
        private bool StopFileSystemWatcherThread = false;
        private DevExpress.XtraTreeList.TreeList _host;


        /// <summary>
        /// Order matters: the DAL is opened before any session is used, and DataBaseUpdated is
        /// subscribed before Start so no early update is lost. A forced sync regenerates the
        /// contacts; otherwise the sync is driven by the file system. FileSystemWatcher throws if
        /// ContactRootPath is not an existing directory.
        /// </summary>
        public ContactData(ISynchronizeInvoke synchroObject, bool regenContacts)
        {
            DataManager.InitDal(DataManager.DalType.Contact, ContactDB, new Type[] { 
                                                typeof(XPOContact),
                                                typeof(XPOAddress),
                                                typeof(XPOEmail),
                                                typeof(XPOPhone)
                                                });

            SysContactSynchronizer = new SysContactSynchronizer(regenContacts);
            SysContactSynchronizer.DataBaseUpdated += new SysContactSynchronizer.DataBaseUpdatedEvent(ContactDataGuardianDataBaseUpdated);
            SysContactSynchronizer.Start();
            SysContactSynchronizer.TriggerSyncDB(regenContacts ? UpdateType.Forced : UpdateType.FileSystem);

            // With a SynchronizingObject, watcher handlers run through that object's invoke
            // instead of on thread-pool threads.
            _guardian = new FileSystemWatcher(ContactRootPath)
            {
                IncludeSubdirectories = true,
                SynchronizingObject = synchroObject
            };

            // All four change kinds share one handler, because only the number of events counts,
            // not what changed.
            _guardian.Changed += GuardianDeletedCreatedRenamedChanged;
            _guardian.Renamed += GuardianDeletedCreatedRenamedChanged;
            _guardian.Created += GuardianDeletedCreatedRenamedChanged;
            _guardian.Deleted += GuardianDeletedCreatedRenamedChanged;
            _guardian.EnableRaisingEvents = true;

            // As a background thread it does not keep the process alive on exit; the STA apartment
            // is set before Start because it cannot be changed afterwards.
            FileSystemWatcherWorker = new Thread(FileSystemWatcherWorkerThread)
            {
                Name = "Contact Data Filesystem Buffer thread",
                IsBackground = true
            };
            FileSystemWatcherWorker.SetApartmentState(ApartmentState.STA);
            FileSystemWatcherWorker.Start();

            UIContactDataSource.DisplayableProperties = "This!Key;ThumbPhoto;FormattedName;Email;Phone;Birthday;Path";
        }
        private void GuardianDeletedCreatedRenamedChanged(object sender, FileSystemEventArgs e)
        {
            // The counter is capped so that a burst of events cannot stretch the drain loop
            // without limit.
            if (_changeCounter < _changeCounterMax)
                Interlocked.Increment(ref _changeCounter);
            FileSystemWatcherTrigger.Set();
        }

        /// <summary>
        /// If there are too many FileSystemChanges happening the syncing must wait until the filesystem activity is low.
        /// This thread is doing some statistical counting on the occurances of filesystem related events.
        /// </summary>
        private void FileSystemWatcherWorkerThread()
        {
            // WaitOne blocks until a file event or StopSyncThread sets the trigger; the stop flag
            // is checked after each wake, so a stop ends the loop.
            while (FileSystemWatcherTrigger.WaitOne() && !StopFileSystemWatcherThread)
            {
                Thread.Sleep(_waitStart); // Windows Explorer has probably not yet finished changing the name of the file

                // Each pending event costs 25 ms, and events that arrive during the drain add to
                // it. For example, 8 events give 250 + 8 × 25 = 450 ms before the sync starts.
                while (_changeCounter > 0)
                {
                    Interlocked.Decrement(ref _changeCounter);
                    Thread.Sleep(_waitStep);
                }
                // Cleared only after the drain, so an event after this point starts a new pass.
                FileSystemWatcherTrigger.Reset();
                //Start re-importing the current database
                SysContactSynchronizer.TriggerSyncDB(UpdateType.FileSystem);


                // If a stop arrived during the pass, its Set may have been undone by the Reset
                // above; setting the trigger again keeps WaitOne from blocking forever.
                if (StopFileSystemWatcherThread)
                {
                    FileSystemWatcherTrigger.Set();
                }
            }
        }


        /// <summary>
        /// This method of updating the tree list is courtesy of Microsoft and defined in MSDN at
        /// http://msdn2.microsoft.com/en-us/library/ms171728.aspx
        /// We have to use a wrapper method to update the nodes in the tree since, in (advanced) scenarios,
        /// the Guardian instance workes in a different thread than the treelist instance
        /// </summary>
        private void ContactDataGuardianDataBaseUpdated()
        {
            // _host is set only by Attach; a pass that reports before Attach raises the event on
            // the synchronizer's thread.
            if (_host != null && _host.InvokeRequired)
            {
                // Invoke blocks the synchronizer's thread until the handlers have finished on the
                // UI thread.
                _host.Invoke(new ContactDBUpdatedEvent(InvokeContactDBUpdated));
                return;
            }

            InvokeContactDBUpdated();
        }

        public static XPOContact GetContactRecord(int id, UnitOfWork uow)
        {
            // A negative id returns null without a database query.
            if (id < 0)
                return null;
            // A missing key returns null here, and so does a deleted record.
            XPOContact contactRec = uow.GetObjectByKey<XPOContact>(id, true);
            if (contactRec != null && contactRec.IsDeleted)
                contactRec = null;
            return contactRec;
        }

        public void ReloadDataSource()
        {
            // Dropping the identity map makes Reload build fresh objects from the database instead
            // of reusing cached instances.
            UIContactDataSource.Session.DropIdentityMap();
            UIContactDataSource.Reload();
        }

        /// <summary>
        /// Refreshes one contact and its email, phone and address collections. An oid that is not
        /// in the collection, such as a newly imported contact, falls back to a full reload.
        /// </summary>
        public void ReloadDataSource(int oid)
        {            
            var contact = UIContactDataSource.Lookup(oid);
            if(contact == null)
            {
                ReloadDataSource();
                return;
            }
            contact.Reload();
            contact.Emails.Reload();
            contact.Phones.Reload();
            contact.Addresses.Reload();
        }

        public void Dispose()
        {
            // Stops the worker and the synchronizer, then stops the watcher; it signals the
            // threads but does not wait for them to end.
            StopSyncThread();
            _guardian.Dispose();
        }

        public void StopSyncThread()
        {
            // The flag is set before the trigger so the woken worker sees it in its loop
            // condition.
            StopFileSystemWatcherThread = true;
            FileSystemWatcherTrigger.Set();
            SysContactSynchronizer.StopSyncThread();
        }

        public void DeleteFolder(string path)
        {
            // The folder is deleted recursively, with everything under it, only when the user
            // answers Yes; a folder that no longer exists is ignored.
            var result = XtraMessageBox.Show(string.Format(MeldaTra.Interfaces.Strings.ContactWarnRemoveFolder, path), MeldaTra.Interfaces.Strings.ContactCaptionText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result != DialogResult.Yes)
                return;
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Creates a subfolder named from the ContactNewFolder string, made unique against sibling
        /// folders. It returns the full path, or an empty string if the parent is missing, the name
        /// already exists or creation throws one of the caught exceptions.
        /// </summary>
        public string CreateFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                return string.Empty;
            }
            var folders = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
            var excludes = new List<string>();
            foreach (var folder in folders)
            {
                // Sibling names that contain the base name are passed to GenerateUniqueName as
                // names to avoid.
                if (folder.Contains(_newFolderName))
                {
                    excludes.Add(Path.GetFileName(folder));
                }
            }
            string defaultName = SysHelper.GenerateUniqueName(excludes, _newFolderName);
            // FolderFmt joins the parent and the new name with a backslash.
            string fn = string.Format(FolderFmt, path, defaultName);
            if (Directory.Exists(fn))
                return string.Empty;
            
            try
            {
                Directory.CreateDirectory(fn);
                return fn;
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (NotSupportedException)
            {
            }
            return string.Empty;
        }

        public void Attach(DevExpress.XtraTreeList.TreeList host)
        {
            // The key is the object itself ("This"), and with no parent field set, rows are not
            // nested by a parent key.
            _host = host;
            _host.DataSource = UIContactDataSource;
            _host.KeyFieldName = "This";
            _host.ParentFieldName = null;
        }

        public void SetFilter(string filterPath, string filterText)
        {
            // Builds a two-bit mask: a path sets bit 2 and text sets bit 1. For example, a path
            // with empty text gives f = 2, an exact match on FilterPath.
            int f = 0;
            if (!string.IsNullOrEmpty(filterPath)) f += 1 << 1;
            if (!string.IsNullOrEmpty(filterText)) f += 1;

            switch (f)
            {
                default:
                    break;
                case 0: // no filter
                    UIContactDataSource.Filter = null;
                    break;
                case 1: // only filterText, search everything
                    // Wrapping the text in % makes Like a substring match: "ann" becomes "%ann%".
                    UIContactDataSource.Filter = new BinaryOperator("FilterString", string.Format("%{0}%", filterText), BinaryOperatorType.Like);
                    break;
                case 2: // only path, list all under this
                    UIContactDataSource.Filter = new BinaryOperator("FilterPath", filterPath, BinaryOperatorType.Equal);
                    break;
                case 3: // path and text, search everything under this
                    UIContactDataSource.Filter = CriteriaOperator.And(new BinaryOperator("FilterString", string.Format("%{0}%", filterText), BinaryOperatorType.Like),
                                                                                    new BinaryOperator("FilterPath", filterPath, BinaryOperatorType.Equal));
                    break;
            }
        }
    }
}
