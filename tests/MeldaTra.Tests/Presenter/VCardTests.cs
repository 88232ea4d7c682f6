/*
 * Tests vCard import and export through the contact view's bar buttons, with ContactPresenter
 * built directly on a bare form instead of the full MainForm. Each test starts from an empty
 * Contacts folder and an empty store. Click arms a timer that fills in the modal file dialog and
 * presses its Open or Save button, then clicks the bar item, which returns once the dialog closes.
 * Imported waits until files, list rows and stored records agree, and Fields flattens a record
 * into one string so a whole contact compares in a single assertion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraTreeList.Nodes;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Model;
using MeldaTra.Model.Contact;
using MeldaTra.Presenter;
using MeldaTra.Tests.Model;
using MeldaTra.View.Contact;
using Xunit;

namespace MeldaTra.Tests.Presenter
{
    /// <summary>
    /// The vCard buttons of the contact view, answered by ContactPresenter over an empty Contacts
    /// folder; the file dialogs are answered by typing the file name and pressing their button.
    /// </summary>
    public class VCardTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly ContactView _view = new ContactView { Dock = DockStyle.Fill };
        private readonly ContactPresenter _presenter;
        private readonly string _root;

        public VCardTests()
        {
            ModelEnv.Init();
            _root = Path.Combine(ModelEnv.Root, "Contacts");
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
            Directory.CreateDirectory(_root);
            _form.Controls.Add(_view);
            _form.Show();
            // The presenter is created after the form is shown with the view inside it, and
            // Dispose quits it before disposing the form.
            _presenter = new ContactPresenter(_view, _form, false);
            // Waiting until the store holds no records means each test starts with an empty store
            // as well as an empty folder.
            ModelEnv.WaitFor(() => ModelEnv.Records().Count == 0);
        }

        public void Dispose()
        {
            _presenter.Quit();
            _form.Dispose();
        }

        /// <summary>
        /// Yields every descendant control depth first, each parent before its children, so
        /// controls nested inside panels are reached.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Clicks the bar button; the file dialog it opens gets the file name and its Open or Save
        /// button pressed.
        /// </summary>
        private void Click(string button, string fileName)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The first open modal form is taken to be the file dialog; until one appears, a
                // tick does nothing.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dlg == null)
                    return;
                timer.Dispose();
                // The last ComboBox in tree order is used as the file name box. The exact type
                // test skips subclasses of ComboBox.
                All(dlg).Last(c => c.GetType() == typeof(ComboBox)).Text = fileName;
                // Single fails the test unless exactly one button is captioned Open or Save.
                All(dlg).OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
            timer.Start();
            // The item is looked up by name across all of the view's tool strips, and the click
            // returns after the dialog closes.
            All(_view).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == button).PerformClick();
        }

        private string Vcf(string text)
        {
            string path = Path.Combine(ModelEnv.Root, Guid.NewGuid() + ".vcf");
            // vCard text uses CRLF line ends, so the LF ends of the test text are widened. A GUID
            // file name keeps every written file apart.
            File.WriteAllText(path, text.Replace("\n", "\r\n"));
            return path;
        }

        /// <summary>
        /// Waits for the UI pass to write the files and the list to show the contacts.
        /// </summary>
        private List<XPOContact> Imported(int count)
        {
            // A matching file count is not enough on its own: the list must also show the rows,
            // and every record must have ChangeType.None, meaning no change is still waiting to be
            // written.
            ModelEnv.WaitFor(() => Directory.GetFiles(_root, "*.contact").Length == count && _view.ContactList.Nodes.Count == count &&
                ModelEnv.Records().All(r => r.ChangeType == ChangeType.None));
            return ModelEnv.Records();
        }

        private static string Fields(XPOContact c)
        {
            // Street lines and notes are joined with "/", a null street and a null birthday become
            // empty, and dates are written as yyyy-MM-dd. Email and Phone come right before
            // FilterPath at the end.
            return string.Join("|", c.Title, c.FirstName, c.MiddleName, c.LastName, c.FormattedName, c.HomeEmail, c.WorkEmail, c.HomePhone,
                c.WorkPhone, c.MobilePhone, c.FaxPhone, string.Join("/", c.HomeStreet ?? new List<string>()), c.HomeCity, c.HomeState,
                c.HomeZipCode, c.HomeCountry, c.Birthday?.ToString("yyyy-MM-dd"), string.Join("/", c.Notes), c.Email, c.Phone, c.FilterPath);
        }

        [Fact]
        public void ThreeZeroFileWithTwoCardsImportsTwoContactsThatExportAndReadBackEqual()
        {
            // Two 3.0 cards: TYPE values both comma-separated and repeated, an escaped comma and
            // newline in NOTE, a two-line street, and BDAY with and without dashes.
            Click("_importVcfBtn", Vcf(@"BEGIN:VCARD
VERSION:3.0
N:Doe;Jane;Q;Dr.;
FN:Jane Doe
EMAIL;TYPE=INTERNET,HOME:jane@home.example
EMAIL;TYPE=INTERNET;TYPE=WORK:jane@work.example
TEL;TYPE=HOME,VOICE:111
TEL;TYPE=WORK:222
TEL;TYPE=CELL:333
ADR;TYPE=HOME:;;1 Main St\nFlat 2;Springfield;IL;62701;USA
BDAY:1980-05-17
NOTE:first\, line\nsecond
END:VCARD
BEGIN:VCARD
VERSION:3.0
N:Roe;Rick;;;
FN:Rick Roe
EMAIL;TYPE=HOME:rick@home.example
EMAIL;TYPE=WORK:rick@work.example
TEL;TYPE=HOME:444
TEL;TYPE=WORK:555
TEL;TYPE=CELL:666
ADR;TYPE=HOME:;;2 Side Rd;Shelbyville;;62565;USA
BDAY:19750101
NOTE:note
END:VCARD
"));
            List<XPOContact> first = Imported(2);
            // Email holds the home address and Phone the mobile number, and both records sit in
            // the Contacts root. The strings are sorted ordinally, and "D" sorts before "|", so
            // the card with a title comes first.
            Assert.Equal(new[] {
                "Dr.|Jane|Q|Doe|Jane Doe|jane@home.example|jane@work.example|111|222|333||1 Main St/Flat 2|Springfield|IL|62701|USA|1980-05-17|first, line/second|jane@home.example|333|" + _view.ContactRootPath,
                "|Rick||Roe|Rick Roe|rick@home.example|rick@work.example|444|555|666||2 Side Rd|Shelbyville||62565|USA|1975-01-01|note|rick@home.example|666|" + _view.ContactRootPath },
                first.Select(Fields).OrderBy(f => f, StringComparer.Ordinal));

            // Every row is selected, so the export writes both contacts.
            foreach (TreeListNode node in _view.ContactList.Nodes)
                _view.ContactList.Selection.Add(node);
            string export = Path.Combine(ModelEnv.Root, Guid.NewGuid() + ".vcf");
            Click("_exportVcfBtn", export);
            // Two BEGIN:VCARD lines show one card per selected contact.
            Assert.Equal(2, File.ReadAllLines(export).Count(l => l == "BEGIN:VCARD"));

            Click("_importVcfBtn", export);
            // Re-importing makes four records. The two whose Oid is not among the first import are
            // the read-back copies, and they must flatten to the same strings.
            List<XPOContact> again = Imported(4).Where(r => !first.Any(f => f.Oid == r.Oid)).ToList();
            Assert.Equal(first.Select(Fields).OrderBy(f => f, StringComparer.Ordinal), again.Select(Fields).OrderBy(f => f, StringComparer.Ordinal));
        }

        [Fact]
        public void TwoOneCardWithQuotedPrintableReadsRightAndFileWithoutCardImportsNothing()
        {
            // A file without BEGIN:VCARD adds no record. Nothing will appear, so the assertion
            // runs right after the click.
            Click("_importVcfBtn", Vcf("no card here\n"));
            Assert.Empty(ModelEnv.Records());

            // A 2.1 card with UTF-8 quoted-printable values, a bare QUOTED-PRINTABLE parameter,
            // bare TEL type words, and two continuation lines that start with a space: one folds
            // the city, the other follows a trailing "=" soft break in NOTE.
            Click("_importVcfBtn", Vcf(@"BEGIN:VCARD
VERSION:2.1
N;CHARSET=UTF-8;ENCODING=QUOTED-PRINTABLE:M=C3=BCller;J=C3=BCrgen
FN;CHARSET=UTF-8;QUOTED-PRINTABLE:J=C3=BCrgen M=C3=BCller
TEL;WORK;FAX:777
ADR;HOME:;;Hauptstr. 1;Berlin
 Mitte;;10115;DE
NOTE;ENCODING=QUOTED-PRINTABLE;CHARSET=UTF-8:Gr=C3=BC=C3=9Fe=0D=0Aaus K=C3=B6ln, soft=
 break
END:VCARD
"));
            // Only the fax number is given, so it is both FaxPhone and Phone. The folded city
            // reads "Berlin Mitte", and the encoded line break in NOTE splits it into two notes.
            Assert.Equal("|Jürgen||Müller|Jürgen Müller||||||777|Hauptstr. 1|Berlin Mitte||10115|DE||Grüße/aus Köln, soft break||777|" + _view.ContactRootPath,
                Fields(Imported(1).Single()));
        }
    }
}
