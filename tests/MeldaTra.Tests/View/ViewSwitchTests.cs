/*
 * Checks that ViewSwitch keeps its two check buttons mutually exclusive. It also checks that
 * ViewChanged is raised exactly once for each real change, whether the change comes from the
 * SelectedView property or from a button click. The switch sits on a shown form before its buttons
 * are clicked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldaTra.Interfaces;
using MeldaTra.View;
using Xunit;

namespace MeldaTra.Tests.View
{
    public class ViewSwitchTests
    {
        [Fact]
        public void SelectedViewAndClicksRaiseViewChangedOnceAndClearTheOtherButton()
        {
            using (Form form = new Form())
            {
                ViewSwitch viewSwitch = new ViewSwitch();
                form.Controls.Add(viewSwitch);
                form.Show();
                // The buttons are found by control name, searching child controls recursively, so
                // renaming them breaks the test.
                CheckButton contact = (CheckButton)viewSwitch.Controls.Find("_viewSwitchContact", true)[0];
                CheckButton calendar = (CheckButton)viewSwitch.Controls.Find("_viewSwitchCalendar", true)[0];
                List<EnumView> raised = new List<EnumView>();
                // Records every reported view in order, so the assertions check both the count and
                // the sequence.
                viewSwitch.ViewChanged += (s, e) => raised.Add(e.View);

                // Setting the property raises the event too, not only user clicks.
                viewSwitch.SelectedView = EnumView.Calendar;
                Assert.Equal(new[] { EnumView.Calendar }, raised.ToArray());
                Assert.True(calendar.Checked);
                Assert.False(contact.Checked);

                contact.PerformClick();
                Assert.Equal(new[] { EnumView.Calendar, EnumView.Contact }, raised.ToArray());
                Assert.False(calendar.Checked);

                // A click on the button already checked keeps it checked and raises nothing.
                contact.PerformClick();
                Assert.Equal(2, raised.Count);
                Assert.True(contact.Checked);
            }
        }
    }
}
