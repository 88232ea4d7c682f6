/*
 * Checks that contact records in the database follow the .contact XML files under the Contacts
 * folder, both on import and on export. The constructor wipes the folder, recreates it with a Work
 * subfolder and creates the form's handle. Each test then writes files with WriteContact and
 * Entry, starts a ContactData through Start and polls with ModelEnv.WaitFor until the records
 * match. Only then does it check fields, folder and text filters, export of records marked New,
 * Changed or Deleted, and a forced rebuild. Start disposes any previous instance first, so one
 * ContactData watches the folder at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Xpo;
using DevExpress.XtraTreeList;
using log4net;
using log4net.Appender;
using log4net.Config;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Interfaces.Log;
using MeldaTra.Model;
using MeldaTra.Model.Contact;
using Xunit;

namespace MeldaTra.Tests.Model
{
    /// <summary>
    /// ContactData as the program creates it (a form as the watcher's synchronizing object, a tree
    /// list attached) over the Contacts folder of ModelEnv's USERPROFILE.
    /// </summary>
    public class ContactSyncTests : IDisposable
    {
        /// <summary>
        /// Namespace of every contact element, used both to build the test files and to query the
        /// files the program writes.
        /// </summary>
        private static readonly XNamespace C = "http://schemas.microsoft.com/Contact";
        private readonly Form _form = new Form();
        private readonly TreeList _tree = new TreeList();
        private readonly string _root;
        private readonly string _work;
        /// <summary>
        /// Set by Start, or directly by PassBeforeAttachStillReportsTheUpdate; Dispose disposes
        /// whichever instance is current.
        /// </summary>
        private ContactData _data;

        public ContactSyncTests()
        {
            ModelEnv.Init();
            _root = Path.Combine(ModelEnv.Root, "Contacts");
            // Deleted recursively so no file from an earlier test is imported into this one.
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
            // Folder paths as the folder tree gives them to SetFilter.
            _work = Path.Combine(_root, "Work");
            // CreateDirectory also creates _root as the parent of Work.
            Directory.CreateDirectory(_work);
            _form.Controls.Add(_tree);
            // Reading Handle forces the window handle to exist now, before ContactData is given
            // the form; the value is discarded.
            IntPtr handle = _form.Handle;
        }

        public void Dispose()
        {
            _data.Dispose();
            _form.Dispose();
        }

        /// <summary>
        /// A true regenContacts is used only by the forced-rebuild test; Attach always follows
        /// construction here.
        /// </summary>
        private void Start(bool regenContacts)
        {
            // The earlier instance is disposed before a new one is created, so two instances never
            // watch the same folder.
            if (_data != null)
                _data.Dispose();
            _data = new ContactData(_form, regenContacts);
            _data.Attach(_tree);
        }

        /// <summary>
        /// Builds a minimal contact with a fresh GUID as ContactID on every call, FormattedName as
        /// given plus space plus family, and the optional more text placed after the name
        /// collection. Values are concatenated without escaping, so callers pass text free of
        /// markup characters.
        /// </summary>
        private static void WriteContact(string path, string given, string family, string more = "")
        {
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><c:contact c:Version=\"1\" xmlns:c=\"" + C.NamespaceName + "\">" +
                "<c:ContactIDCollection><c:ContactID><c:Value>" + Guid.NewGuid() + "</c:Value></c:ContactID></c:ContactIDCollection>" +
                "<c:NameCollection><c:Name><c:FormattedName>" + given + " " + family + "</c:FormattedName><c:GivenName>" + given +
                "</c:GivenName><c:FamilyName>" + family + "</c:FamilyName></c:Name></c:NameCollection>" + more + "</c:contact>");
        }

        /// <summary>
        /// Wraps one item in its collection. For example, Entry("Url",
        /// "&lt;c:Value&gt;x&lt;/c:Value&gt;", "Business") gives
        /// &lt;c:UrlCollection&gt;&lt;c:Url&gt;&lt;c:Value&gt;x&lt;/c:Value&gt;&lt;c:LabelCollection&gt;&lt;c:Label&gt;Business&lt;/c:Label&gt;&lt;/c:LabelCollection&gt;&lt;/c:Url&gt;&lt;/c:UrlCollection&gt;.
        /// </summary>
        private static string Entry(string item, string values, params string[] labels)
        {
            return "<c:" + item + "Collection><c:" + item + ">" + values + "<c:LabelCollection>" +
                string.Concat(labels.Select(l => "<c:Label>" + l + "</c:Label>")) + "</c:LabelCollection></c:" + item + "></c:" + item + "Collection>";
        }

        /// <summary>
        /// The records' last names in order; each test uses its own names, so the records an earlier
        /// test left are not taken for this one's.
        /// </summary>
        private static string LastNames()
        {
            // Sorted and joined by spaces: two records give "Lovelace Stone", and no records give
            // an empty string.
            return string.Join(" ", ModelEnv.Records().Select(r => r.LastName).OrderBy(n => n));
        }

        private static void Touch(string path)
        {
            // Moves the write time a minute ahead, so it differs from the time stored at the
            // previous read even when the rewrite lands within the file system's timestamp
            // resolution.
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void ImportReadsFilesOfFolderAndSubfolderWithFieldsAndFilters()
        {
            // Ada sits in the root folder and covers each mapped item kind. She has two phone
            // numbers with different labels, a two-line street and two lines of notes.
            WriteContact(Path.Combine(_root, "Ada.contact"), "Ada", "Lovelace",
                Entry("EmailAddress", "<c:Address>ada@home</c:Address>", "Personal") +
                "<c:PhoneNumberCollection><c:PhoneNumber><c:Number>111</c:Number><c:LabelCollection><c:Label>Voice</c:Label><c:Label>Personal</c:Label></c:LabelCollection></c:PhoneNumber>" +
                "<c:PhoneNumber><c:Number>333</c:Number><c:LabelCollection><c:Label>Cellular</c:Label></c:LabelCollection></c:PhoneNumber></c:PhoneNumberCollection>" +
                Entry("PhysicalAddress", "<c:Street>1 Main St\r\nFlat 2</c:Street><c:Locality>London</c:Locality><c:PostalCode>W1</c:PostalCode><c:Country>UK</c:Country>", "Personal") +
                Entry("Position", "<c:Company>Analytical</c:Company><c:JobTitle>Countess</c:JobTitle>", "Business") +
                Entry("Date", "<c:Value>1815-12-10T00:00:00Z</c:Value>", "wab:Birthday") +
                Entry("Person", "<c:FormattedName>William</c:FormattedName>", "wab:Spouse") +
                "<c:Gender>Female</c:Gender><c:Notes>first\r\nsecond</c:Notes>");
            WriteContact(Path.Combine(_work, "Bob.contact"), "Bob", "Stone",
                Entry("EmailAddress", "<c:Address>bob@work</c:Address>", "Business") +
                Entry("Url", "<c:Value>http://stone.example</c:Value>", "Business"));

            Start(false);
            // Both files must be read, from the root and from the subfolder, before anything is
            // checked.
            ModelEnv.WaitFor(() => LastNames() == "Lovelace Stone");

            var ada = ModelEnv.Records().Single(r => r.FirstName == "Ada");
            // The expected mapping: the Personal email fills both HomeEmail and Email, the
            // Voice+Personal number becomes HomePhone, and the Cellular number becomes both
            // MobilePhone and Phone.
            Assert.Equal(new[] { "Ada Lovelace", "Lovelace", "ada@home", "ada@home", "111", "333", "333" },
                new[] { ada.FormattedName, ada.LastName, ada.HomeEmail, ada.Email, ada.HomePhone, ada.MobilePhone, ada.Phone });
            // The street text is split at its CRLF into one entry per line, as are the notes
            // below.
            Assert.Equal(new[] { "1 Main St", "Flat 2" }, ada.HomeStreet);
            Assert.Equal(new[] { "London", "W1", "UK", "Analytical", "Countess", "William" },
                new[] { ada.HomeCity, ada.HomeZipCode, ada.HomeCountry, ada.Company, ada.JobTitle, ada.Spouse });
            Assert.Equal(new DateTime(1815, 12, 10), ada.Birthday);
            Assert.Equal(Gender.Female, ada.Gender);
            Assert.Equal(new[] { "first", "second" }, ada.Notes);
            // FilterPath is the folder holding the file: _root for Ada, _work for Bob.
            Assert.Equal(_root, ada.FilterPath);
            Assert.Contains("ada@home", ada.FilterString);

            var bob = ModelEnv.Records().Single(r => r.FirstName == "Bob");
            Assert.Equal(new[] { "bob@work", "http://stone.example", _work, Path.Combine(_work, "Bob.contact") },
                new[] { bob.WorkEmail, bob.WorkUrl, bob.FilterPath, bob.Path });

            // The UI data source is reloaded from the records before filtering. SetFilter takes a
            // folder and a search text, and null leaves that side unrestricted.
            _data.ReloadDataSource();
            _data.SetFilter(_work, null);
            Assert.Equal("Bob", _data.UIContactDataSource.Single().FirstName);
            // Lowercase "lovelace" still finds Lovelace.
            _data.SetFilter(null, "lovelace");
            Assert.Equal("Ada", _data.UIContactDataSource.Single().FirstName);
            // Both restrictions apply together: the only record in Work is Bob, and Bob does not
            // match "lovelace", so nothing remains.
            _data.SetFilter(_work, "lovelace");
            Assert.Empty(_data.UIContactDataSource);
        }

        [Fact]
        public void WatcherPassRereadsChangedFileAndDropsRecordOfDeletedFile()
        {
            string ada = Path.Combine(_root, "Ada.contact");
            WriteContact(ada, "Ada", "King");
            WriteContact(Path.Combine(_work, "Bob.contact"), "Bob", "Moss");
            Start(false);
            ModelEnv.WaitFor(() => LastNames() == "King Moss");

            WriteContact(ada, "Ada", "Byron");
            // Touch makes the rewrite count as a change. Deleting Bob's file must drop his record
            // in the same watcher pass, leaving only "Byron".
            Touch(ada);
            File.Delete(Path.Combine(_work, "Bob.contact"));

            ModelEnv.WaitFor(() => LastNames() == "Byron");
        }

        [Fact]
        public void PassBeforeAttachStillReportsTheUpdate()
        {
            // No Attach here. The handler is subscribed before the pass is triggered, so the test
            // shows the update is reported without a tree list.
            _data = new ContactData(_form, false);
            bool updated = false;
            _data.ContactDBUpdated += () => updated = true;
            WriteContact(Path.Combine(_root, "Ada.contact"), "Ada", "Early");
            _data.SysContactSynchronizer.TriggerSyncDB(UpdateType.FileSystem);
            ModelEnv.WaitFor(() => updated && LastNames() == "Early");
        }

        [Fact]
        public void ExportMakesRewritesAndDeletesFileKeepingUnknownElements()
        {
            Start(false);
            // The folder holds no files, so this waits until the start-up pass leaves no records
            // and Single() below can only find the new contact.
            ModelEnv.WaitFor(() => ModelEnv.Records().Count == 0);
            int oid;
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                // ChangeType.New marks the record for export, and FilterPath picks the folder the
                // file is written into.
                var c = new XPOContact(uow) { FirstName = "Jane", LastName = "Doe", FormattedName = "Doe, Jane", Title = "Dr.",
                    FilterPath = _work, ChangeType = ChangeType.New, Gender = Gender.Female, Birthday = new DateTime(1990, 2, 3),
                    Company = "Acme", Office = "B2", Spouse = "John", Notes = new List<string> { "a", "b" } };
                c.WorkEmail = "jane@acme"; c.HomePhone = "555"; c.FaxPhone = "556";
                c.SetAddress(AddressType.Work, new List<string> { "9 Road" }, "Paris", "75001", "IDF", "FR", "http://acme.example");
                c.Photo = new System.Drawing.Bitmap(8, 8);
                uow.CommitChanges();
                oid = c.Oid;
            }
            // A UI-type pass exports the record. The wait below ends once the file exists and the
            // record's ChangeType is back to None.
            _data.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
            // The file name is the FormattedName, "Doe, Jane", plus ".contact".
            string path = Path.Combine(_work, "Doe, Jane.contact");
            ModelEnv.WaitFor(() => File.Exists(path) && ModelEnv.Records().Single().ChangeType == ChangeType.None);

            // A file the program wrote reads back the same, and an element it does not know stays.
            XDocument doc = XDocument.Load(path);
            // An element the reader maps to no field, used to show that a later export keeps it.
            doc.Root.Add(new XElement(C + "IMAddressCollection", "jane-im"));
            doc.Save(path);
            // Touch plus a FileSystem pass rereads the file. The wait ends when LastModified
            // equals the file's write time, proving the reread happened.
            Touch(path);
            _data.SysContactSynchronizer.TriggerSyncDB(UpdateType.FileSystem);
            ModelEnv.WaitFor(() => ModelEnv.Records().Single().LastModified == File.GetLastWriteTimeUtc(path));
            var back = ModelEnv.Records().Single();
            // Same Oid: the reread updates the existing record rather than replacing it.
            Assert.Equal(oid, back.Oid);
            Assert.Equal(new[] { "Jane", "Doe", "Doe, Jane", "Dr.", "Acme", "B2", "John", "jane@acme", "555", "556", "9 Road", "Paris", "75001", "IDF", "FR", "http://acme.example" },
                new[] { back.FirstName, back.LastName, back.FormattedName, back.Title, back.Company, back.Office, back.Spouse, back.WorkEmail, back.HomePhone,
                    back.FaxPhone, back.WorkStreet.Single(), back.WorkCity, back.WorkZipCode, back.WorkState, back.WorkCountry, back.WorkUrl });
            Assert.Equal(new[] { "a", "b" }, back.Notes);
            Assert.Equal(new DateTime(1990, 2, 3), back.Birthday);
            Assert.Equal(Gender.Female, back.Gender);
            Assert.Equal(8, back.Photo.Width);
            Assert.NotEqual(Guid.Empty, back.Guid);

            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                var c = uow.GetObjectByKey<XPOContact>(oid);
                c.LastName = "Roe";
                // Clearing WorkEmail must remove the EmailAddress element altogether, while the
                // unknown IMAddressCollection survives the rewrite.
                c.WorkEmail = null;
                c.ChangeType = ChangeType.Changed;
                uow.CommitChanges();
            }
            _data.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
            ModelEnv.WaitFor(() => ModelEnv.Records().Single().ChangeType == ChangeType.None);
            doc = XDocument.Load(path);
            Assert.Equal("Roe", doc.Descendants(C + "FamilyName").Single().Value);
            Assert.Empty(doc.Descendants(C + "EmailAddress"));
            Assert.Equal("jane-im", doc.Root.Element(C + "IMAddressCollection").Value);

            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                // Marking the record Deleted makes the next UI pass delete both the file and the
                // record.
                uow.GetObjectByKey<XPOContact>(oid).ChangeType = ChangeType.Deleted;
                uow.CommitChanges();
            }
            _data.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
            ModelEnv.WaitFor(() => ModelEnv.Records().Count == 0);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ForcedRebuildsRecordsSkippingAndLoggingUnreadableFile()
        {
            var log = new MemoryAppender();
            // Captures log events from the assembly holding LogWrapper; the finally block resets
            // that repository so later tests do not log into this appender.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(LogWrapper).Assembly), log);
            try
            {
                WriteContact(Path.Combine(_root, "Ada.contact"), "Ada", "Hart");
                WriteContact(Path.Combine(_work, "Bob.contact"), "Bob", "Lane");
                Start(false);
                ModelEnv.WaitFor(() => LastNames() == "Hart Lane");
                int oldOid = ModelEnv.Records().Single(r => r.FirstName == "Ada").Oid;
                using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
                {
                    // The edit and the record without any file must not survive the rebuild.
                    uow.GetObjectByKey<XPOContact>(oldOid).LastName = "Edited";
                    new XPOContact(uow) { FirstName = "Stray" };
                    uow.CommitChanges();
                }
                // Truncated XML that cannot be parsed.
                File.WriteAllText(Path.Combine(_work, "Broken.contact"), "<c:contact");

                Start(true);
                // The rebuild is taken as done once a log message names the broken file.
                ModelEnv.WaitFor(() => log.GetEvents().Any(e => e.RenderedMessage.Contains("Broken.contact")));
                var records = ModelEnv.Records();
                // Names come only from the two readable files, so "Edited" is gone. The stray
                // record would add an empty name and break the expected string.
                Assert.Equal("Hart Lane", LastNames());
                // Records are recreated rather than kept, so Ada's old Oid is absent.
                Assert.DoesNotContain(oldOid, records.Select(r => r.Oid));
            }
            finally
            {
                LogManager.GetRepository(typeof(LogWrapper).Assembly).ResetConfiguration();
            }
        }
    }
}
