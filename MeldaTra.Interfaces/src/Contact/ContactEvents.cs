using System;
using System.Collections.Generic;

namespace MeldaTra.Interfaces.Contact
{
    public delegate void ContactSendMailEventHandler(object sender, ContactsEventArgs e);
    public delegate void ContactDeletedEventHandler(object sender, ContactsEventArgs e);
    public delegate void ContactImportEventHandler(object sender, ContactImportEventArgs e);
    public delegate void ContactExportEventHandler(object sender, ContactsEventArgs e);
    public delegate void ContactDisplayDetailsOrCreateNewEventHandler(object sender, DisplayDetailsOrCreateNewEventArgs e);
    public delegate void FocusedContactChangedEventHandler(object sender, FocusedContactChangedEventArgs e);
    public delegate void FilterDataSourceEventHandler(object sender, FilterDataSourceEventArgs e);
    public delegate void DeleteOrCreateFolderEventHandler(object sender, DeleteOrCreateFolderEventArgs e);

    /// <summary>
    /// The chosen contacts, by their record keys (Oid).
    /// </summary>
    public class ContactsEventArgs : EventArgs
    {
        public ContactsEventArgs(IList<int> contactIds)
        {
            ContactIds = contactIds;
        }

        public IList<int> ContactIds { get; private set; }
    }

    /// <summary>
    /// The folder that imported contacts go to.
    /// </summary>
    public class ContactImportEventArgs : EventArgs
    {
        public ContactImportEventArgs(string targetPath)
        {
            TargetPath = targetPath;
        }

        public string TargetPath { get; private set; }
    }

    /// <summary>
    /// Either a new contact for the given folder, or the details of an existing contact.
    /// </summary>
    public class DisplayDetailsOrCreateNewEventArgs : EventArgs
    {
        public DisplayDetailsOrCreateNewEventArgs(bool createNew, int contactId, string path)
        {
            CreateNew = createNew;
            ContactId = contactId;
            Path = path;
        }

        public bool CreateNew { get; private set; }
        /// <summary>
        /// -1 for a new contact.
        /// </summary>
        public int ContactId { get; private set; }
        /// <summary>
        /// The folder a new contact goes to.
        /// </summary>
        public string Path { get; private set; }
    }

    /// <summary>
    /// The focused contact's key; -1 when no contact is focused.
    /// </summary>
    public class FocusedContactChangedEventArgs : EventArgs
    {
        public FocusedContactChangedEventArgs(int contactId)
        {
            ContactId = contactId;
        }

        public int ContactId { get; private set; }
    }

    /// <summary>
    /// The focused folder (null for all contacts) and the search text.
    /// </summary>
    public class FilterDataSourceEventArgs : EventArgs
    {
        public FilterDataSourceEventArgs(string filterPath, string filterText)
        {
            FilterPath = filterPath;
            FilterText = filterText;
        }

        public string FilterPath { get; private set; }
        public string FilterText { get; private set; }
    }

    /// <summary>
    /// Create a folder under Path, or delete the folder at Path; the handler gives a created
    /// folder's path in NewPath.
    /// </summary>
    public class DeleteOrCreateFolderEventArgs : EventArgs
    {
        public DeleteOrCreateFolderEventArgs(bool create, string path)
        {
            Create = create;
            Path = path;
        }

        public bool Create { get; private set; }
        public string Path { get; private set; }
        public string NewPath { get; set; }
    }
}
