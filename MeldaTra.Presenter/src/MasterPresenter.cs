using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldaTra.Interfaces;
using MeldaTra.Presenter.Helper;
using MeldaTra.View;
using MeldaTra.View.Calendar;
using MeldaTra.View.Contact;

namespace MeldaTra.Presenter
{
    /// <summary>
    /// Builds the main window's content: the view switch and one area for each view, of which only
    /// the one the switch names is shown.
    /// </summary>
    public class MasterPresenter
    {
        private static readonly MasterPresenter _instance = new MasterPresenter();

        private ViewSwitch _viewSwitch;
        private Panel _contactArea;
        private Panel _calendarArea;
        private CalendarPresenter _calendarPresenter;
        private ContactView _contactView;
        private ContactPresenter _contactPresenter;

        public static MasterPresenter Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The contact and calendar views go into their areas, each with its presenter. The contact
        /// presenter, made when the form loads, watches the folder on the main form's thread.
        /// </summary>
        public void HookUpMainForm(XtraForm mainForm, bool regenContacts)
        {
            _contactArea = new Panel { Name = "_contactArea", Dock = DockStyle.Fill };
            _calendarArea = new Panel { Name = "_calendarArea", Dock = DockStyle.Fill, Visible = false };
            _viewSwitch = new ViewSwitch { Name = "_viewSwitch", Dock = DockStyle.Top };
            _viewSwitch.ViewChanged += ViewSwitch_ViewChanged;
            _contactView = new ContactView { Name = "_contactView", Dock = DockStyle.Fill };
            _contactArea.Controls.Add(_contactView);
            // ContactData's first pass reports through the list's handle, so it starts once the
            // form's controls exist.
            mainForm.Load += (sender, e) => _contactPresenter = new ContactPresenter(_contactView, mainForm, regenContacts);

            mainForm.SuspendLayout();
            mainForm.Controls.Add(_contactArea);
            mainForm.Controls.Add(_calendarArea);
            mainForm.Controls.Add(_viewSwitch);
            mainForm.ResumeLayout();

            CalendarView calendarView = new CalendarView { Name = "_calendarView", Dock = DockStyle.Fill };
            _calendarArea.Controls.Add(calendarView);
            _calendarPresenter = new CalendarPresenter(calendarView, mainForm);

            ICommonView commonView = (ICommonView)mainForm;
            commonView.CaptionText = Strings.ContactCaptionText;
            commonView.Icon = ContactRes.ContactIcon;
        }

        private void ViewSwitch_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            _contactArea.Visible = e.View == EnumView.Contact;
            _calendarArea.Visible = e.View == EnumView.Calendar;
        }

        /// <summary>
        /// Releases what the presenter holds: the help viewer, the contact store's threads and the
        /// calendar's sync thread.
        /// </summary>
        public void Quit()
        {
            HelpFileLauncher.Close();
            _calendarPresenter.Quit();
            _contactPresenter.Quit();
        }
    }
}
