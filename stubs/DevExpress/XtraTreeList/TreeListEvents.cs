// Stand-in for DevExpress XtraTreeList (not the DevExpress product): the events the tree raises,
// their arguments and its option holders (these change nothing).
using System;
using System.Collections;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);
    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);
    public delegate void VirtualTreeSetCellValueEventHandler(object sender, VirtualTreeSetCellValueInfo e);
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The handler puts the children of Node (the DataSource itself for the top level) into
    /// Children; null means none.
    /// </summary>
    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; private set; }
        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object newCellData)
        {
            Node = node;
            Column = column;
            NewCellData = newCellData;
        }

        public object Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object NewCellData { get; private set; }
    }

    /// <summary>
    /// Asked once for a node's image (FocusedNode false) and once for its image while focused.
    /// </summary>
    public class GetSelectImageEventArgs : EventArgs
    {
        internal GetSelectImageEventArgs(TreeListNode node, bool focusedNode)
        {
            Node = node;
            FocusedNode = focusedNode;
            NodeImageIndex = -1;
        }

        public TreeListNode Node { get; private set; }
        public bool FocusedNode { get; private set; }
        public int NodeImageIndex { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// The only option the stand-in honours: without it labels and check boxes cannot be edited.
        /// </summary>
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowRoot { get; set; }
        public bool ShowVertLines { get; set; }
    }
}
