/*
 * Checks that InfoPreview shows only the rows and sections that have data. It loads one fake
 * contact three times: first with work details only, then with home details added, then as null.
 * After each load it reads the preview's private layout items through reflection and checks their
 * captions and visibility.
 */
using System;
using System.Reflection;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using MeldaTra.View.Contact;
using Xunit;

namespace MeldaTra.Tests.View
{
    public class InfoPreviewTests
    {
        /// <summary>
        /// Reads a private instance field of the preview by name. A renamed or missing field makes
        /// GetField return null, so the test fails with an exception instead of an assertion.
        /// </summary>
        static BaseLayoutItem Item(InfoPreview preview, string name)
        {
            return (BaseLayoutItem)typeof(InfoPreview).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
        }

        [Fact]
        public void LoadInfoShowsOnlyFilledRowsAndSections()
        {
            using (InfoPreview preview = new InfoPreview())
            {
                FakeContact contact = new FakeContact { FormattedName = "Doe, Jane", WorkEmail = "jane@work.example", Company = "Acme" };
                preview.LoadInfo(contact);
                Assert.Equal("Doe, Jane", Item(preview, "_previewGroup").Text);
                // No personal detail is set yet, so the personal section stays hidden. The work
                // section shows because of the company and work e-mail.
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_personalInfoGroup").Visibility);
                Assert.Equal(LayoutVisibility.Always, Item(preview, "_workInfoGroup").Visibility);
                Assert.Equal(LayoutVisibility.Always, Item(preview, "_contactInfoWorkCompanyLayout").Visibility);
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_contactInfoWorkDepartmentLayout").Visibility);
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_contactInfoWorkAddressLayout").Visibility);
                // Without a home e-mail the work e-mail row carries the e-mail caption.
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_contactInfoHomeEmailLayout").Visibility);
                Assert.Equal(Item(preview, "_contactInfoHomeEmailLayout").Text, Item(preview, "_contactInfoWorkEmailLayout").Text);

                contact.HomeEmail = "jane@home.example";
                contact.HomePhone = "555-0100";
                // DateTime.MinValue counts as no birthday, so its row stays hidden even though the
                // home e-mail and phone make the personal section visible.
                contact.Birthday = DateTime.MinValue;
                preview.LoadInfo(contact);
                // Once a home e-mail exists, the work e-mail row's caption drops to a single
                // space.
                Assert.Equal(" ", Item(preview, "_contactInfoWorkEmailLayout").Text);
                Assert.Equal(LayoutVisibility.Always, Item(preview, "_personalInfoGroup").Visibility);
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_contactInfoPersonalBirthdayLayout").Visibility);

                // Loading null resets the caption to a single space and hides the work section
                // again, so nothing lingers from the previous load.
                preview.LoadInfo(null);
                Assert.Equal(" ", Item(preview, "_previewGroup").Text);
                Assert.Equal(LayoutVisibility.Never, Item(preview, "_workInfoGroup").Visibility);
            }
        }
    }
}
