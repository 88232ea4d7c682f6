/*
 * Tests contact records in the shared contact database: child emails, phones and addresses
 * round-trip, empty input, cascade deletes, the address wrapper properties, isolation of
 * uncommitted work, and collection filters. Each test stores its own contacts through Store and
 * reads them back in a fresh session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Model;
using MeldaTra.Model.Contact;
using Xunit;

namespace MeldaTra.Tests.Model
{
    public class ContactRecordTests
    {
        public ContactRecordTests() { ModelEnv.Init(); }

        /// <summary>
        /// Commits the filled contact in its own unit of work and returns the Oid it was given, so
        /// callers read it back elsewhere.
        /// </summary>
        static int Store(Action<XPOContact> fill)
        {
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                var c = new XPOContact(uow);
                fill(c);
                uow.CommitChanges();
                return c.Oid;
            }
        }

        [Fact]
        public void ContactWithChildrenReadsBackInNewSession()
        {
            int oid = Store(c =>
            {
                c.FirstName = "Ada"; c.MiddleName = "King"; c.LastName = "Lovelace";
                // The empty note must survive the round trip as its own entry.
                c.Notes = new List<string> { "first", "" };
                c.Photo = new Bitmap(64, 48);
                c.Birthday = new DateTime(1815, 12, 10);
                c.UpdateEmail(EmailType.Home, "ada@home"); c.UpdateEmail(EmailType.Work, "ada@work");
                c.UpdatePhone(PhoneType.Home, "111"); c.UpdatePhone(PhoneType.Work, "222");
                // The trailing newline in the first street line is expected to be dropped on
                // reading; the null state stays null.
                c.UpdateAddress(AddressType.Home, new List<string> { "1 Main St\n", "Flat 2" }, "London", "W1", null, "UK", null);
            });
            Assert.True(File.Exists(Path.Combine(ModelEnv.Root, "Alririo", "MeldaTra", "MeldaTraContactDB.s3db")));
            var session = DataManager.GetSession(DataManager.DalType.Contact);
            var first = session.GetObjectByKey<XPOContact>(oid);
            // Within one session XPO's identity map returns the same instance for a key;
            // DropIdentityMap below forces a fresh load, so the read-back checks run against the
            // database too.
            Assert.Same(first, session.GetObjectByKey<XPOContact>(oid));
            ReadsBackEqual(first);
            session.DropIdentityMap();
            var again = session.GetObjectByKey<XPOContact>(oid);
            Assert.NotSame(first, again);
            ReadsBackEqual(again);
        }

        static void ReadsBackEqual(XPOContact c)
        {
            Assert.Equal(new[] { "Ada", "King", "Lovelace" }, new[] { c.FirstName, c.MiddleName, c.LastName });
            Assert.Equal(new[] { "first", "" }, c.Notes);
            Assert.Equal(new Size(64, 48), c.Photo.Size);
            // The 64×48 photo yields a 32×32 thumbnail.
            Assert.Equal(new Size(32, 32), c.ThumbPhoto.Size);
            Assert.Equal(new DateTime(1815, 12, 10), c.Birthday);
            Assert.Equal(new[] { "ada@home", "ada@work", "111", "222" }, new[] { c.HomeEmail, c.WorkEmail, c.HomePhone, c.WorkPhone });
            Assert.Equal(new[] { "1 Main St", "Flat 2" }, c.HomeStreet);
            Assert.Equal(new[] { "London", "W1", null, "UK" }, new[] { c.HomeCity, c.HomeZipCode, c.HomeState, c.HomeCountry });
            // No work address was given, so its city reads as null.
            Assert.Null(c.WorkCity);
            Assert.All(c.Emails, e => Assert.Same(c, e.Contact));
        }

        [Fact]
        public void EmptyInputRemovesChildAndDeletingTheContactDeletesItsChildren()
        {
            int oid = Store(c =>
            {
                c.UpdateEmail(EmailType.Home, "h@x"); c.UpdateEmail(EmailType.Work, "w@x");
                c.UpdatePhone(PhoneType.Mobile, "333");
                c.UpdateAddress(AddressType.Home, new List<string> { "Street" }, "Town", null, null, null, null);
            });
            int workEmail, phone;
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                var c = uow.GetObjectByKey<XPOContact>(oid);
                Assert.NotNull(c.UpdateEmail(EmailType.Home, ""));
                Assert.NotNull(c.UpdateAddress(AddressType.Home, new List<string> { "", "" }, "", null, "", null, ""));
                // An empty email still returns an object; null returns null. After commit,
                // HomeEmail reads as the empty string.
                Assert.Null(c.UpdateEmail(EmailType.Home, null));
                uow.CommitChanges();
            }
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                var c = uow.GetObjectByKey<XPOContact>(oid);
                Assert.Equal(new[] { "", "w@x" }, new[] { c.HomeEmail, c.WorkEmail });
                // An address whose lines and fields are all empty is gone after commit, even
                // though UpdateAddress returned an object.
                Assert.Null(c.GetAddress(AddressType.Home));
                workEmail = c.GetEmail(EmailType.Work).Oid;
                phone = c.GetPhone(PhoneType.Mobile).Oid;
                c.Delete();
                uow.CommitChanges();
            }
            var session = DataManager.GetSession(DataManager.DalType.Contact);
            Assert.Null(session.GetObjectByKey<XPOContact>(oid));
            Assert.Null(session.GetObjectByKey<XPOEmail>(workEmail));
            // Deleting the contact also deleted its email and phone records.
            Assert.Null(session.GetObjectByKey<XPOPhone>(phone));
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
                Assert.Null(ContactData.GetContactRecord(oid, uow));
        }

        [Fact]
        public void AddressWrapperSetsMakeTheMissingAddress()
        {
            int oid = Store(c => { c.HomeCity = "Town"; c.WorkStreet = new List<string> { "9 Road" }; c.WorkUrl = "http://w.example"; });
            var back = DataManager.GetSession(DataManager.DalType.Contact).GetObjectByKey<XPOContact>(oid);
            Assert.Equal(new[] { "Town", "9 Road", "http://w.example" }, new[] { back.HomeCity, back.WorkStreet.Single(), back.WorkUrl });
            // Setting home and work properties on a contact with no addresses creates one of each;
            // WorkUrl adds no third.
            Assert.Equal(2, back.Addresses.Count);
        }

        [Fact]
        public void UncommittedChangesAreNotSeenByAnotherSession()
        {
            int oid = Store(c => c.FirstName = "Before");
            string tag = Guid.NewGuid().ToString();
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                uow.GetObjectByKey<XPOContact>(oid).FirstName = "After";
                // The new contact carries a unique tag so the lookup below can match only it.
                new XPOContact(uow) { FilterPath = tag };
                var other = DataManager.GetSession(DataManager.DalType.Contact);
                Assert.Equal("Before", other.GetObjectByKey<XPOContact>(oid).FirstName);
                // Neither the changed name nor the new contact is visible to another session
                // before commit.
                Assert.Null(other.FindObject<XPOContact>(new BinaryOperator("FilterPath", tag, BinaryOperatorType.Equal)));
            }
            // The unit of work is disposed without CommitChanges, so the change is discarded.
            Assert.Equal("Before", DataManager.GetSession(DataManager.DalType.Contact).GetObjectByKey<XPOContact>(oid).FirstName);
        }

        [Theory]
        [InlineData("path", "A B")]
        [InlineData("text", "A C")]
        [InlineData("both", "A")]
        public void CollectionFilterSelectsTheMatchingContacts(string filter, string expected)
        {
            // A unique tag keeps rows from other tests and runs out of these filters.
            string tag = Guid.NewGuid().ToString("N");
            Store(c => { c.FirstName = "A"; c.FilterPath = tag + @"\x"; c.FilterString = tag + " Alpha"; });
            Store(c => { c.FirstName = "B"; c.FilterPath = tag + @"\x"; c.FilterString = tag + " beta"; });
            Store(c => { c.FirstName = "C"; c.FilterPath = tag + @"\y"; c.FilterString = tag + " ALPHA"; });
            var path = new BinaryOperator("FilterPath", tag + @"\x", BinaryOperatorType.Equal);
            // "Alpha" and "ALPHA" match while "beta" does not, so the Like is expected to ignore
            // case: the text filter gives A and C.
            var text = new BinaryOperator("FilterString", "%" + tag + "%alpha%", BinaryOperatorType.Like);
            var contacts = new DevExpress.Xpo.XPCollection<XPOContact>(DataManager.GetSession(DataManager.DalType.Contact));
            // Path alone gives A and B; And-ing both leaves only A.
            contacts.Filter = filter == "path" ? path : filter == "text" ? text : CriteriaOperator.And(text, path);
            Assert.Equal(expected, string.Join(" ", contacts.Select(c => c.FirstName).OrderBy(n => n)));
        }
    }
}
