// Stand-in for DevExpress XtraTreeList (not the DevExpress product): a Windows Forms TreeView. Its
// DataSource is a list of records (bound: one top-level node a record, cells read by FieldName) or
// a root object whose children and cells the VirtualTree* events give (virtual). A node shows the
// first visible column as its text and a bool cell as its check box; a label edit or a check goes
// through ValidatingEditor and is then stored (the record's property or VirtualTreeSetCellValue).
// Selection holds the focused node, and with MultiSelect also the nodes focused with Ctrl held.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        private object _dataSource;
        private bool _stale;
        private TreeListNode _focusedNode;
        private TreeListColumn _focusedColumn;
        private TreeListColumn _checkColumn;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection();
            LabelEdit = true;
            HideSelection = false;
        }

        protected TreeList(object ignore)
            : this()
        {
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public event VirtualTreeSetCellValueEventHandler VirtualTreeSetCellValue;
        public event GetSelectImageEventHandler GetSelectImage;

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public string KeyFieldName { get; set; }
        /// <summary>
        /// Records are always shown as a flat list.
        /// </summary>
        public string ParentFieldName { get; set; }

        public ImageList SelectImageList
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                IBindingList old = List as IBindingList;
                if (old != null)
                    old.ListChanged -= OnListChanged;
                _dataSource = value;
                IBindingList list = List as IBindingList;
                if (list != null)
                    list.ListChanged += OnListChanged;
                // The nodes are read when first needed: the VirtualTree* handlers are usually
                // attached after the DataSource is set.
                Reload();
            }
        }

        public new TreeListNodes Nodes
        {
            get
            {
                EnsureLoaded();
                return new TreeListNodes(base.Nodes);
            }
        }

        public TreeListNode FocusedNode
        {
            get
            {
                EnsureLoaded();
                return _focusedNode;
            }
            set
            {
                SelectedNode = value;
                SetFocusedNode(value);
            }
        }

        /// <summary>
        /// The column a label edit changes (the text column) or a check box changes.
        /// </summary>
        public TreeListColumn FocusedColumn
        {
            get { return _focusedColumn ?? TextColumn; }
            set { _focusedColumn = value; }
        }

        private TreeListColumn TextColumn
        {
            get { return Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).FirstOrDefault(); }
        }

        private IList List
        {
            get
            {
                IListSource source = _dataSource as IListSource;
                return source != null ? source.GetList() : _dataSource as IList;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// The user's edit of the focused cell (a label edit or a check box): ValidatingEditor may
        /// refuse it; else the value goes to the record (bound) or to VirtualTreeSetCellValue.
        /// </summary>
        public bool SetFocusedValue(object value)
        {
            TreeListNode node = FocusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null)
                return false;
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value);
            if (ValidatingEditor != null)
                ValidatingEditor(this, e);
            if (!e.Valid)
                return false;
            IList list = List;
            if (list != null)
            {
                PropertyDescriptor property = Property(list, column);
                if (property != null)
                    property.SetValue(node.Data, e.Value);
            }
            else if (VirtualTreeSetCellValue != null)
                VirtualTreeSetCellValue(this, new VirtualTreeSetCellValueInfo(node.Data, column, e.Value));
            UpdateNode(node);
            return true;
        }

        /// <summary>
        /// Reads the nodes again; a node with the text path of a node that was expanded or focused
        /// before is so again.
        /// </summary>
        public void RefreshDataSource()
        {
            _stale = false;
            string focused = _focusedNode != null && _focusedNode.TreeView == this ? _focusedNode.FullPath : null;
            List<string> expanded = new List<string>();
            Walk(base.Nodes, n => { if (n.IsExpanded) expanded.Add(n.FullPath); });
            BeginUpdate();
            Selection.Clear();
            base.Nodes.Clear();
            IList list = List;
            if (_dataSource != null)
                foreach (object record in list ?? GetChildren(_dataSource))
                {
                    TreeListNode node = CreateNode(record);
                    base.Nodes.Add(node);
                    LoadChildren(node);
                }
            TreeListNode focus = null;
            Walk(base.Nodes, n =>
            {
                if (expanded.Contains(n.FullPath))
                    n.Expand();
                if (n.FullPath == focused)
                    focus = n;
            });
            EndUpdate();
            FocusedNode = focus;
        }

        internal void Reload()
        {
            _stale = true;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(EnsureLoaded));
        }

        internal object GetValue(object record, TreeListColumn column)
        {
            IList list = List;
            if (list != null)
            {
                PropertyDescriptor property = Property(list, column);
                return property != null ? property.GetValue(record) : null;
            }
            VirtualTreeGetCellValueInfo info = new VirtualTreeGetCellValueInfo(record, column);
            if (VirtualTreeGetCellValue != null)
                VirtualTreeGetCellValue(this, info);
            return info.CellData;
        }

        /// <summary>
        /// Virtual mode asks for a node's children once, when the node is shown, so that it knows
        /// whether to show an expand button.
        /// </summary>
        internal void LoadChildren(TreeListNode node)
        {
            if (node.Loaded || List != null)
                return;
            node.Loaded = true;
            foreach (object child in GetChildren(node.Data))
                node.Items.Add(CreateNode(child));
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureLoaded();
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // The children shown now ask for their own children.
            foreach (TreeListNode child in ((TreeListNode)e.Node).Items)
                LoadChildren(child);
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SetFocusedNode(e.Node as TreeListNode);
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            FocusedNode = (TreeListNode)e.Node;
            FocusedColumn = TextColumn;
            e.CancelEdit = !OptionsBehavior.Editable || FocusedColumn == null;
            base.OnBeforeLabelEdit(e);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            // The label is never taken as typed: an accepted edit sets the text from the stored
            // value, a refused one leaves the old text.
            e.CancelEdit = true;
            if (e.Label != null)
                SetFocusedValue(e.Label);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Action == TreeViewAction.Unknown || _checkColumn == null)
                return;
            FocusedNode = (TreeListNode)e.Node;
            FocusedColumn = _checkColumn;
            if (!OptionsBehavior.Editable || !SetFocusedValue(e.Node.Checked))
                e.Node.Checked = !e.Node.Checked;
        }

        private void EnsureLoaded()
        {
            if (_stale)
                RefreshDataSource();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDataSource();
        }

        private void SetFocusedNode(TreeListNode node)
        {
            if (node == _focusedNode)
                return;
            if (!OptionsSelection.MultiSelect || (ModifierKeys & Keys.Control) == 0)
                Selection.Clear();
            if (node != null)
                Selection.Add(node);
            _focusedNode = node;
            if (FocusedNodeChanged != null)
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs());
        }

        private IList GetChildren(object node)
        {
            VirtualTreeGetChildNodesInfo info = new VirtualTreeGetChildNodesInfo(node);
            if (VirtualTreeGetChildNodes != null)
                VirtualTreeGetChildNodes(this, info);
            return info.Children ?? new object[0];
        }

        private TreeListNode CreateNode(object record)
        {
            TreeListNode node = new TreeListNode(this, record);
            UpdateNode(node);
            return node;
        }

        private void UpdateNode(TreeListNode node)
        {
            TreeListColumn text = TextColumn;
            node.Text = text != null ? System.Convert.ToString(GetValue(node.Data, text)) : string.Empty;
            foreach (TreeListColumn column in Columns)
            {
                object value = GetValue(node.Data, column);
                if (value is bool)
                {
                    _checkColumn = column;
                    CheckBoxes = true;
                    node.Checked = (bool)value;
                }
            }
            if (GetSelectImage == null)
                return;
            GetSelectImageEventArgs e = new GetSelectImageEventArgs(node, false);
            GetSelectImage(this, e);
            node.ImageIndex = e.NodeImageIndex;
            e = new GetSelectImageEventArgs(node, true);
            GetSelectImage(this, e);
            node.SelectedImageIndex = e.NodeImageIndex;
        }

        private static PropertyDescriptor Property(IList list, TreeListColumn column)
        {
            ITypedList typed = list as ITypedList;
            PropertyDescriptorCollection properties = typed != null ? typed.GetItemProperties(null)
                : list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : null;
            return properties != null && column.FieldName != null ? properties.Find(column.FieldName, false) : null;
        }

        private static void Walk(TreeNodeCollection nodes, System.Action<TreeListNode> action)
        {
            foreach (TreeListNode node in nodes)
            {
                action(node);
                Walk(node.Items, action);
            }
        }
    }

    /// <summary>
    /// The selected nodes, highlighted.
    /// </summary>
    public class TreeListMultiSelection : IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public int Count
        {
            get { return _nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public void Add(TreeListNode node)
        {
            if (_nodes.Contains(node))
                return;
            _nodes.Add(node);
            node.BackColor = System.Drawing.SystemColors.Highlight;
            node.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        public void Clear()
        {
            foreach (TreeListNode node in _nodes)
            {
                node.BackColor = System.Drawing.Color.Empty;
                node.ForeColor = System.Drawing.Color.Empty;
            }
            _nodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
