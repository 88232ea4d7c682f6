/*
 * Presents a modal folder picker: a DevExpress form hosts a FolderBrowserTreeList, RootPath hands
 * the root folder to that tree, and SelectedPath reads the chosen folder back from it. The OK and
 * Cancel buttons set DialogResult, and on first display focus moves to the tree's first node.
 */
using System;

using System.Windows.Forms ;
using System.Drawing;
using DevExpress.XtraEditors ;
using DevExpress.XtraLayout ;
using DevExpress.XtraTreeList ;

namespace MeldaTra.View.Contact {
#region Using

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
#endregion


public class FolderBrowserDialogEx : DevExpress.XtraEditors.XtraForm {




	#region Variables
	/// <summary>
	/// Holds the value last assigned to RootPath, which the getter returns without asking the tree.
	/// </summary>
	private string		_rootPath;

	private System.ComponentModel.IContainer components;
	#endregion

	#region Public Properties
	public string SelectedPath {
		// Read from the tree on each call, so it reflects the node selected at the moment the
		// caller asks.
		get {return _folderTree.SelectedPath;}
	}

	public string RootPath {
		get {return _rootPath;}
		set {
			_rootPath		= value;
			// Works only after the constructor has run InitializeComponent, because _folderTree is
			// created there.
			_folderTree.SetRootFolder(_rootPath,false); 
		}
	}

	public DevExpress.XtraTreeList.TreeList FolderTree {
		get {return _folderTree;}
	}

	public string Description {
		get {return this._descriptionLabel.Text;}
		set {this._descriptionLabel.Text = value ;}
	}
	#endregion

	#region Constructors
	public FolderBrowserDialogEx() {
		InitializeComponent();
	}
	#endregion 

	#region Button EventHandlers
	/// <summary>
	/// Setting DialogResult on a modal form closes it; AcceptButton also routes Enter here.
	/// </summary>
	private void _okButton_Click(object sender, System.EventArgs e) {
		// Explicitly assign the dialog's result to OK
		this.DialogResult	= DialogResult.OK;
	}

	private void _cancelButton_Click(object sender, System.EventArgs e) {

		// Explicitly assign the dialog's result to Cancel (it already is - this is just for clarity)
		this.DialogResult	= DialogResult.Cancel;
	}
	#endregion

	#region OtherEventHandlers
	/// <summary>
	/// Gives the tree a starting selection on first display; Nodes[0] needs at least one node, so
	/// RootPath should be set before the form is shown.
	/// </summary>
	private void FolderBrowserDialogEx_Shown(object sender, System.EventArgs e) {

		TreeList tree = this._folderTree;
		tree.FocusedNode = tree.Nodes[0];

	}
	#endregion
	#region Dispose

	/// <summary>
	/// Disposes designer components only when called through Dispose(), not from a finalizer, then
	/// lets the base form release its controls.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		
		// Clean up any resources being used.
		if( disposing ) {			
			if ( components != null ) {
				components.Dispose();
			}
		}
		base.Dispose ( disposing );
	}
	#endregion

	#region Windows Form Designer generated code

