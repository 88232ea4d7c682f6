/*
 * Feeds a DevExpress TreeList in virtual mode with the calendar's appointment labels and writes
 * the user's edits back to the database. Attach sets a root NodeData as the data source and
 * subscribes three handlers. When the tree asks for the root's children, every XPOAppointmentLabel
 * is read from a fresh calendar unit of work into leaf snapshots. Cells are served by mapping each
 * column's absolute index onto FieldList. An edit to Checked or DisplayName reloads the label by
 * Guid in a new unit of work, commits it, then raises both events. DataManager.InitDal for the
 * Calendar DAL must run before the tree loads, or the unit-of-work call throws
 * DalNotInitializedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraTreeList;
using DevExpress.Xpo;
using MeldaTra.Interfaces.Calendar;
using MeldaTra.Interfaces.Helper;
using System.Drawing;

namespace MeldaTra.Model.Calendar
{
    public class DynamicLabel
    {
        #region DataSource

        /// <summary>
        /// The tree this instance serves; it is assigned only by Attach.
        /// </summary>
        private TreeList _host;
        public void Attach(TreeList host)
        {
            _host = host;
            // The root node carries no label data; its children are produced on demand by
            // VirtualTreeGetChildNodes.
            _host.DataSource = new NodeData();
            _host.VirtualTreeGetChildNodes += new VirtualTreeGetChildNodesEventHandler(VirtualTreeGetChildNodes);
            _host.VirtualTreeGetCellValue += new VirtualTreeGetCellValueEventHandler(VirtualTreeGetCellValue);
            // This handler is the only instance one, because it raises this object's events; the
            // other two handlers are static.
            _host.VirtualTreeSetCellValue += new VirtualTreeSetCellValueEventHandler(VirtualTreeSetCellValue);
        }

        #endregion

        #region DynamicList Implementation

        /// <summary>
        /// Root nodes get the label list as children, while Leaf nodes get none.
        /// </summary>
        private enum NodeType
        {
            Root = 0,
            Leaf = 1,
        }

        /// <summary>
        /// Member values must match the tree's column AbsoluteIndex: 0 Guid, 1 Checked, 2 Icon, 3
        /// DisplayName. A column at index 4 or above casts to an undefined value, matches no case,
        /// and its cell stays empty.
        /// </summary>
        public enum FieldList
        {
            [System.ComponentModel.Description("Guid")]
            Guid = 0,
            [System.ComponentModel.Description("Checked")]
            Checked,
            [System.ComponentModel.Description("Icon")]
            Icon,
            [System.ComponentModel.Description("DisplayName")]
            DisplayName,
        }

        /// <summary>
        /// A read-only snapshot of one label, copied when the children are loaded.
        /// VirtualTreeSetCellValue does not update it after a commit.
        /// </summary>
        private class NodeData
        {
            /// <summary>
            /// Builds a Leaf node from a persistent label.
            /// </summary>
            public NodeData(IXPOAppointmentLabel<XPOAppointment> label)
                : this(NodeType.Leaf, label.Guid, label.Checked, label.Icon, label.DisplayName)
            { }

            private NodeData(NodeType type, Guid guid, bool @checked, Image icon, string displayName)
            {
                Type = type;
                Guid = guid;
                Checked = @checked;
                Icon = icon;
                DisplayName = displayName;
            }

            /// <summary>
            /// Builds the root node; Guid stays Guid.Empty and the other values keep their
            /// defaults.
            /// </summary>
            public NodeData()
                : this(NodeType.Root)
            { }

            private NodeData(NodeType type)
            {
                Type = type;
            }

            public NodeType Type { get; private set; }
            public Guid Guid { get; private set; }
            public bool Checked { get; private set; }
            public Image Icon { get; private set; }
            public string DisplayName { get; private set; }
        }

        public delegate void LabelChangedEvent();
        /// <summary>
        /// Raised after every committed edit, whichever column changed.
        /// </summary>
        public event LabelChangedEvent LabelChanged;

        public delegate void LabelCheckedChangedEvent();
        public event LabelCheckedChangedEvent LabelCheckedChanged;

        /// <summary>
        /// Does nothing when nobody has subscribed.
        /// </summary>
        private void InvokeLabelCheckedChanged()
        {
            if (LabelCheckedChanged != null)
                LabelCheckedChanged();
        }

        private void InvokeLabelChanged()
        {
            if (LabelChanged != null)
                LabelChanged();
        }

        #region VirtualMode

        /// <summary>
        /// Only a Root node gets children. A leaf, or a node that isn't a NodeData, gets null,
        /// which the tree treats as having no children.
        /// </summary>
        private static void VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo info)
        {
            NodeData n = info.Node as NodeData;

            List<NodeData> l = null;
            if (n != null)
                switch (n.Type)
                {
                    case NodeType.Root:
                        l = GetLabelList();
                        break;
                    default:
                        break;
                }
            info.Children = l;
        }

        /// <summary>
        /// Copies every stored label into a new leaf node. The unit of work is disposed before
        /// returning, so the nodes keep copied values rather than the XPO objects. The result is an
        /// empty list when no labels exist.
        /// </summary>
        private static List<NodeData> GetLabelList()
        {
            List<NodeData> result = new List<NodeData>();
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                XPCollection<XPOAppointmentLabel> labels = new XPCollection<XPOAppointmentLabel>(uow);
                foreach (var label in labels)
                    result.Add(new NodeData(label));
            }
            return result;
        }

        private static void VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo info)
        {
            NodeData n = info.Node as NodeData;
            if (n == null)
                return;

            // The column's position, not its caption, selects the field (see FieldList).
            FieldList ac = (FieldList)info.Column.AbsoluteIndex;

            switch (ac)
            {
                case FieldList.Guid:
                    info.CellData = n.Guid;
                    return;
                case FieldList.Checked:
                    info.CellData = n.Checked;
                    return;
                case FieldList.Icon:
                    info.CellData = n.Icon;
                    return;
                case FieldList.DisplayName:
                    info.CellData = n.DisplayName;
                    return;
            }
        }
        
        /// <summary>
        /// This method is called when the user changed a value in the client (in the TreeList) 
        /// and now this vlaue commit to the Host (in the store, db, xml, etc...).
        /// </summary>
        /// <param name="sender">Sender of the event (TreeList)</param>
        /// <param name="info">Info of the event (Node, Column, old and new values)</param>
        private void VirtualTreeSetCellValue(object sender, VirtualTreeSetCellValueInfo info)
        {
            NodeData n = info.Node as NodeData;
            if (n == null)
                return;

            FieldList ac = (FieldList)info.Column.AbsoluteIndex;
            bool needCommit = false;

            // Each edit opens its own unit of work, and the label is fetched again by key because
            // NodeData holds only copied values.
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                // If the label was deleted since the tree loaded, this is null: nothing is
                // committed and no event is raised.
                XPOAppointmentLabel label = uow.GetObjectByKey<XPOAppointmentLabel>(n.Guid);
                if (label != null)
                {
                    // Only Checked and DisplayName are written back; edits to the Guid or Icon
                    // columns leave needCommit false.
                    switch (ac)
                    {
                        case FieldList.Checked:
                            label.Checked = (bool)info.NewCellData;
                            needCommit = true;
                            break;
                        case FieldList.DisplayName:
                            label.DisplayName = (string)info.NewCellData;
                            // MenuCaption is kept equal to the display name.
                            label.MenuCaption = (string)info.NewCellData;
                            needCommit = true;
                            break;
                    }
                }

                // Returning inside the using block still disposes the unit of work.
                if (!needCommit)
                    return;

                uow.CommitChanges();
                // Both events fire for either kind of edit, Checked first and then the general
                // change.
                InvokeLabelCheckedChanged();
                InvokeLabelChanged();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Does nothing; Attach must be called before the object serves a tree.
        /// </summary>
        public DynamicLabel()
        {
        }
    }
}
