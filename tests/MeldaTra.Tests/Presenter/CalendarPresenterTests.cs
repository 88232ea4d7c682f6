/*
 * Runs the real MainForm with the calendar view selected and looks controls up by name. Tests
 * click buttons, edit the calendar list, add appointments to the scheduler storage and read the
 * subjects in the scheduler's list view. Label ids work as indices: a new calendar takes the id
 * equal to the label count before it was made, and label 0 is the default calendar. Import answers
 * the modal dialogs from a timer, as the user would. Tests that add a calendar delete it again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList.Nodes;
using MeldaTra.Interfaces;
using MeldaTra.Launcher;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using MeldaTra.Tests.Model;
using MeldaTra.View;
using MeldaTra.View.Calendar;
using ObleZo;
using Xunit;

namespace MeldaTra.Tests.Presenter
{
    /// <summary>
    /// The calendar view and its presenter as the main window joins them; the database is shared
    /// by the whole run, so each test looks only at the labels and subjects it makes.
    /// </summary>
    public class CalendarPresenterTests : IDisposable
    {
        private readonly MainForm _form;
        private readonly CalendarView _view;
        /// <summary>
        /// A new file name per test instance, so imports never pick up another test's file.
        /// </summary>
        private readonly string _ics = Path.Combine(ModelEnv.Root, Guid.NewGuid().ToString("N") + ".ics");

        public CalendarPresenterTests()
        {
            ModelEnv.Init();
            _form = new MainForm();
            _form.Show();
            ((ViewSwitch)_form.Controls.Find("_viewSwitch", true)[0]).SelectedView = EnumView.Calendar;
            _view = (CalendarView)_form.Controls.Find("_calendarView", true)[0];
        }

        public void Dispose()
        {
            _form.Close();
            _form.Dispose();
        }

        private AppointmentLabelCollection Labels
        {
            get { return _view.Storage.Appointments.Labels; }
        }

        private List<Appointment> Appointments(int labelId)
        {
            return _view.Storage.Appointments.Items.Where(a => a.LabelId == labelId).ToList();
        }

        /// <summary>
        /// DoEvents first lets pending UI messages run, so the list reflects the latest change.
        /// Subitem 2 is the column holding the subject.
        /// </summary>
        private List<string> Shown()
        {
            Application.DoEvents();
            ListView list = _view.Scheduler.Controls.OfType<ListView>().Single();
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToList();
        }

        private void Click(string button)
        {
            ((SimpleButton)_view.Controls.Find(button, true)[0]).PerformClick();
        }

        private TreeListNode Node(string name)
        {
            // Single relies on the calendar names being distinct, which
            // NewCalendarIsFilteredRenamedAndDeleted asserts.
            return _view.CalendarList.Nodes.Cast<TreeListNode>().Single(n => n.Text == name);
        }

        /// <summary>
        /// The user's check or rename of a calendar in the list (column by DynamicLabel.FieldList).
        /// </summary>
        private void Edit(string name, DynamicLabel.FieldList column, object value)
        {
            // The node and the column are focused before the value is set, as an in-place edit
            // does.
            _view.CalendarList.FocusedNode = Node(name);
            _view.CalendarList.FocusedColumn = _view.CalendarList.Columns[(int)column];
            _view.CalendarList.SetFocusedValue(value);
        }

        private Appointment AddToday(string subject, int labelId)
        {
            Appointment apt = _view.Storage.CreateAppointment(AppointmentType.Normal);
            apt.Subject = subject;
            // Today from 10:00 to 11:00, so the appointment is among what Shown reads.
            apt.Start = DateTime.Today.AddHours(10);
            apt.End = DateTime.Today.AddHours(11);
            apt.LabelId = labelId;
            _view.Storage.Appointments.Add(apt);
            return apt;
        }

        /// <summary>
        /// Clicks Import; a timer answers the file dialog with the file and ImportForm with the
        /// choice, as the user would.
        /// </summary>
        private void Import(string text, bool asNew)
        {
            // iCalendar lines end in CRLF, so the template's LF line ends are converted.
            File.WriteAllText(_ics, text.Replace("\n", "\r\n"));
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A Windows Forms timer ticks on the UI thread through the message loop that the
                // modal dialogs run, so this handler runs while the click below is still blocked.
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != _form && f.Visible);
                    if (dialog is ImportForm)
                    {
                        // Stopped first so no later tick reaches the dialog while it closes.
                        timer.Stop();
                        ((RadioGroup)dialog.Controls.Find("_calendarImportRadioGroup", true)[0]).SelectedIndex = asNew ? 0 : 1;
                        // Setting DialogResult closes the modal ImportForm.
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (dialog != null)
                    {
                        // Any other visible form is taken as the file dialog. The path goes into
                        // its editable combo box, and its Open button is clicked, with the
                        // mnemonic ampersand stripped before comparing.
                        All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = _ics;
                        All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                };
                timer.Start();
                Click("_importCalendar");
            }
        }

        /// <summary>
        /// Yields every control beneath parent, depth first.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        [Fact]
        public void NewCalendarIsFilteredRenamedAndDeleted()
        {
            // The count before the click is the new calendar's id and its index in Labels.
            int labelId = Labels.Count;
            Click("_newCalendar");
            Assert.Equal(labelId + 1, Labels.Count);
            string name = Labels[labelId].DisplayName;
            Assert.StartsWith(Strings.CalendarDefaultLabelName, name);
            // Every calendar name is distinct after the new default name is given.
            Assert.Equal(Labels.Count, Labels.Select(l => l.DisplayName).Distinct().Count());

            string subject = "Review " + labelId;
            AddToday(subject, labelId);
            Assert.Contains(subject, Shown());
            // Unchecking a calendar hides its appointments, and checking it again shows them.
            Edit(name, DynamicLabel.FieldList.Checked, false);
            Assert.DoesNotContain(subject, Shown());
            Edit(name, DynamicLabel.FieldList.Checked, true);
            Assert.Contains(subject, Shown());

            string renamed = "Work " + labelId;
            Edit(name, DynamicLabel.FieldList.DisplayName, renamed);
            Assert.Equal(renamed, Labels[labelId].DisplayName);
            Assert.Equal(renamed, Node(renamed).Text);

            _view.CalendarList.FocusedNode = Node(renamed);
            // Deleting a calendar moves its appointments to label 0, so the subject is still
            // listed under the default calendar.
            Click("_deleteCalendar");
            Assert.Equal(labelId, Labels.Count);
            Assert.Single(Appointments(0), a => a.Subject == subject);
            Assert.Contains(subject, Shown());
        }

        /// <summary>
        /// The {0} placeholder is filled by string.Format. The three events are a UTC-timed meeting
        /// with an escaped newline in its description, an all-day event given as dates, and a
        /// floating local-time weekly rule.
        /// </summary>
        private const string Calendar = @"BEGIN:VCALENDAR
VERSION:2.0
X-WR-CALNAME:Holidays {0}
BEGIN:VEVENT
SUMMARY:Meeting {0}
DESCRIPTION:Agenda\nBudget
LOCATION:Room 1
DTSTART:20260105T090000Z
DTEND:20260105T100000Z
END:VEVENT
BEGIN:VEVENT
SUMMARY:Holiday {0}
DTSTART;VALUE=DATE:20260106
DTEND;VALUE=DATE:20260107
END:VEVENT
BEGIN:VEVENT
SUMMARY:Training {0}
DTSTART:20260107T180000
DTEND:20260107T190000
RRULE:FREQ=WEEKLY;INTERVAL=2;COUNT=5;BYDAY=WE
END:VEVENT
END:VCALENDAR
";

        [Fact]
        public void ImportAddsTheFileAsNewCalendarOrIntoAnExistingOne()
        {
            int labelId = Labels.Count;
            Import(string.Format(Calendar, labelId), true);
            Assert.Equal(labelId + 1, Labels.Count);
            Assert.Equal("Holidays " + labelId, Labels[labelId].DisplayName);
            List<Appointment> imported = Appointments(labelId);
            Assert.Equal(3, imported.Count);
            Appointment meeting = imported.Single(a => a.Subject == "Meeting " + labelId);
            // Times ending in Z are converted to local time.
            Assert.Equal(new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc).ToLocalTime(), meeting.Start);
            Assert.Equal(new DateTime(2026, 1, 5, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), meeting.End);
            Assert.Equal("Room 1", meeting.Location);
            Assert.Equal("Agenda\nBudget", meeting.Description);
            Appointment holiday = imported.Single(a => a.Subject == "Holiday " + labelId);
            Assert.True(holiday.AllDay);
            // The all-day event keeps its date-only end of 7 January.
            Assert.Equal(new DateTime(2026, 1, 6), holiday.Start);
            Assert.Equal(new DateTime(2026, 1, 7), holiday.End);
            Appointment training = imported.Single(a => a.Subject == "Training " + labelId);
            Assert.Equal(AppointmentType.Pattern, training.Type);
            // The floating 18:00 start stays 18:00 local.
            Assert.Equal(new DateTime(2026, 1, 7, 18, 0, 0), training.Start);
            Assert.Equal(RecurrenceType.Weekly, training.RecurrenceInfo.Type);
            Assert.Equal(2, training.RecurrenceInfo.Periodicity);
            Assert.Equal(RecurrenceRange.OccurrenceCount, training.RecurrenceInfo.Range);
            Assert.Equal(5, training.RecurrenceInfo.OccurrenceCount);
            Assert.Equal(WeekDays.Wednesday, training.RecurrenceInfo.WeekDays);

            int before = Appointments(0).Count;
            // Not as new: the three events go into the default calendar, label 0, and no label is
            // added.
            Import(string.Format(Calendar, "again"), false);
            Assert.Equal(labelId + 1, Labels.Count);
            Assert.Equal(before + 3, Appointments(0).Count);

            int all = _view.Storage.Appointments.Items.Count;
            // A calendar without events adds neither a label nor an appointment, even when
            // imported as new.
            Import("BEGIN:VCALENDAR\nX-WR-CALNAME:Empty\nEND:VCALENDAR\n", true);
            Assert.Equal(labelId + 1, Labels.Count);
            Assert.Equal(all, _view.Storage.Appointments.Items.Count);

            // Other tests expect only the default calendar.
            _view.CalendarList.FocusedNode = Node("Holidays " + labelId);
            Click("_deleteCalendar");
        }

        [Fact]
        public void AddedAppointmentIsStampedAndOneTheProviderAddsShowsAfterTheSync()
        {
            // A GUID keeps the subject unique in the shared database.
            string subject = "Stamped " + Guid.NewGuid();
            AddToday(subject, 0);
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                XPOAppointment record = new XPCollection<XPOAppointment>(uow).Single(a => a.Subject == subject);
                // Adding the appointment through the storage stamps its record's LastModifiedTime
                // with the current UTC time.
                Assert.True((DateTime.UtcNow - record.LastModifiedTime).Duration() < TimeSpan.FromMinutes(1));
            }

            string synced = "Synced " + Guid.NewGuid();
            MeldaTraCalendarProvider provider = new MeldaTraCalendarProvider();
            // The item is created between SyncStart and SyncEnd, as the sync engine does.
            provider.SyncStart();
            provider.CreateItem(new CalendarInfo
            {
                m_wszSubject = synced,
                m_tStartHi = DateTime.Today.AddHours(14).ToFileTimeUtc(),
                m_tEndHi = DateTime.Today.AddHours(15).ToFileTimeUtc(),
            });
            provider.SyncEnd();
            provider.Release();
            Stopwatch watch = Stopwatch.StartNew();
            // The view has no direct notification here, so the list is polled for up to 15
            // seconds.
            while (!Shown().Contains(synced) && watch.Elapsed < TimeSpan.FromSeconds(15))
                System.Threading.Thread.Sleep(50);
            Assert.Contains(synced, Shown());
        }
    }
}
