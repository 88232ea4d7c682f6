using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

using MeldaTra.Interfaces.Contact;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Interfaces.Log;
using DevExpress.Xpo;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// Keeps the contact database in step with the Contacts folder: one .contact file a contact,
    /// subfolders as groups. Passes run one at a time on a background thread, each in its own unit
    /// of work of the contact store.
    /// </summary>
    public class SysContactSynchronizer
    {
        private const string FileExt = ".contact";
        /// <summary>
        /// Wait before a Retry pass, so a file that is still being written can be finished.
        /// </summary>
        private const int RetryDelay = 1000;

        public delegate void DataBaseUpdatedEvent();
        /// <summary>
        /// Raised on the worker thread after a pass that changed the database.
        /// </summary>
        public event DataBaseUpdatedEvent DataBaseUpdated;

        private readonly List<UpdateType> _pending = new List<UpdateType>();
        private readonly AutoResetEvent _trigger = new AutoResetEvent(false);
        private readonly Timer _retryTimer;
        private Thread _worker;
        private volatile bool _stop;

        /// <summary>
        /// ContactData queues the Forced pass itself when regenContacts is set.
        /// </summary>
        public SysContactSynchronizer(bool regenContacts)
        {
            _retryTimer = new Timer(o => TriggerSyncDB(UpdateType.Retry), null, Timeout.Infinite, Timeout.Infinite);
        }

        private string _contactRootPath;
        /// <summary>
        /// The Contacts folder under %USERPROFILE%, created when missing.
        /// </summary>
        public string ContactRootPath
        {
            get
            {
                if (string.IsNullOrEmpty(_contactRootPath))
                {
                    // Path.Combine, not DataManager's "{0}\{1}": Mono's folder watcher does not
                    // map backslashes and would report nothing.
                    _contactRootPath = Path.Combine(Environment.ExpandEnvironmentVariables("%USERPROFILE%"), "Contacts");
                    Directory.CreateDirectory(_contactRootPath);
                }
                return _contactRootPath;
            }
        }

        public void Start()
        {
            _worker = new Thread(WorkerThread)
            {
                Name = "Contact synchronizer thread",
                IsBackground = true
            };
            _worker.Start();
        }

        /// <summary>
        /// Queues a pass; a type already waiting is not queued twice.
        /// </summary>
        public void TriggerSyncDB(UpdateType updateType)
        {
            lock (_pending)
            {
                if (!_pending.Contains(updateType))
                    _pending.Add(updateType);
            }
            _trigger.Set();
        }

        public void StopSyncThread()
        {
            _stop = true;
            _retryTimer.Change(Timeout.Infinite, Timeout.Infinite);
            _trigger.Set();
        }

        private void WorkerThread()
        {
            while (_trigger.WaitOne() && !_stop)
            {
                while (!_stop)
                {
                    UpdateType updateType;
                    lock (_pending)
                    {
                        if (_pending.Count == 0)
                            break;
                        updateType = _pending[0];
                        _pending.RemoveAt(0);
                    }
                    try
                    {
                        if (SyncDB(updateType) && DataBaseUpdated != null)
                            DataBaseUpdated();
                    }
                    catch (Exception ex)
                    {
                        LogWrapper.Error("Contact sync ({0}) failed: {1}", updateType, ex);
                    }
                }
            }
        }

        /// <summary>
        /// One pass; returns whether the database changed. Waiting changes are written out first,
        /// so no pass overwrites an edit. A file that fails is tried again by a Retry pass, and
        /// what fails there is logged.
        /// </summary>
        private bool SyncDB(UpdateType updateType)
        {
            var failed = new List<string>();
            bool changed = false;
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                var records = new XPCollection<XPOContact>(uow);
                foreach (XPOContact rec in records.Where(r => r.ChangeType != ChangeType.None).ToList())
                {
                    try
                    {
                        WriteFile(rec);
                        changed = true;
                    }
                    catch (Exception ex)
                    {
                        failed.Add(string.Format("{0} ({1}): {2}", rec.Path ?? rec.FormattedName, rec.ChangeType, ex.Message));
                    }
                }

                if (updateType == UpdateType.Forced)
                {
                    foreach (XPOContact rec in records.Where(r => r.ChangeType == ChangeType.None).ToList())
                        rec.Delete();
                    changed = true;
                }

                if (updateType != UpdateType.UI)
                {
                    var byPath = new Dictionary<string, XPOContact>();
                    foreach (XPOContact rec in records)
                        if (rec.Path != null)
                            byPath[rec.Path] = rec;
                    var seen = new HashSet<string>();
                    changed |= ReadFolder(uow, ContactRootPath, ContactRootPath, byPath, seen, failed);
                    foreach (XPOContact rec in records.Where(r => r.ChangeType == ChangeType.None && (r.Path == null || !seen.Contains(r.Path))).ToList())
                    {
                        rec.Delete();
                        changed = true;
                    }
                }
                uow.CommitChanges();
            }

            if (failed.Count > 0)
            {
                if (updateType == UpdateType.Retry)
                    foreach (string failure in failed)
                        LogWrapper.Error("Contact file failed: {0}", failure);
                else
                    _retryTimer.Change(RetryDelay, Timeout.Infinite);
            }
            return changed;
        }

        /// <summary>
        /// Reads the .contact files of a folder and its subfolders; filterPath is built from
        /// ContactRootPath the way the folder tree builds its paths.
        /// </summary>
        private static bool ReadFolder(UnitOfWork uow, string folder, string filterPath, Dictionary<string, XPOContact> byPath, HashSet<string> seen, List<string> failed)
        {
            bool changed = false;
            foreach (string file in Directory.GetFiles(folder, "*" + FileExt))
            {
                string path = Path.Combine(filterPath, Path.GetFileName(file));
                seen.Add(path);
                XPOContact rec, created = null;
                byPath.TryGetValue(path, out rec);
                try
                {
                    DateTime time = File.GetLastWriteTimeUtc(path);
                    if (rec != null && (rec.ChangeType != ChangeType.None || rec.LastModified == time))
                        continue;
                    XDocument doc = XDocument.Load(path);
                    if (rec == null)
                        rec = created = new XPOContact(uow);
                    ContactFile.Read(doc, rec);
                    rec.Path = path;
                    rec.FilterPath = filterPath;
                    rec.LastModified = time;
                    rec.FilterString = FilterText(rec);
                    changed = true;
                }
                catch (Exception ex)
                {
                    // A record begun for a file that fails is not stored.
                    if (created != null)
                        created.Delete();
                    failed.Add(string.Format("{0}: {1}", path, ex.Message));
                }
            }
            foreach (string sub in Directory.GetDirectories(folder))
                changed |= ReadFolder(uow, sub, Path.Combine(filterPath, Path.GetFileName(sub)), byPath, seen, failed);
            return changed;
        }

        /// <summary>
        /// Writes out a record's waiting change: New makes a file in its folder, named after the
        /// contact, Changed rewrites its file (keeping what the program does not read), Deleted
        /// deletes file and record.
        /// </summary>
        private void WriteFile(XPOContact rec)
        {
            if (rec.ChangeType == ChangeType.Deleted)
            {
                if (rec.Path != null && File.Exists(rec.Path))
                    File.Delete(rec.Path);
                rec.Delete();
                return;
            }

            XDocument doc;
            if (rec.ChangeType == ChangeType.Changed && rec.Path != null && File.Exists(rec.Path))
            {
                doc = XDocument.Load(rec.Path);
            }
            else
            {
                doc = ContactFile.Create();
                string folder = string.IsNullOrEmpty(rec.FilterPath) ? ContactRootPath : rec.FilterPath;
                rec.FilterPath = folder;
                rec.Path = Path.Combine(folder, FileName(folder, rec));
            }
            if (string.IsNullOrEmpty(rec.Id))
            {
                rec.Guid = Guid.NewGuid();
                rec.Id = rec.Guid.ToString();
            }
            ContactFile.Write(doc, rec);
            doc.Save(rec.Path);
            rec.LastModified = File.GetLastWriteTimeUtc(rec.Path);
            rec.FilterString = FilterText(rec);
            rec.ChangeType = ChangeType.None;
        }

        /// <summary>
        /// The contact's name as a file name not yet used in the folder, e.g. "Jane Doe (2).contact".
        /// </summary>
        private static string FileName(string folder, XPOContact rec)
        {
            string name = !string.IsNullOrEmpty(rec.FormattedName) ? rec.FormattedName
                : string.Join(" ", new[] { rec.FirstName, rec.LastName }.Where(s => !string.IsNullOrEmpty(s)).ToArray());
            name = name.Trim();
            if (string.IsNullOrEmpty(name))
                name = "Contact";
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return UniqueFileName(folder, name);
        }

        /// <summary>
        /// A contact file name from name that is not yet used in the folder.
        /// </summary>
        public static string UniqueFileName(string folder, string name)
        {
            List<string> used = Directory.GetFiles(folder, "*" + FileExt).Select(f => Path.GetFileNameWithoutExtension(f)).ToList();
            return SysHelper.GenerateUniqueName(used, name) + FileExt;
        }

        /// <summary>
        /// The texts the search box finds (ContactData.SetFilter matches FilterString with Like).
        /// </summary>
        private static string FilterText(XPOContact rec)
        {
            return string.Join(" ", new[] { rec.FormattedName, rec.FirstName, rec.MiddleName, rec.LastName, rec.NickName,
                rec.HomeEmail, rec.WorkEmail, rec.HomePhone, rec.WorkPhone, rec.MobilePhone, rec.FaxPhone,
                rec.Company, rec.Department, rec.JobTitle, rec.Office }.Where(s => !string.IsNullOrEmpty(s)).ToArray());
        }
    }
}
