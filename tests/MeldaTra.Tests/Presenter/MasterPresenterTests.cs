/*
 * Checks that the launcher's MainForm opens on the contact area with its caption and an icon, and
 * that setting the view switch's SelectedView shows one area and hides the other, in both
 * directions. Controls are found by name anywhere in the form.
 */
using System.Windows.Forms;
using MeldaTra.Interfaces;
using MeldaTra.Launcher;
using MeldaTra.Tests.Model;
using MeldaTra.View;
using Xunit;

namespace MeldaTra.Tests.Presenter
{
    public class MasterPresenterTests
    {
        [Fact]
        public void MainFormShowsTheAreaTheSwitchNames()
        {
            // The form opens the contact and calendar stores.
            ModelEnv.Init();
            // The using block disposes the form even when an assertion throws, and the Close at
            // the end runs the normal closing path first.
            using (MainForm form = new MainForm())
            {
                form.Show();
                ViewSwitch viewSwitch = (ViewSwitch)form.Controls.Find("_viewSwitch", true)[0];
                Control contactArea = form.Controls.Find("_contactArea", true)[0];
                Control calendarArea = form.Controls.Find("_calendarArea", true)[0];
                Assert.Equal(Strings.ContactCaptionText, ((ICommonView)form).CaptionText);
                Assert.NotNull(form.Icon);
                Assert.True(contactArea.Visible);
                Assert.False(calendarArea.Visible);

                viewSwitch.SelectedView = EnumView.Calendar;
                Assert.True(calendarArea.Visible);
                Assert.False(contactArea.Visible);

                viewSwitch.SelectedView = EnumView.Contact;
                Assert.True(contactArea.Visible);
                Assert.False(calendarArea.Visible);
                form.Close();
            }
        }
    }
}
