// Stand-in for DevExpress XtraTreeList (not the DevExpress product): a node is a TreeView node that
// holds its record (bound mode) or its virtual node object and reads its cells from the tree.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        private readonly TreeList _owner;

        internal TreeListNode(TreeList owner, object data)
        {
            _owner = owner;
            Data = data;
        }

        internal object Data { get; private set; }
        internal bool Loaded { get; set; }
        internal TreeNodeCollection Items
        {
            get { return base.Nodes; }
        }

        public object this[int columnIndex]
        {
            get { return _owner.GetValue(Data, _owner.Columns[columnIndex]); }
        }

        public new TreeListNodes Nodes
        {
            get
            {
                _owner.LoadChildren(this);
                return new TreeListNodes(base.Nodes);
            }
        }
    }

    public class TreeListNodes : IEnumerable
    {
        private readonly TreeNodeCollection _items;

        internal TreeListNodes(TreeNodeCollection items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return (TreeListNode)_items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
