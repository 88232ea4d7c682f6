using System;
using System.IO;
using System.Threading;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// Keeps the contact database in step with the Contacts folder (one .contact file a contact).
    /// </summary>
    public class SysContactSynchronizer
    {
        public delegate void DataBaseUpdatedEvent();
        public event DataBaseUpdatedEvent DataBaseUpdated;

        private readonly bool _regenContacts;

        public SysContactSynchronizer(bool regenContacts)
        {
            _regenContacts = regenContacts;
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
                    _contactRootPath = DataManager.CheckPath(Environment.ExpandEnvironmentVariables("%USERPROFILE%"), "Contacts");
                return _contactRootPath;
            }
        }

        public void Start()
        {
        }

        public void TriggerSyncDB(UpdateType updateType)
        {
        }

        public void StopSyncThread()
        {
        }
    }
}
