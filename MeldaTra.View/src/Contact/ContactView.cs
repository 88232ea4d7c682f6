/*
 * Turns folder-tree focus, search text, contact-list focus and toolbar clicks into events for the
 * presenter, and does no contact or folder work itself. Focusing a folder and typing in the search
 * box both go through Filter, so each filter request carries the focused folder and the current
 * text together. Contact keys are read from the list's key column, with -1 meaning no contact.
 * ContactRootPath should be set before any folder or create job, because TargetPath, the move
 * dialog and the folder-delete check all read it. Each event is raised only when it has a
 * subscriber.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MeldaTra.Interfaces.Contact;

namespace MeldaTra.View.Contact
{
    /// <summary>
    /// The contact area: a bar of contact and folder jobs, the folder tree with All Contacts, the
    /// search box, the contact list and the preview. The jobs are raised as events for the
    /// presenter.
    /// </summary>
    public partial class ContactView : XtraUserControl, IView
    {
        /// <summary>
        /// Null until ContactRootPath is set.
        /// </summary>
        private string _contactRootPath;

        public ContactView()
        {
            InitializeComponent();
            IsDataReloadAllowed = true;
        }

        #region IView Members

        public event ContactSendMailEventHandler SendMailTo;
        public event ContactDeletedEventHandler DeleteContacts;
        public event MoveOrCopyContactEventHandler MoveOrCopyContacts;
        public event ContactImportEventHandler ImportVcf;
        public event ContactExportEventHandler ExportVcf;
        public event ContactDisplayDetailsOrCreateNewEventHandler DisplayDetailsOrCreateNew;
        public event FocusedContactChangedEventHandler FocusedContactChanged;
        public event FilterDataSourceEventHandler FilterDataSource;
        public event DeleteOrCreateFolderEventHandler DeleteOrCreateFolder;

        /// <summary>
        /// Setting it fills the folder tree and focuses All Contacts.
        /// </summary>
        public string ContactRootPath
        {
            get { return _contactRootPath; }
            set
            {
                _contactRootPath = value;
                _folderTree.SetRootFolder(value, true);
                // Assumes SetRootFolder has left at least one top-level node, or Nodes[0] fails.
                _folderTree.FocusedNode = _folderTree.Nodes[0];
            }
        }

        public IDataLoader PreviewPanel
        {
            get { return _previewPanel; }
        }

        public TreeList ContactList
        {
            get { return _contactList; }
        }

        /// <summary>
        /// The focused folder; null for All Contacts.
        /// </summary>
        public string SelectedPath
        {
            get { return _folderTree.SelectedPath; }
        }

        public bool IsDataReloadAllowed { get; set; }

        #endregion

        #region ICommonView Members

        public Point SplitterPosition
        {
            // The splitter position is not kept: reading gives Point.Empty and a set value is
            // dropped.
            get { return Point.Empty; }
            set { }
        }

        public string CaptionText
        {
            get { return Text; }
            set { Text = value; }
        }

        public Icon Icon { get; set; }

        #endregion

        /// <summary>
        /// The folder new and imported contacts and new folders go to: the focused one, or the
        /// root under All Contacts.
        /// </summary>
        private string TargetPath
        {
            // Example: with All Contacts focused, SelectedPath is null, so the root path is used;
            // with a subfolder focused, that subfolder's path is used.
            get { return string.IsNullOrEmpty(SelectedPath) ? ContactRootPath : SelectedPath; }
        }

        private int FocusedContactId
        {
            get { return ContactId(_contactList.FocusedNode); }
        }

        private int ContactId(TreeListNode node)
        {
            // -1 stands for no contact; ShowDetails tests for it, and a new contact is requested
            // with it.
            return node == null ? -1 : (int)node[_colKey.AbsoluteIndex];
        }

        /// <summary>
        /// The selected contacts, by their keys.
        /// </summary>
        private IList<int> ChosenContacts()
        {
            List<int> ids = new List<int>();
            // Keys follow the order of the list's selection. An empty selection gives an empty
            // list, which delete, move/copy and send-mail take as nothing to do.
            foreach (TreeListNode node in _contactList.Selection)
                ids.Add(ContactId(node));
            return ids;
        }

        private void Filter()
        {
            // A null SelectedPath (All Contacts) asks for contacts from every folder alongside the
            // search text.
            if (FilterDataSource != null)
                FilterDataSource(this, new FilterDataSourceEventArgs(SelectedPath, _searchBox.Text));
        }

        private void _folderTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            Filter();
        }

        private void _searchBox_TextChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void _contactList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The id is -1 when focus leaves every node, so subscribers must handle that case.
            if (FocusedContactChanged != null)
                FocusedContactChanged(this, new FocusedContactChangedEventArgs(FocusedContactId));
        }

        private void ShowDetails()
        {
            // The arguments (false, id, null) ask to show an existing contact; nothing is raised
            // without a focused contact.
            if (FocusedContactId >= 0 && DisplayDetailsOrCreateNew != null)
                DisplayDetailsOrCreateNew(this, new DisplayDetailsOrCreateNewEventArgs(false, FocusedContactId, null));
        }

        private void _contactList_DoubleClick(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void _editContactBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDetails();
        }

        private void _newContactBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The arguments (true, -1, TargetPath) ask for a new contact in the focused folder, or
            // in the root under All Contacts.
            if (DisplayDetailsOrCreateNew != null)
                DisplayDetailsOrCreateNew(this, new DisplayDetailsOrCreateNewEventArgs(true, -1, TargetPath));
        }

        private void _deleteContactBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            IList<int> ids = ChosenContacts();
            if (ids.Count > 0 && DeleteContacts != null)
                DeleteContacts(this, new ContactsEventArgs(ids));
        }

        /// <summary>
        /// The target folder is picked under the contact root.
        /// </summary>
        private void _moveOrCopyContactBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            IList<int> ids = ChosenContacts();
            // Returns before the dialog opens, so the user is not asked for a target folder that
            // would go unused.
            if (ids.Count == 0 || MoveOrCopyContacts == null)
                return;
            using (FolderBrowserDialogEx dlg = new FolderBrowserDialogEx())
            {
                dlg.RootPath = ContactRootPath;
                // The move and copy buttons share this handler; the flag is true only for the move
                // button. Cancelling, or an empty choice, raises nothing.
                if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.SelectedPath))
                    MoveOrCopyContacts(this, new MoveOrCopyEventArgs(e.Item == _moveContactBtn, ids, dlg.SelectedPath));
            }
        }

        private void _sendMailBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            IList<int> ids = ChosenContacts();
            if (ids.Count > 0 && SendMailTo != null)
                SendMailTo(this, new ContactsEventArgs(ids));
        }

        private void _importVcfBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ImportVcf != null)
                ImportVcf(this, new ContactImportEventArgs(TargetPath));
        }

        /// <summary>
        /// Raised with no contacts too; the selection holds the focused contact if there is one.
        /// </summary>
        private void _exportVcfBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ExportVcf != null)
                ExportVcf(this, new ContactsEventArgs(ChosenContacts()));
        }

        /// <summary>
        /// The handler puts the new folder's path into NewPath; the tree focuses that folder once
        /// it shows it.
        /// </summary>
        private void _newFolderBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DeleteOrCreateFolder == null)
                return;
            DeleteOrCreateFolderEventArgs args = new DeleteOrCreateFolderEventArgs(true, TargetPath);
            DeleteOrCreateFolder(this, args);
            // A handler that leaves NewPath null or empty turns auto-focus off, so a folder from
            // an earlier request is not focused by mistake.
            _folderTree.AutoFocusNew = !string.IsNullOrEmpty(args.NewPath);
            _folderTree.AutoFocusPath = args.NewPath;
        }

        /// <summary>
        /// Only a folder below the root can be deleted.
        /// </summary>
        private void _deleteFolderBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The root test is an exact string comparison, so it matches only when the tree
            // reports the root path in the same form as ContactRootPath.
            if (!string.IsNullOrEmpty(SelectedPath) && SelectedPath != ContactRootPath && DeleteOrCreateFolder != null)
                DeleteOrCreateFolder(this, new DeleteOrCreateFolderEventArgs(false, SelectedPath));
        }

        private void _previewBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The preview panel's visibility follows the button's state as ViewHelper.GetState
            // reads it.
            _previewPanel.Visible = ViewHelper.GetState(e.Item);
        }
    }
}
