/*
 * Drives the contact screen end to end. Each test writes .contact XML files into fresh Family and
 * Work subfolders of the Contacts root, opens the launcher's MainForm and waits until the contact
 * list shows the expected count. It then acts through the real controls, found by name, and checks
 * both the list and the files on disk. Tool strip buttons are clicked with PerformClick, and any
 * modal dialog they open is answered by a timer that Answer arms beforehand, because the click
 * blocks until the dialog closes. Start must run before any helper that reads _view, List or
 * Folders, and Dispose assumes it did.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MeldaTra.Launcher;
using MeldaTra.Tests.Model;
using MeldaTra.View.Contact;
using Xunit;

namespace MeldaTra.Tests.Presenter
{
    /// <summary>
    /// The contact view and its presenter as MasterPresenter puts them into the launcher's MainForm,
    /// over the Contacts folder of ModelEnv's USERPROFILE. Modal dialogs are answered by a timer.
    /// </summary>
    public class ContactPresenterTests : IDisposable
    {
        /// <summary>
        /// _root is the Contacts folder under ModelEnv.Root, and _family and _work are its two
        /// subfolders. xUnit builds a new instance for every test, so they are recreated empty each
        /// time.
        /// </summary>
        private readonly string _root;
        private readonly string _family;
        private readonly string _work;
        /// <summary>
        /// _form and _view stay null until Start runs. Dispose closes _form, so a test that never
        /// calls Start would fail in Dispose.
        /// </summary>
        private MainForm _form;
        private ContactView _view;

        public ContactPresenterTests()
        {
            // Init is called before Root is read, so the paths below are built once ModelEnv is
            // set up.
            ModelEnv.Init();
            _root = Path.Combine(ModelEnv.Root, "Contacts");
            // Deleting the whole tree clears files left by an earlier test, so each test sees only
            // the contacts it writes itself.
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
            _family = Path.Combine(_root, "Family");
            _work = Path.Combine(_root, "Work");
            // CreateDirectory also creates the missing Contacts parent, so the root and both
            // subfolders exist before the form opens.
            Directory.CreateDirectory(_family);
            Directory.CreateDirectory(_work);
        }

        public void Dispose()
        {
            _form.Close();
            _form.Dispose();
        }

        /// <summary>
        /// Writes one contact named "Family, Given.contact", with the same text as FormattedName;
        /// that text is what the list shows and what Contact() looks up. A null email leaves out
        /// the whole EmailAddressCollection, giving a contact with no address, which the send-mail
        /// test relies on.
        /// </summary>
        private static void WriteContact(string folder, string given, string family, string email)
        {
            string mail = email == null ? "" : "<c:EmailAddressCollection><c:EmailAddress><c:Address>" + email +
                "</c:Address><c:LabelCollection><c:Label>Personal</c:Label></c:LabelCollection></c:EmailAddress></c:EmailAddressCollection>";
            File.WriteAllText(Path.Combine(folder, family + ", " + given + ".contact"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><c:contact c:Version=\"1\" xmlns:c=\"http://schemas.microsoft.com/Contact\">" +
                "<c:NameCollection><c:Name><c:FormattedName>" + family + ", " + given + "</c:FormattedName><c:GivenName>" + given +
                "</c:GivenName><c:FamilyName>" + family + "</c:FamilyName></c:Name></c:NameCollection>" + mail + "</c:contact>");
        }

        /// <summary>
        /// contacts is the number of files written beforehand. Waiting for the list to reach that
        /// count makes sure the initial load has finished before the test acts. With 0 the wait can
        /// pass at once.
        /// </summary>
        private void Start(int contacts)
        {
            _form = new MainForm();
            _form.Show();
            _view = (ContactView)_form.Controls.Find("_contactView", true)[0];
            ModelEnv.WaitFor(() => List.Nodes.Count == contacts);
        }

        private TreeList List
        {
            get { return _view.ContactList; }
        }

        private FolderBrowserTreeList Folders
        {
            get { return (FolderBrowserTreeList)_view.Controls.Find("_folderTree", true)[0]; }
        }

        /// <summary>
        /// Contacts (the root folder) or one of its subfolders.
        /// </summary>
        private TreeListNode Folder(string name = null)
        {
            // Node 0 is the entry for all folders, which gives a null SelectedPath below, and node
            // 1 is the Contacts root. Single throws if a subfolder name is missing or repeated.
            TreeListNode root = Folders.Nodes[1];
            return name == null ? root : root.Nodes.Cast<TreeListNode>().Single(n => n.Text == name);
        }

        private TreeListNode Contact(string name)
        {
            // Single fails the lookup when no row, or more than one row, carries the text, so the
            // tests need distinct contact names.
            return List.Nodes.Cast<TreeListNode>().Single(n => n.Text == name);
        }

        private string[] Names()
        {
            // Sorted so the assertions don't depend on the order of the list rows.
            return List.Nodes.Cast<TreeListNode>().Select(n => n.Text).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// For buttons that open a modal dialog, PerformClick returns only after the dialog closes,
        /// which is why Answer is armed before Click.
        /// </summary>
        private void Click(string button)
        {
            ((ToolStrip)_view.Controls.Find("_mainBar", true)[0]).Items[button].PerformClick();
        }

        /// <summary>
        /// Once a form of type T shows (by type name: MessageBox's form is internal), answer it.
        /// </summary>
        private static void Answer<T>(Action<T> answer, string typeName = null) where T : Form
        {
            // A WinForms timer rather than a thread: its Tick runs on the UI thread inside the
            // modal dialog's own message loop, so the answer touches the dialog's controls on
            // their own thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Matches by type name, with typeName used instead for forms whose type can't be
                // written here. The Visible check skips hidden forms, and every tick does nothing
                // until such a form appears.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == (typeName ?? typeof(T).Name));
                if (form == null)
                    return;
                // The timer is disposed before answering, so the answer runs once even if the
                // dialog stays open for a few more ticks.
                timer.Dispose();
                answer((T)form);
            };
            timer.Start();
        }

        private static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// The preview follows the focused contact, a focused folder narrows the list and sets
        /// SelectedPath, and the all-folders node resets the path to null, so the search box
        /// filters across every folder.
        /// </summary>
        [Fact]
        public void FocusedContactFillsThePreviewFolderAndSearchTextFilterTheList()
        {
            WriteContact(_family, "Ann", "Lee", "ann@example.com");
            WriteContact(_work, "Bob", "Stone", "bob@example.com");
            Start(2);

            List.FocusedNode = Contact("Lee, Ann");
            // The address labelled Personal in the file shows up as the home e-mail in the
            // preview.
            Assert.Equal("ann@example.com", _view.Controls.Find("_contactInfoHomeEmail", true)[0].Text);

            Folders.FocusedNode = Folder("Work");
            Assert.Equal(_work, _view.SelectedPath);
            Assert.Equal(new[] { "Stone, Bob" }, Names());

            // Node 0 spans both folders, so the search text alone narrows the two contacts down to
            // one.
            Folders.FocusedNode = Folders.Nodes[0];
            Assert.Null(_view.SelectedPath);
            _view.Controls.Find("_searchBox", true)[0].Text = "Ann";
            Assert.Equal(new[] { "Lee, Ann" }, Names());
        }

        [Fact]
        public void NewEditAndDeleteWriteTheContactFileAndCancelChangesNothing()
        {
            Start(0);
            Folders.FocusedNode = Folder("Family");
            // Armed before the click, since the new-contact button opens InfoEdit modally.
            Answer<InfoEdit>(edit =>
            {
                edit.FirstName = "Jane";
                edit.LastName = "Doe";
                Press(edit, "_okBtn");
            });
            Click("_newContactBtn");
            // The list updates asynchronously, so the test waits rather than asserting at once.
            ModelEnv.WaitFor(() => List.Nodes.Count == 1);
            // The presenter chooses the file name, so the test takes the only file in Family
            // instead of building the name.
            string file = Directory.GetFiles(_family).Single();
            Assert.Contains("<c:GivenName>Jane</c:GivenName>", File.ReadAllText(file));

            // Edit acts on the focused contact, so the single row is focused first.
            List.FocusedNode = List.Nodes[0];
            Answer<InfoEdit>(edit =>
            {
                Assert.Equal("Jane", edit.FirstName);
                edit.Company = "Acme";
                Press(edit, "_okBtn");
            });
            Click("_editContactBtn");
            ModelEnv.WaitFor(() => File.ReadAllText(file).Contains("<c:Company>Acme</c:Company>"));

            // The last write time is kept to prove that cancelling writes nothing, not even the
            // same content again.
            DateTime written = File.GetLastWriteTimeUtc(file);
            Answer<InfoEdit>(edit => Press(edit, "_cancelBtn"));
            Click("_newContactBtn");
            // A cancel leaves no change to wait for, so the test sleeps and pumps pending messages
            // once, giving any unwanted write or list update a chance to show.
            Thread.Sleep(500);
            Application.DoEvents();
            Assert.Equal(new[] { file }, Directory.GetFiles(_family));
            Assert.Equal(written, File.GetLastWriteTimeUtc(file));
            Assert.Equal(1, List.Nodes.Count);

            List.FocusedNode = List.Nodes[0];
            Click("_deleteContactBtn");
            // No answer is armed, so deleting a contact must open no dialog; both the file and the
            // list row must disappear.
            ModelEnv.WaitFor(() => !File.Exists(file) && List.Nodes.Count == 0);
        }

        [Fact]
        public void MoveAndCopyPutTheFileInTheChosenFolder()
        {
            WriteContact(_family, "Ann", "Lee", null);
            Start(1);
            // Nodes[0] is the dialog's root, and Nodes[1] under it is Work, because subfolders are
            // listed by name with Family first.
            Action<FolderBrowserDialogEx> chooseWork = dlg =>
            {
                dlg.FolderTree.FocusedNode = dlg.FolderTree.Nodes[0].Nodes[1];
                Press(dlg, "_okButton");
            };

            List.FocusedNode = Contact("Lee, Ann");
            Answer(chooseWork);
            Click("_moveContactBtn");
            // Asserted straight after the click: the file is already in Work, under the same name,
            // when the click returns.
            Assert.True(File.Exists(Path.Combine(_work, "Lee, Ann.contact")));
            Assert.Empty(Directory.GetFiles(_family));
            // The folder watcher's pass moves the record too.
            Folders.FocusedNode = Folder("Work");
            ModelEnv.WaitFor(() => List.Nodes.Count == 1);

            List.FocusedNode = Contact("Lee, Ann");
            Answer(chooseWork);
            Click("_copyContactBtn");
            // The copy lands beside the moved file, so its name collides and gets a numbered
            // suffix: "Lee, Ann.contact" becomes "Lee, Ann (2).contact".
            Assert.True(File.Exists(Path.Combine(_work, "Lee, Ann (2).contact")));
            // Work now lists both the moved contact and its copy.
            ModelEnv.WaitFor(() => List.Nodes.Count == 2);
        }

        [Fact]
        public void NewFolderIsFocusedAndNumberedDeleteFolderAsksFirst()
        {
            Start(0);
            // The new folder is created inside the focused folder, here the Contacts root.
            Folders.FocusedNode = Folder();
            Click("_newFolderBtn");
            Assert.True(Directory.Exists(Path.Combine(_root, "New Folder")));
            // The node appears only once the tree picks up the new directory, and it must then
            // take the focus.
            ModelEnv.WaitFor(() => Folders.FocusedNode != null && Folders.FocusedNode.Text == "New Folder");

            Folders.FocusedNode = Folder();
            Click("_newFolderBtn");
            // A second folder with the same base name gets " (2)" appended.
            string second = Path.Combine(_root, "New Folder (2)");
            Assert.True(Directory.Exists(second));
            ModelEnv.WaitFor(() => Folders.FocusedNode != null && Folders.FocusedNode.Text == "New Folder (2)");

            // typeName names the message box form, and setting DialogResult closes it with that
            // answer. New Folder (2) is still focused: No keeps the folder, and Yes deletes it.
            Answer<Form>(box => box.DialogResult = DialogResult.No, "MessageBoxForm");
            Click("_deleteFolderBtn");
            Assert.True(Directory.Exists(second));
            Answer<Form>(box => box.DialogResult = DialogResult.Yes, "MessageBoxForm");
            Click("_deleteFolderBtn");
            Assert.False(Directory.Exists(second));
        }

        /// <summary>
        /// Under Mono the link goes to xdg-open; a script of that name first on PATH shows what was
        /// handed over.
        /// </summary>
        [Fact]
        public void SendMailOpensOneMailtoWithTheAddressesOfTheChosenContacts()
        {
            // Three contacts in two folders, the third with no e-mail address.
            WriteContact(_family, "Ann", "Lee", "ann@example.com");
            WriteContact(_work, "Bob", "Stone", "bob@example.com");
            WriteContact(_work, "Cid", "Roe", null);
            string bin = Path.Combine(ModelEnv.Root, "bin");
            string marker = Path.Combine(bin, "opened");
            string script = Path.Combine(bin, "xdg-open");
            Directory.CreateDirectory(bin);
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > '" + marker + "'\n");
            // The script needs the execute bit to be run through PATH.
            Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // With bin first on PATH this script is found before any other xdg-open for the rest
            // of the process. The finally block restores the old PATH even when an assertion
            // fails.
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                Start(3);
                // The focused contact plus the two added to the selection make three chosen
                // contacts.
                List.FocusedNode = Contact("Lee, Ann");
                List.Selection.Add(Contact("Roe, Cid"));
                List.Selection.Add(Contact("Stone, Bob"));
                Click("_sendMailBtn");
                ModelEnv.WaitFor(() => File.Exists(marker));
                // A single mailto link with the addresses joined by commas. The contact without an
                // e-mail adds nothing, not even an empty entry, and Trim drops the newline that
                // echo writes.
                Assert.Equal("mailto:ann@example.com,bob@example.com", File.ReadAllText(marker).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
