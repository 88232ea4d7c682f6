/*
 * Shows a folder hierarchy in a DevExpress TreeList whose rows come from a DynamicFolder that is
 * created and attached when a root is set. Focus changes copy the focused node's path and display
 * name into SelectedPath and SelectedName. In-place edits of the display-name column are checked
 * for a valid folder name and a full path length. AutoFocusNew and AutoFocusPath forward to the
 * DynamicFolder, so they need a root set first or the protected constructor.
 */
using System;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace MeldaTra.View.Contact
{
	public class FolderBrowserTreeList : TreeList
	{
		private Container components = null;
        private DynamicFolder _dynamicFolder;


		protected override void Dispose(bool disposing)
		{
			if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)(this)).BeginInit();
			SuspendLayout();
			AllowDrop = true;
			OptionsBehavior.Editable = false;
			OptionsMenu.EnableColumnMenu = false;
			OptionsMenu.EnableFooterMenu = false;
			OptionsSelection.EnableAppearanceFocusedCell = false;
			OptionsView.ShowColumns = false;
			OptionsView.ShowHorzLines = false;
			OptionsView.ShowIndicator = false;
			OptionsView.ShowRoot = false;
			OptionsView.ShowVertLines = false;
		    FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnFocusedNodeChanged);
		    ValidatingEditor += new BaseContainerValidateEditorEventHandler(OnValidatingEditor);
			((ISupportInitialize)(this)).EndInit();
			ResumeLayout(false);
		}
		#endregion

        public FolderBrowserTreeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the event handlers are wired
        /// before the folder is attached.
        /// </summary>
        public FolderBrowserTreeList(string root, bool showAllContacts)
            : this()
        {
            SetRootFolder(root, showAllContacts);
        }

        public FolderBrowserTreeList(string root)
            : this(root, false)
        {
        }

        /// <summary>
        /// Skips InitializeComponent, so the options and event handlers are not set here; the given
        /// DynamicFolder is used as is.
        /// </summary>
        protected FolderBrowserTreeList(object ignore, DynamicFolder dynamicFolder): base(ignore)
        {
            _dynamicFolder = dynamicFolder;
        }

        #region properties

        public string SelectedName { get; set; }
        public string SelectedPath { get; set; }

	    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutoFocusNew
        {
            get { return _dynamicFolder.AutoFocusNew; }
            set { _dynamicFolder.AutoFocusNew = value; }
        }

	    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String AutoFocusPath
        {
            get { return _dynamicFolder.AutoFocusPath; }
            set { _dynamicFolder.AutoFocusPath = value; }
        }
        #endregion

        /// <summary>
        /// Replaces any earlier DynamicFolder.
        /// </summary>
        public void SetRootFolder(string root, bool showAllContacts)
        {
            _dynamicFolder = new DynamicFolder(root, showAllContacts, this);
            _dynamicFolder.Attach(this);
        }

        public string GetNodePath(TreeListNode node)
        {
            // Cells are indexed by the FieldList value cast to int; the Path cell holds a string.
            return (string)node[(int)DynamicFolder.FieldList.Path];
        }

        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // With no focused node, both selections become empty strings rather than null.
            bool found = FocusedNode != null;

            SelectedPath = found ? (string)FocusedNode[(int)DynamicFolder.FieldList.Path] : string.Empty;
            SelectedName = found ? (string)FocusedNode[(int)DynamicFolder.FieldList.DisplayName] : string.Empty;
        }

        private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only display-name edits are validated; edits in other columns pass unchecked.
            if (FocusedColumn.AbsoluteIndex != (int)DynamicFolder.FieldList.DisplayName)
                return;
            string parentPath = Path.GetDirectoryName((string)FocusedNode[(int)DynamicFolder.FieldList.Path]);

            // ErrorText is set up front but is shown only when Valid ends up false.
            e.ErrorText = DynamicFolder.InvalidFolderNameText;
            bool valid = DynamicFolder.IsValidFolderName((string)e.Value);
            if (valid)
            {
                const int maxTreeListPathLength = 248;
                // With parent "C:\Data" and value "New", the test path is "C:\Data\New\", 12
                // characters, so it passes; the trailing separator counts toward the limit.
                string testPath = string.Format("{0}\\{1}\\", parentPath, e.Value);

                valid = (testPath.Length <= maxTreeListPathLength);
            }
            e.Valid = valid;
        }
	}
}
