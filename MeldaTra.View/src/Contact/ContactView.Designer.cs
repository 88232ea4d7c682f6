namespace MeldaTra.View.Contact
{
    partial class ContactView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactView));
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainBar = new DevExpress.XtraBars.Bar();
            this._newContactBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._editContactBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._deleteContactBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._moveContactBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._copyContactBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._sendMailBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._importVcfBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._exportVcfBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._newFolderBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._deleteFolderBtn = new DevExpress.XtraBars.BarLargeButtonItem();
            this._previewBtn = new DevExpress.XtraBars.BarCheckItem();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._folderTree = new MeldaTra.View.Contact.FolderBrowserTreeList();
            this._colDisplayName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._contactList = new DevExpress.XtraTreeList.TreeList();
            this._colKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colThumbPhoto = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colFormattedName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colBirthday = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._colContactPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._searchPanel = new System.Windows.Forms.Panel();
            this._searchBox = new DevExpress.XtraEditors.TextEdit();
            this._searchLabel = new DevExpress.XtraEditors.LabelControl();
            this._previewPanel = new MeldaTra.View.Contact.InfoPreview();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._folderTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contactList)).BeginInit();
            this._searchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _barManager
            // 
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainBar});
            this._barManager.Form = this;
            // 
            // _mainBar
            // 
            this._mainBar.BarName = "_mainBar";
            this._mainBar.AddItems(new DevExpress.XtraBars.BarItem[] {
            this._newContactBtn,
            this._editContactBtn,
            this._deleteContactBtn,
            this._moveContactBtn,
            this._copyContactBtn,
            this._sendMailBtn,
            this._importVcfBtn,
            this._exportVcfBtn,
            this._newFolderBtn,
            this._deleteFolderBtn,
            this._previewBtn});
            // 
            // _newContactBtn
            // 
            resources.ApplyResources(this._newContactBtn, "_newContactBtn");
            this._newContactBtn.Name = "_newContactBtn";
            this._newContactBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._newContactBtn_ItemClick);
            // 
            // _editContactBtn
            // 
            resources.ApplyResources(this._editContactBtn, "_editContactBtn");
            this._editContactBtn.Name = "_editContactBtn";
            this._editContactBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._editContactBtn_ItemClick);
            // 
            // _deleteContactBtn
            // 
            resources.ApplyResources(this._deleteContactBtn, "_deleteContactBtn");
            this._deleteContactBtn.Name = "_deleteContactBtn";
            this._deleteContactBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deleteContactBtn_ItemClick);
            // 
            // _moveContactBtn
            // 
            resources.ApplyResources(this._moveContactBtn, "_moveContactBtn");
            this._moveContactBtn.Name = "_moveContactBtn";
            this._moveContactBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._moveOrCopyContactBtn_ItemClick);
            // 
            // _copyContactBtn
            // 
            resources.ApplyResources(this._copyContactBtn, "_copyContactBtn");
            this._copyContactBtn.Name = "_copyContactBtn";
            this._copyContactBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._moveOrCopyContactBtn_ItemClick);
            // 
            // _sendMailBtn
            // 
            resources.ApplyResources(this._sendMailBtn, "_sendMailBtn");
            this._sendMailBtn.Name = "_sendMailBtn";
            this._sendMailBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._sendMailBtn_ItemClick);
            // 
            // _importVcfBtn
            // 
            resources.ApplyResources(this._importVcfBtn, "_importVcfBtn");
            this._importVcfBtn.Name = "_importVcfBtn";
            this._importVcfBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._importVcfBtn_ItemClick);
            // 
            // _exportVcfBtn
            // 
            resources.ApplyResources(this._exportVcfBtn, "_exportVcfBtn");
            this._exportVcfBtn.Name = "_exportVcfBtn";
            this._exportVcfBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._exportVcfBtn_ItemClick);
            // 
            // _newFolderBtn
            // 
            resources.ApplyResources(this._newFolderBtn, "_newFolderBtn");
            this._newFolderBtn.Name = "_newFolderBtn";
            this._newFolderBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._newFolderBtn_ItemClick);
            // 
            // _deleteFolderBtn
            // 
            resources.ApplyResources(this._deleteFolderBtn, "_deleteFolderBtn");
            this._deleteFolderBtn.Name = "_deleteFolderBtn";
            this._deleteFolderBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deleteFolderBtn_ItemClick);
            // 
            // _previewBtn
            // 
            resources.ApplyResources(this._previewBtn, "_previewBtn");
            this._previewBtn.Checked = true;
            this._previewBtn.Name = "_previewBtn";
            this._previewBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._previewBtn_ItemClick);
            // 
            // _splitContainer
            // 
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            resources.ApplyResources(this._splitContainer, "_splitContainer");
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Panel1.Controls.Add(this._folderTree);
            this._splitContainer.Panel2.Controls.Add(this._contactList);
            this._splitContainer.Panel2.Controls.Add(this._searchPanel);
            this._splitContainer.Panel2.Controls.Add(this._previewPanel);
            // 
            // _folderTree
            // 
            this._folderTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._colDisplayName,
            this._colPath,
            this._colType});
            resources.ApplyResources(this._folderTree, "_folderTree");
            this._folderTree.Name = "_folderTree";
            // Folders are renamed in place; All Contacts and the root keep their names.
            this._folderTree.OptionsBehavior.Editable = true;
            this._folderTree.SelectedName = null;
            this._folderTree.SelectedPath = null;
            this._folderTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this._folderTree_FocusedNodeChanged);
            // 
            // _colDisplayName
            // 
            resources.ApplyResources(this._colDisplayName, "_colDisplayName");
            this._colDisplayName.FieldName = "DisplayName";
            this._colDisplayName.Name = "_colDisplayName";
            // 
            // _colPath
            // 
            resources.ApplyResources(this._colPath, "_colPath");
            this._colPath.FieldName = "Path";
            this._colPath.Name = "_colPath";
            // 
            // _colType
            // 
            resources.ApplyResources(this._colType, "_colType");
            this._colType.FieldName = "Type";
            this._colType.Name = "_colType";
            // 
            // _contactList
            // 
            this._contactList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._colKey,
            this._colThumbPhoto,
            this._colFormattedName,
            this._colEmail,
            this._colPhone,
            this._colBirthday,
            this._colContactPath});
            resources.ApplyResources(this._contactList, "_contactList");
            this._contactList.Name = "_contactList";
            this._contactList.OptionsBehavior.Editable = false;
            this._contactList.OptionsSelection.MultiSelect = true;
            this._contactList.OptionsView.ShowIndicator = false;
            this._contactList.OptionsView.ShowRoot = false;
            this._contactList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this._contactList_FocusedNodeChanged);
            this._contactList.DoubleClick += new System.EventHandler(this._contactList_DoubleClick);
            // 
            // _colKey
            // 
            resources.ApplyResources(this._colKey, "_colKey");
            this._colKey.FieldName = "This!Key";
            this._colKey.Name = "_colKey";
            // 
            // _colThumbPhoto
            // 
            resources.ApplyResources(this._colThumbPhoto, "_colThumbPhoto");
            this._colThumbPhoto.FieldName = "ThumbPhoto";
            this._colThumbPhoto.Name = "_colThumbPhoto";
            // 
            // _colFormattedName
            // 
            resources.ApplyResources(this._colFormattedName, "_colFormattedName");
            this._colFormattedName.FieldName = "FormattedName";
            this._colFormattedName.Name = "_colFormattedName";
            // 
            // _colEmail
            // 
            resources.ApplyResources(this._colEmail, "_colEmail");
            this._colEmail.FieldName = "Email";
            this._colEmail.Name = "_colEmail";
            // 
            // _colPhone
            // 
            resources.ApplyResources(this._colPhone, "_colPhone");
            this._colPhone.FieldName = "Phone";
            this._colPhone.Name = "_colPhone";
            // 
            // _colBirthday
            // 
            resources.ApplyResources(this._colBirthday, "_colBirthday");
            this._colBirthday.FieldName = "Birthday";
            this._colBirthday.Name = "_colBirthday";
            // 
            // _colContactPath
            // 
            resources.ApplyResources(this._colContactPath, "_colContactPath");
            this._colContactPath.FieldName = "Path";
            this._colContactPath.Name = "_colContactPath";
            // 
            // _searchPanel
            // 
            this._searchPanel.Controls.Add(this._searchBox);
            this._searchPanel.Controls.Add(this._searchLabel);
            resources.ApplyResources(this._searchPanel, "_searchPanel");
            this._searchPanel.Name = "_searchPanel";
            // 
            // _searchBox
            // 
            resources.ApplyResources(this._searchBox, "_searchBox");
            this._searchBox.Name = "_searchBox";
            this._searchBox.TextChanged += new System.EventHandler(this._searchBox_TextChanged);
            // 
            // _searchLabel
            // 
            resources.ApplyResources(this._searchLabel, "_searchLabel");
            this._searchLabel.Name = "_searchLabel";
            // 
            // _previewPanel
            // 
            resources.ApplyResources(this._previewPanel, "_previewPanel");
            this._previewPanel.Name = "_previewPanel";
            // 
            // ContactView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Name = "ContactView";
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._folderTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contactList)).EndInit();
            this._searchPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.Bar _mainBar;
        private DevExpress.XtraBars.BarLargeButtonItem _newContactBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _editContactBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _deleteContactBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _moveContactBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _copyContactBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _sendMailBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _importVcfBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _exportVcfBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _newFolderBtn;
        private DevExpress.XtraBars.BarLargeButtonItem _deleteFolderBtn;
        private DevExpress.XtraBars.BarCheckItem _previewBtn;
        private System.Windows.Forms.SplitContainer _splitContainer;
        private FolderBrowserTreeList _folderTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colDisplayName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colPath;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colType;
        private DevExpress.XtraTreeList.TreeList _contactList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colThumbPhoto;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colFormattedName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colBirthday;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _colContactPath;
        private System.Windows.Forms.Panel _searchPanel;
        private DevExpress.XtraEditors.TextEdit _searchBox;
        private DevExpress.XtraEditors.LabelControl _searchLabel;
        private InfoPreview _previewPanel;
    }
}
