/*
 * Tests InfoEdit with FakeContact on both sides. The constructor copies a contact's fields into
 * the dialog, and SaveInfo writes them into another contact through its properties, SetAddress and
 * NotesChanged. The OK button is enabled only for a non-blank name and well-formed web addresses.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using MeldaTra.Interfaces.Contact;
using MeldaTra.View.Contact;
using Xunit;

namespace MeldaTra.Tests.View
{
    public class InfoEditTests
    {
        [Fact]
        public void ShowsTheContactAndSavesItsFieldsIntoAnother()
        {
            // HomeEmail is empty while WorkEmail is set, so the primary e-mail has to fall back to
            // the work address.
            FakeContact source = new FakeContact
            {
                FirstName = "Jane", MiddleName = "Q", LastName = "Doe", Title = "Dr.", Gender = Gender.Female,
                HomeEmail = "", WorkEmail = "jane@work.example", HomePhone = "555-0100", WorkPhone = "555-0102",
                Company = "Acme", Birthday = new DateTime(1980, 5, 17), Notes = new List<string> { "first", "second" },
                HomeStreet = new List<string> { "1 Main St" }, HomeCity = "Springfield", HomeUrl = "www.example.com",
                WorkStreet = new List<string> { "2 Work Rd", "Floor 3" }, WorkCountry = "USA"
            };
            using (InfoEdit edit = new InfoEdit(source))
            {
                Assert.Equal("Jane", edit.FirstName);
                Assert.Equal("Dr.", edit.Title);
                Assert.Equal(Gender.Female, edit.Gender);
                Assert.Equal(new DateTime(1980, 5, 17), edit.Birthday);
                Assert.Null(edit.Anniversary);
                Assert.Equal(new[] { "2 Work Rd", "Floor 3" }, edit.WorkStreet.ToArray());
                Assert.False(edit.Changed);

                FakeContact store = new FakeContact { Notes = new List<string> { "old" } };
                List<string> notes = store.Notes;
                // SaveInfo refills the target's existing Notes list instead of replacing it,
                // turning "old" into the two notes, and then calls NotesChanged exactly once.
                edit.SaveInfo(store);

                // FormattedName is built as "Last, First Middle". With only a last name it becomes
                // "Doe, ", as the second test shows.
                Assert.Equal("Doe, Jane Q", store.FormattedName);
                Assert.Equal("jane@work.example", store.Email);
                Assert.Equal("555-0100", store.Phone);
                Assert.Equal(Gender.Female, store.Gender);
                Assert.Equal("Acme", store.Company);
                Assert.Equal(new DateTime(1980, 5, 17), store.Birthday);
                Assert.Same(notes, store.Notes);
                Assert.Equal(new[] { "first", "second" }, store.Notes.ToArray());
                Assert.Equal(1, store.NotesChangedCalls);
                // One street line, the city, three empty parts, and the web address last.
                Assert.Equal("1 Main St|Springfield||||www.example.com", store.Addresses[AddressType.Home]);
                Assert.Equal("2 Work Rd|Floor 3||||USA|", store.Addresses[AddressType.Work]);
            }
        }

        [Fact]
        public void OkNeedsANameAndWellFormedWebAddresses()
        {
            // A null contact opens an empty dialog, where OK stays disabled until a name is
            // present; a name made of blanks doesn't count.
            using (InfoEdit edit = new InfoEdit(null))
            {
                SimpleButton ok = (SimpleButton)edit.Controls.Find("_okBtn", true)[0];
                Assert.False(ok.Enabled);
                edit.LastName = "  ";
                Assert.False(ok.Enabled);
                edit.LastName = "Doe";
                Assert.True(ok.Enabled);
                Assert.True(edit.Changed);
                // A web address containing a space is refused, one without a scheme is accepted,
                // and an empty one is allowed.
                edit.HomeUrl = "http://bad url";
                Assert.False(ok.Enabled);
                edit.HomeUrl = "www.example.com";
                Assert.True(ok.Enabled);
                edit.WorkUrl = "a b";
                Assert.False(ok.Enabled);
                edit.WorkUrl = "";
                Assert.True(ok.Enabled);

                // Unspecified gender is written over the stored one; with no e-mail or phone the primary ones are empty.
                FakeContact store = new FakeContact { Gender = Gender.Male };
                edit.SaveInfo(store);
                Assert.Equal(Gender.Unspecified, store.Gender);
                Assert.Equal("Doe, ", store.FormattedName);
                Assert.Equal("", store.Email);
                Assert.Equal("", store.Phone);
                Assert.Empty(store.Notes);
            }
        }
    }
}