	private LayoutControl FolderBrowserDialogLayout;
	private LabelControl _descriptionLabel;
	private DevExpress.XtraEditors.SimpleButton _cancelButton;
	private FolderBrowserTreeList _folderTree;
	private DevExpress.XtraEditors.SimpleButton _okButton;
	private LayoutControlGroup _FolderBrowserDialogLayoutRoot;
	private LayoutControlItem _folderTreeLayout;
	private LayoutControlItem _okButtonLayout;
	private LayoutControlItem _cancelButtonLayout;
	private LayoutControlItem _descriptionLabelLayout;
	private LayoutControlGroup _ButtonGroupLayout;
	private EmptySpaceItem emptySpaceItem2;
	private DevExpress.XtraTreeList.Columns.TreeListColumn _colDisplayName;
	private DevExpress.XtraTreeList.Columns.TreeListColumn _colPath;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colType;

	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderBrowserDialogEx));
		this.FolderBrowserDialogLayout = new LayoutControl();
		this._descriptionLabel = new LabelControl();
		this._folderTree = new MeldaTra.View.Contact.FolderBrowserTreeList();
		this._colDisplayName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this._colPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this._okButton = new DevExpress.XtraEditors.SimpleButton();
		this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
		this._FolderBrowserDialogLayoutRoot = new LayoutControlGroup();
		this._folderTreeLayout = new LayoutControlItem();
		this._descriptionLabelLayout = new LayoutControlItem();
		this._ButtonGroupLayout = new LayoutControlGroup();
		this._okButtonLayout = new LayoutControlItem();
		this._cancelButtonLayout = new LayoutControlItem();
		this.emptySpaceItem2 = new EmptySpaceItem();
		((System.ComponentModel.ISupportInitialize)(this.FolderBrowserDialogLayout)).BeginInit();
		this.FolderBrowserDialogLayout.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this._folderTree)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._FolderBrowserDialogLayoutRoot)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._folderTreeLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._descriptionLabelLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._ButtonGroupLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._okButtonLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._cancelButtonLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
		this.SuspendLayout();
		// 
		// FolderBrowserDialogLayout
		// 
		this.FolderBrowserDialogLayout.AllowCustomizationMenu = false;
		this.FolderBrowserDialogLayout.Controls.Add(this._descriptionLabel);
		this.FolderBrowserDialogLayout.Controls.Add(this._folderTree);
		this.FolderBrowserDialogLayout.Controls.Add(this._okButton);
		this.FolderBrowserDialogLayout.Controls.Add(this._cancelButton);
		resources.ApplyResources(this.FolderBrowserDialogLayout, "FolderBrowserDialogLayout");
		this.FolderBrowserDialogLayout.Name = "FolderBrowserDialogLayout";
		this.FolderBrowserDialogLayout.Root = this._FolderBrowserDialogLayoutRoot;
		// 
		// _descriptionLabel
		// 
		this._descriptionLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
		this._descriptionLabel.Appearance.Options.UseFont = true;
		resources.ApplyResources(this._descriptionLabel, "_descriptionLabel");
		this._descriptionLabel.Name = "_descriptionLabel";
		this._descriptionLabel.StyleController = this.FolderBrowserDialogLayout;
		// 
		// _folderTree
		// 
		this._folderTree.AllowDrop = true;
		this._folderTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._colDisplayName,
            this._colPath,
            this.colType});
		resources.ApplyResources(this._folderTree, "_folderTree");
		this._folderTree.Name = "_folderTree";
		this._folderTree.OptionsBehavior.Editable = false;
		this._folderTree.OptionsMenu.EnableColumnMenu = false;
		this._folderTree.OptionsMenu.EnableFooterMenu = false;
		this._folderTree.OptionsSelection.EnableAppearanceFocusedCell = false;
		this._folderTree.OptionsView.ShowColumns = false;
		this._folderTree.OptionsView.ShowHorzLines = false;
		this._folderTree.OptionsView.ShowIndicator = false;
		this._folderTree.OptionsView.ShowRoot = false;
		this._folderTree.OptionsView.ShowVertLines = false;
		this._folderTree.SelectedName = null;
		this._folderTree.SelectedPath = null;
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
		// colType
		// 
		resources.ApplyResources(this.colType, "colType");
		this.colType.FieldName = "Type";
		this.colType.Name = "colType";
		// 
		// _okButton
		// 
		resources.ApplyResources(this._okButton, "_okButton");
		this._okButton.Name = "_okButton";
		this._okButton.StyleController = this.FolderBrowserDialogLayout;
		this._okButton.Click += new System.EventHandler(this._okButton_Click);
		// 
		// _cancelButton
		// 
		this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		resources.ApplyResources(this._cancelButton, "_cancelButton");
		this._cancelButton.Name = "_cancelButton";
		this._cancelButton.StyleController = this.FolderBrowserDialogLayout;
		this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
		// 
		// _FolderBrowserDialogLayoutRoot
		// 
		this._FolderBrowserDialogLayoutRoot.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 9F);
		this._FolderBrowserDialogLayoutRoot.AppearanceGroup.Options.UseFont = true;
		this._FolderBrowserDialogLayoutRoot.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 9F);
		this._FolderBrowserDialogLayoutRoot.AppearanceItemCaption.Options.UseFont = true;
		resources.ApplyResources(this._FolderBrowserDialogLayoutRoot, "_FolderBrowserDialogLayoutRoot");
		this._FolderBrowserDialogLayoutRoot.GroupBordersVisible = false;
		this._FolderBrowserDialogLayoutRoot.Items.AddRange(new BaseLayoutItem[] {
            this._folderTreeLayout,
            this._descriptionLabelLayout,
            this._ButtonGroupLayout});
		this._FolderBrowserDialogLayoutRoot.Location = new System.Drawing.Point(0, 0);
		this._FolderBrowserDialogLayoutRoot.Name = "Root";
		this._FolderBrowserDialogLayoutRoot.Size = new System.Drawing.Size(541, 417);
		this._FolderBrowserDialogLayoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		this._FolderBrowserDialogLayoutRoot.TextVisible = false;
		// 
		// _folderTreeLayout
		// 
		this._folderTreeLayout.Control = this._folderTree;
		resources.ApplyResources(this._folderTreeLayout, "_folderTreeLayout");
		this._folderTreeLayout.Location = new System.Drawing.Point(0, 40);
		this._folderTreeLayout.Name = "_folderTreeLayout";
		this._folderTreeLayout.Size = new System.Drawing.Size(541, 345);
		this._folderTreeLayout.TextSize = new System.Drawing.Size(0, 0);
		this._folderTreeLayout.TextToControlDistance = 0;
		this._folderTreeLayout.TextVisible = false;
		// 
		// _descriptionLabelLayout
		// 
		this._descriptionLabelLayout.Control = this._descriptionLabel;
		resources.ApplyResources(this._descriptionLabelLayout, "_descriptionLabelLayout");
		this._descriptionLabelLayout.Location = new System.Drawing.Point(0, 0);
		this._descriptionLabelLayout.MinSize = new System.Drawing.Size(89, 24);
		this._descriptionLabelLayout.Name = "_descriptionLabelLayout";
		this._descriptionLabelLayout.Size = new System.Drawing.Size(541, 40);
		this._descriptionLabelLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this._descriptionLabelLayout.TextSize = new System.Drawing.Size(0, 0);
		this._descriptionLabelLayout.TextToControlDistance = 0;
		this._descriptionLabelLayout.TextVisible = false;
		// 
		// _ButtonGroupLayout
		// 
		resources.ApplyResources(this._ButtonGroupLayout, "_ButtonGroupLayout");
		this._ButtonGroupLayout.GroupBordersVisible = false;
		this._ButtonGroupLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._okButtonLayout,
            this._cancelButtonLayout,
            this.emptySpaceItem2});
		this._ButtonGroupLayout.Location = new System.Drawing.Point(0, 385);
		this._ButtonGroupLayout.Name = "_ButtonGroupLayout";
		this._ButtonGroupLayout.Size = new System.Drawing.Size(541, 32);
		this._ButtonGroupLayout.TextVisible = false;
		// 
		// _okButtonLayout
		// 
		this._okButtonLayout.Control = this._okButton;
		resources.ApplyResources(this._okButtonLayout, "_okButtonLayout");
		this._okButtonLayout.Location = new System.Drawing.Point(340, 0);
		this._okButtonLayout.MinSize = new System.Drawing.Size(86, 30);
		this._okButtonLayout.Name = "_okButtonLayout";
		this._okButtonLayout.Size = new System.Drawing.Size(100, 32);
		this._okButtonLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this._okButtonLayout.TextSize = new System.Drawing.Size(0, 0);
		this._okButtonLayout.TextToControlDistance = 0;
		this._okButtonLayout.TextVisible = false;
		// 
		// _cancelButtonLayout
		// 
		this._cancelButtonLayout.Control = this._cancelButton;
		resources.ApplyResources(this._cancelButtonLayout, "_cancelButtonLayout");
		this._cancelButtonLayout.Location = new System.Drawing.Point(440, 0);
		this._cancelButtonLayout.MinSize = new System.Drawing.Size(86, 30);
		this._cancelButtonLayout.Name = "_cancelButtonLayout";
		this._cancelButtonLayout.Size = new System.Drawing.Size(101, 32);
		this._cancelButtonLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this._cancelButtonLayout.TextSize = new System.Drawing.Size(0, 0);
		this._cancelButtonLayout.TextToControlDistance = 0;
		this._cancelButtonLayout.TextVisible = false;
		// 
		// emptySpaceItem2
		// 
		resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
		this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
		this.emptySpaceItem2.MinSize = new System.Drawing.Size(110, 30);
		this.emptySpaceItem2.Name = "emptySpaceItem2";
		this.emptySpaceItem2.Size = new System.Drawing.Size(340, 32);
		this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
		// 
		// FolderBrowserDialogEx
		// 
		this.AcceptButton = this._okButton;
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this._cancelButton;
		this.Controls.Add(this.FolderBrowserDialogLayout);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FolderBrowserDialogEx";
		this.ShowInTaskbar = false;
		this.Shown += new System.EventHandler(this.FolderBrowserDialogEx_Shown);
		((System.ComponentModel.ISupportInitialize)(this.FolderBrowserDialogLayout)).EndInit();
		this.FolderBrowserDialogLayout.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this._folderTree)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._FolderBrowserDialogLayoutRoot)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._folderTreeLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._descriptionLabelLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._ButtonGroupLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._okButtonLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._cancelButtonLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
} // class
} // namespace
