using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace MeldaTra.View.Contact
{
    /// <summary>
    /// Feeds the contact folders under a root folder to a TreeList in virtual mode, renames a
    /// folder whose name is edited and refreshes the tree when folders change on disk.
    /// </summary>
    public class DynamicFolder
    {
        #region DataSource

        private TreeList _host;
        private readonly NodeData _root;
        private readonly FileSystemWatcher _watcher;

        /// <summary>
        /// The watcher reports on the tree's thread and stops when the tree is disposed.
        /// </summary>
        public DynamicFolder(string root, bool showAllContacts, TreeList treeList)
        {
            _root = new NodeData(root, showAllContacts);
            _watcher = new FileSystemWatcher(root)
            {
                IncludeSubdirectories = true,
                NotifyFilter = NotifyFilters.DirectoryName,
                SynchronizingObject = treeList
            };
            _watcher.Created += FolderChanged;
            _watcher.Deleted += FolderChanged;
            _watcher.Renamed += FolderChanged;
            _watcher.EnableRaisingEvents = true;
            treeList.Disposed += (sender, e) => _watcher.Dispose();
        }

        /// <summary>
        /// Setting the root node as DataSource starts virtual mode; the tree then asks for its
        /// children through the handlers below.
        /// </summary>
        public void Attach(TreeList host)
        {
            _host = host;
            _host.SelectImageList = new ImageList();
            _host.SelectImageList.Images.AddRange(new System.Drawing.Image[] {
                DynamicFolderResources.AllContacts,
                DynamicFolderResources.Contact,
                DynamicFolderResources.Folder_Close,
                DynamicFolderResources.Folder_Open });
            _host.DataSource = _root;
            _host.VirtualTreeGetChildNodes += new VirtualTreeGetChildNodesEventHandler(VirtualTreeGetChildNodes);
            _host.VirtualTreeGetCellValue += new VirtualTreeGetCellValueEventHandler(VirtualTreeGetCellValue);
            _host.VirtualTreeSetCellValue += new VirtualTreeSetCellValueEventHandler(VirtualTreeSetCellValue);
            _host.GetSelectImage += new GetSelectImageEventHandler(GetSelectImage);
        }

        #endregion

        #region properties

        /// <summary>
        /// When set, the folder created at AutoFocusPath takes the focus as soon as the tree shows it.
        /// </summary>
        public bool AutoFocusNew { get; set; }
        public string AutoFocusPath { get; set; }

        public static string InvalidFolderNameText
        {
            get { return Interfaces.Strings.ContactInvalidFolderName; }
        }

        private const string ReservedChars = "\\/:*?\"<>|";

        #endregion

        /// <summary>
        /// A name Windows refuses for a folder: empty, ending with a dot or a space, or holding a
        /// reserved or control character.
        /// </summary>
        public static bool IsValidFolderName(string name)
        {
            return !string.IsNullOrEmpty(name) && !name.EndsWith(".") && !name.EndsWith(" ")
                && name.All(c => c >= ' ' && ReservedChars.IndexOf(c) < 0);
        }

        #region DynamicList Implementation

        /// <summary>
        /// Root is the DataSource node; its children are All Contacts (when shown) and Contacts, the
        /// root folder itself, whose subfolders are Folder nodes. The values are the image indices
        /// (Root is never shown).
        /// </summary>
        private enum NodeType
        {
            AllContacts = 0,
            Contacts = 1,
            Folder = 2,
            Root = -1,
        }

        /// <summary>
        /// Values must match the TreeList column AbsoluteIndex order, because the handlers cast the
        /// index straight to this enum.
        /// </summary>
        public enum FieldList
        {
            [System.ComponentModel.Description("DisplayName")]
            DisplayName = 0,
            [System.ComponentModel.Description("Path")]
            Path,
            [System.ComponentModel.Description("Type")]
            Type,
        }

        /// <summary>
        /// A folder's path follows its parent's, so renaming a folder also moves the nodes below it.
        /// All Contacts has no path.
        /// </summary>
        private class NodeData
        {
            private readonly string _path;

            public NodeData(string root, bool showAllContacts)
            {
                Type = NodeType.Root;
                _path = root;
                ShowAllContacts = showAllContacts;
            }

            public NodeData(NodeType type, NodeData parent, string name)
            {
                Type = type;
                Parent = parent;
                Name = name;
            }

            public NodeType Type { get; private set; }
            public NodeData Parent { get; private set; }
            public bool ShowAllContacts { get; private set; }
            public string Name { get; set; }

            public string Path
            {
                get
                {
                    switch (Type)
                    {
                        case NodeType.Root:
                            return _path;
                        case NodeType.Contacts:
                            return Parent.Path;
                        case NodeType.Folder:
                            return System.IO.Path.Combine(Parent.Path, Name);
                    }
                    return null;
                }
            }
        }

        #region VirtualMode

        private static void VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo info)
        {
            NodeData n = info.Node as NodeData;

            List<NodeData> l = new List<NodeData>();
            if (n != null)
                switch (n.Type)
                {
                    case NodeType.Root:
                        if (n.ShowAllContacts)
                            l.Add(new NodeData(NodeType.AllContacts, n, Interfaces.Strings.ContactAllContacts));
                        l.Add(new NodeData(NodeType.Contacts, n, new DirectoryInfo(n.Path).Name));
                        break;
                    case NodeType.Contacts:
                    case NodeType.Folder:
                        // A folder that is gone or cannot be read shows no subfolders.
                        if (Directory.Exists(n.Path))
                            foreach (string folder in Directory.GetDirectories(n.Path).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                                l.Add(new NodeData(NodeType.Folder, n, System.IO.Path.GetFileName(folder)));
                        break;
                }
            info.Children = l;
        }

        private static void VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo info)
        {
            NodeData n = info.Node as NodeData;
            if (n == null)
                return;

            FieldList ac = (FieldList)info.Column.AbsoluteIndex;

            switch (ac)
            {
                case FieldList.DisplayName:
                    info.CellData = n.Name;
                    return;
                case FieldList.Path:
                    info.CellData = n.Path;
                    return;
                case FieldList.Type:
                    info.CellData = n.Type;
                    return;
            }
        }

        /// <summary>
        /// A new name in column 0 renames the folder on disk. All Contacts and the root folder keep
        /// their names; a move that fails leaves the old name.
        /// </summary>
        private static void VirtualTreeSetCellValue(object sender, VirtualTreeSetCellValueInfo info)
        {
            NodeData n = info.Node as NodeData;
            string name = info.NewCellData as string;
            if (n == null || n.Type != NodeType.Folder || name == n.Name)
                return;

            FieldList ac = (FieldList)info.Column.AbsoluteIndex;
            switch (ac)
            {
                case FieldList.DisplayName:
                    try
                    {
                        Directory.Move(n.Path, System.IO.Path.Combine(n.Parent.Path, name));
                        n.Name = name;
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// The focused folder shows the open folder image.
        /// </summary>
        private static void GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            NodeType type = (NodeType)e.Node[(int)FieldList.Type];
            e.NodeImageIndex = (int)type + (type == NodeType.Folder && e.FocusedNode ? 1 : 0);
        }

        #endregion

        #endregion

        private void FolderChanged(object sender, FileSystemEventArgs e)
        {
            if (_host == null)
                return;
            _host.RefreshDataSource();
            if (AutoFocusNew && e.ChangeType == WatcherChangeTypes.Created && SamePath(e.FullPath, AutoFocusPath))
                FocusPath(AutoFocusPath);
        }

        /// <summary>
        /// Expands the nodes down to the folder at path and focuses it.
        /// </summary>
        private void FocusPath(string path)
        {
            TreeListNodes nodes = _host.Nodes;
            for (int i = 0; i < nodes.Count; i++)
            {
                string p = (string)nodes[i][(int)FieldList.Path];
                if (p == null)
                    continue;
                if (SamePath(p, path))
                {
                    _host.FocusedNode = nodes[i];
                    return;
                }
                if (Normalize(path).StartsWith(Normalize(p) + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    nodes[i].Expand();
                    nodes = nodes[i].Nodes;
                    i = -1;
                }
            }
        }

        /// <summary>
        /// Paths built with "{0}\\{1}" (as ContactData builds them) match the watcher's paths on
        /// Mono too.
        /// </summary>
        private static bool SamePath(string a, string b)
        {
            return a != null && b != null && string.Equals(Normalize(a), Normalize(b), StringComparison.OrdinalIgnoreCase);
        }

        private static string Normalize(string path)
        {
            return path.Replace('\\', System.IO.Path.DirectorySeparatorChar).TrimEnd(System.IO.Path.DirectorySeparatorChar);
        }
    }
}
