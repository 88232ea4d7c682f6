/*
 * Tests FolderBrowserTreeList on its own over a temporary tree holding Work, Work/Clients and
 * Family. It covers the node layout with and without the all-contacts entry, focus to SelectedPath
 * and SelectedName, renaming through SetFocusedValue, and auto-focus of a new folder. It also
 * covers FolderBrowserDialogEx's first focus and OK result, and DynamicFolder's folder name rules.
 * Each instance owns a GUID-named directory that Dispose deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using MeldaTra.View.Contact;
using Xunit;

namespace MeldaTra.Tests.View
{
    public class FolderTreeTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so the directory name is a single
        /// token.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "MeldaTraFolders" + Guid.NewGuid().ToString("N"));
        private readonly FolderBrowserTreeList _tree = new FolderBrowserTreeList();

        public FolderTreeTests()
        {
            Directory.CreateDirectory(Path.Combine(_root, "Work", "Clients"));
            Directory.CreateDirectory(Path.Combine(_root, "Family"));
            // The columns as FolderBrowserDialogEx's designer and resources give them.
            _tree.Columns.AddRange(new[] {
                new TreeListColumn { FieldName = "DisplayName", VisibleIndex = 0 },
                new TreeListColumn { FieldName = "Path" },
                new TreeListColumn { FieldName = "Type" } });
        }

        public void Dispose()
        {
            _tree.Dispose();
            Directory.Delete(_root, true);
        }

        [Fact]
        public void NodesShowAllContactsThenTheRootFolderAndItsSubfolders()
        {
            // true puts the "All Contacts" node before the root, and that node has no path. With
            // false, the root itself is node 0.
            _tree.SetRootFolder(_root, true);

            Assert.Equal(2, _tree.Nodes.Count);
            Assert.Equal("All Contacts", _tree.Nodes[0].Text);
            Assert.Null(_tree.GetNodePath(_tree.Nodes[0]));
            Assert.Equal(_root, _tree.GetNodePath(_tree.Nodes[1]));
            var folders = _tree.Nodes[1].Nodes;
            // Subfolders are sorted by name: Family comes before Work even though Work was created
            // first.
            Assert.Equal(new[] { "Family", "Work" }, new[] { folders[0].Text, folders[1].Text });
            Assert.Equal(Path.Combine(_root, "Work"), _tree.GetNodePath(folders[1]));
            Assert.Equal(Path.Combine(_root, "Work", "Clients"), _tree.GetNodePath(folders[1].Nodes[0]));

            _tree.SetRootFolder(_root, false);
            Assert.Equal(_root, _tree.GetNodePath(_tree.Nodes[0]));
        }

        [Fact]
        public void FocusedNodeSetsSelectedPathAndName()
        {
            _tree.SetRootFolder(_root, false);
            _tree.FocusedNode = _tree.Nodes[0].Nodes[1];
            Assert.Equal(Path.Combine(_root, "Work"), _tree.SelectedPath);
            Assert.Equal("Work", _tree.SelectedName);

            // With no focused node, both values are empty strings, not null.
            _tree.FocusedNode = null;
            Assert.Equal(string.Empty, _tree.SelectedPath);
            Assert.Equal(string.Empty, _tree.SelectedName);
        }

        [Fact]
        public void EditedNameIsRefusedWhenInvalidOrTooLongElseRenamesTheFolder()
        {
            _tree.SetRootFolder(_root, false);
            var work = _tree.Nodes[0].Nodes[1];
            _tree.FocusedNode = work;

            // A name containing "?" and a 250-character name are both refused. Each call returns
            // false and leaves the folder untouched.
            Assert.False(_tree.SetFocusedValue("Work?"));
            Assert.False(_tree.SetFocusedValue(new string('x', 250)));
            Assert.True(Directory.Exists(Path.Combine(_root, "Work")));

            // A valid name renames the directory on disk along with its subfolders, and updates
            // the node text and the child nodes' paths in place.
            Assert.True(_tree.SetFocusedValue("Job"));
            Assert.False(Directory.Exists(Path.Combine(_root, "Work")));
            Assert.True(Directory.Exists(Path.Combine(_root, "Job", "Clients")));
            Assert.Equal("Job", work.Text);
            Assert.Equal(Path.Combine(_root, "Job", "Clients"), _tree.GetNodePath(work.Nodes[0]));
        }

        [Fact]
        public void CreatedFolderAtAutoFocusPathTakesTheFocus()
        {
            using (var form = new Form())
            {
                _tree.SetRootFolder(_root, true);
                form.Controls.Add(_tree);
                form.Show();
                // Both settings are made before the directory is created, so the tree can react
                // when the folder appears.
                _tree.AutoFocusPath = string.Format("{0}\\{1}", Path.Combine(_root, "Work", "Clients"), "New Folder");
                _tree.AutoFocusNew = true;
                Directory.CreateDirectory(Path.Combine(_root, "Work", "Clients", "New Folder"));

                var watch = Stopwatch.StartNew();
                // The tree notices the folder on later UI messages, so the loop pumps them until
                // the name matches or 5 seconds pass. A timeout then shows up as a wrong path.
                while (_tree.SelectedName != "New Folder" && watch.ElapsedMilliseconds < 5000)
                    Application.DoEvents();
                Assert.Equal(Path.Combine(_root, "Work", "Clients", "New Folder"), _tree.SelectedPath);
            }
        }

        [Fact]
        public void DialogFocusesTheFirstNodeWhenShownAndOkReturnsTheChosenPath()
        {
            using (var dialog = new FolderBrowserDialogEx { RootPath = _root })
            {
                // Showing the dialog focuses the first node, the root here, so SelectedPath is the
                // root before anything is chosen.
                dialog.Show();
                Assert.Same(dialog.FolderTree.Nodes[0], dialog.FolderTree.FocusedNode);
                Assert.Equal(_root, dialog.SelectedPath);

                dialog.FolderTree.FocusedNode = dialog.FolderTree.Nodes[0].Nodes[0];
                // The OK button sets DialogResult.OK, and SelectedPath stays at the focused Family
                // folder.
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(Path.Combine(_root, "Family"), dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Empty and null names, a trailing dot or space, "?" and a tab are refused. An ordinary
        /// name with an inner space is accepted.
        /// </summary>
        [Theory]
        [InlineData("New Folder", true)]
        [InlineData("", false)]
        [InlineData(null, false)]
        [InlineData("name.", false)]
        [InlineData("name ", false)]
        [InlineData("a?b", false)]
        [InlineData("a\tb", false)]
        public void IsValidFolderNameFollowsWindowsRules(string name, bool valid)
        {
            Assert.Equal(valid, DynamicFolder.IsValidFolderName(name));
        }
    }
}
