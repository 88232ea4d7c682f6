// Stand-in for DevExpress XtraTreeList (not the DevExpress product): a column names the field its
// cells show; the first visible column gives the node's text.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// -1 hides the column; the designer leaves it to the form's resources.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList _owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            _owner = owner;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.AbsoluteIndex = index;
            _owner.Reload();
        }
    }
}
