// Stand-in for DevExpress XtraScheduler (not the DevExpress product): the scheduler lists the
// appointments and occurrences of a span of days, each row in its label's colour; the arrows move
// the span back and forth. New and a double click open a plain form to create, edit or delete one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.UI;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// ShowSpan rebuilds the list from scratch whenever Start or Storage is set and on each storage
    /// insert, change, delete or load event. Occurrences expands each pattern and stops at the
    /// first start past the span or outside the range. Rows carry the pattern as Tag, so a double
    /// click edits the whole series. Edit opens AppointmentForm modally. Its Save sets all fields
    /// inside one BeginUpdate/EndUpdate, so a bound appointment is written once, and adds a new
    /// appointment to the storage only after filling it. Delete calls Delete on the appointment's
    /// XPO source object.
    /// </summary>
    public class SchedulerControl : Control
    {
        const int SpanDays = 7;
        readonly Label _span = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        SchedulerStorage _storage;
        DateTime _start = DateTime.Today;

        public SchedulerControl()
        {
            Panel bar = new Panel { Dock = DockStyle.Top, Height = 28 };
            bar.Controls.Add(_span);
            bar.Controls.Add(BarButton("<", DockStyle.Left, (s, e) => Start = _start.AddDays(-SpanDays)));
            bar.Controls.Add(BarButton(">", DockStyle.Right, (s, e) => Start = _start.AddDays(SpanDays)));
            bar.Controls.Add(BarButton("New", DockStyle.Right, (s, e) => Edit(null)));
            _list.Columns.Add("Day", 110);
            _list.Columns.Add("Time", 90);
            _list.Columns.Add("Subject", 220);
            _list.Columns.Add("Location", 140);
            _list.DoubleClick += (s, e) =>
            {
                if (_list.SelectedItems.Count > 0)
                    Edit((Appointment)_list.SelectedItems[0].Tag);
            };
            Controls.Add(_list);
            Controls.Add(bar);
            ShowSpan();
        }

        static Button BarButton(string text, DockStyle dock, EventHandler click)
        {
            Button button = new Button { Text = text, Dock = dock, Width = text.Length > 1 ? 60 : 28 };
            button.Click += click;
            return button;
        }

        public SchedulerStorage Storage
        {
            get { return _storage; }
            set
            {
                if (_storage != null)
                {
                    _storage.AppointmentsInserted -= OnStorageChanged;
                    _storage.AppointmentsChanged -= OnStorageChanged;
                    _storage.AppointmentsDeleted -= OnStorageChanged;
                    _storage.AppointmentCollectionLoaded -= OnStorageChanged;
                }
                _storage = value;
                if (_storage != null)
                {
                    _storage.AppointmentsInserted += OnStorageChanged;
                    _storage.AppointmentsChanged += OnStorageChanged;
                    _storage.AppointmentsDeleted += OnStorageChanged;
                    _storage.AppointmentCollectionLoaded += OnStorageChanged;
                }
                ShowSpan();
            }
        }

        /// <summary>
        /// The first day shown.
        /// </summary>
        public DateTime Start
        {
            get { return _start; }
            set
            {
                _start = value.Date;
                ShowSpan();
            }
        }

        void OnStorageChanged(object sender, EventArgs e)
        {
            ShowSpan();
        }

        /// <summary>
        /// One row an appointment or occurrence in the span, by start; the row's Tag is the
        /// appointment (the pattern for an occurrence).
        /// </summary>
        void ShowSpan()
        {
            DateTime end = _start.AddDays(SpanDays);
            _span.Text = string.Format("{0:d} - {1:d}", _start, end.AddDays(-1));
            _list.BeginUpdate();
            _list.Items.Clear();
            if (_storage != null)
            {
                var shown = new List<Tuple<Appointment, DateTime, DateTime>>();
                foreach (Appointment apt in _storage.Appointments.Items)
                {
                    if (apt.Type == AppointmentType.Pattern)
                        shown.AddRange(Occurrences(apt, end));
                    else
                        shown.Add(Tuple.Create(apt, apt.Start, apt.End));
                }
                foreach (var o in shown.Where(o => o.Item2 < end && (o.Item3 > _start || o.Item2 >= _start)).OrderBy(o => o.Item2))
                {
                    Appointment apt = o.Item1;
                    ListViewItem item = new ListViewItem(new[]
                    {
                        o.Item2.ToString("ddd d MMM"),
                        apt.AllDay ? "All day" : string.Format("{0:t} - {1:t}", o.Item2, o.Item3),
                        apt.Subject,
                        apt.Location,
                    }) { Tag = apt.RecurrencePattern ?? apt };
                    AppointmentLabelCollection labels = _storage.Appointments.Labels;
                    if (apt.LabelId >= 0 && apt.LabelId < labels.Count)
                        item.BackColor = labels[apt.LabelId].Color;
                    _list.Items.Add(item);
                }
            }
            _list.EndUpdate();
        }

        /// <summary>
        /// The pattern's occurrences that start before end, within its range; a changed occurrence
        /// shows its exception, a deleted one nothing.
        /// </summary>
        static IEnumerable<Tuple<Appointment, DateTime, DateTime>> Occurrences(Appointment pattern, DateTime end)
        {
            RecurrenceInfo info = pattern.RecurrenceInfo;
            OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(info);
            TimeSpan duration = pattern.End - pattern.Start;
            Dictionary<int, Appointment> exceptions = pattern.GetExceptions().ToDictionary(e => e.RecurrenceIndex);
            for (int i = 0; ; i++)
            {
                DateTime start = calculator.CalcOccurrenceStartTime(i);
                if (start >= end || (info.Range == RecurrenceRange.OccurrenceCount && i >= info.OccurrenceCount)
                    || (info.Range == RecurrenceRange.EndByDate && start.Date > info.End.Date))
                    yield break;
                Appointment exception;
                if (!exceptions.TryGetValue(i, out exception))
                    yield return Tuple.Create(pattern, start, start + duration);
                else if (exception.Type == AppointmentType.ChangedOccurrence)
                    yield return Tuple.Create(exception, exception.Start, exception.End);
            }
        }

        /// <summary>
        /// Opens the form for the appointment, or for a new one on the first day shown.
        /// </summary>
        void Edit(Appointment apt)
        {
            if (_storage == null)
                return;
            using (AppointmentForm form = new AppointmentForm(_storage, apt, _start))
                form.ShowDialog(FindForm());
        }
    }

    /// <summary>
    /// The plain appointment form: subject, start, end, all day, calendar, location and
    /// description; OK saves (a new appointment is added to the storage), Delete removes it.
    /// </summary>
    class AppointmentForm : Form
    {
        readonly SchedulerStorage _storage;
        readonly Appointment _apt;
        readonly TextBox _subject = new TextBox();
        readonly DateTimePicker _start = Picker();
        readonly DateTimePicker _end = Picker();
        readonly CheckBox _allDay = new CheckBox { Text = "All day" };
        readonly AppointmentLabelEdit _label = new AppointmentLabelEdit();
        readonly TextBox _location = new TextBox();
        readonly TextBox _description = new TextBox { Multiline = true, Height = 80, ScrollBars = ScrollBars.Vertical };

        public AppointmentForm(SchedulerStorage storage, Appointment apt, DateTime day)
        {
            _storage = storage;
            _apt = apt;
            Text = "Appointment";
            ClientSize = new Size(420, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Row(table, "Subject", _subject);
            Row(table, "Start", _start);
            Row(table, "End", _end);
            Row(table, "", _allDay);
            Row(table, "Calendar", _label);
            Row(table, "Location", _location);
            Row(table, "Description", _description);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Save();
            buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
            buttons.Controls.Add(ok);
            if (apt != null)
            {
                Button delete = new Button { Text = "Delete", DialogResult = DialogResult.Abort };
                delete.Click += (s, e) => ((XPBaseObject)_apt.GetSourceObject(_storage)).Delete();
                buttons.Controls.Add(delete);
            }
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = ok;

            _label.Storage = storage;
            if (apt == null)
            {
                _start.Value = day.AddHours(9);
                _end.Value = day.AddHours(10);
                _label.SelectedIndex = storage.Appointments.Labels.Count > 0 ? 0 : -1;
            }
            else
            {
                _subject.Text = apt.Subject;
                _start.Value = apt.Start;
                // An all-day end is the midnight after its last day; the form shows that day.
                _end.Value = apt.AllDay ? apt.End.AddDays(-1) : apt.End;
                _allDay.Checked = apt.AllDay;
                _label.SelectedIndex = apt.LabelId;
                _location.Text = apt.Location;
                _description.Text = apt.Description;
            }
        }

        static DateTimePicker Picker()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Width = 160 };
        }

        static void Row(TableLayoutPanel table, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
            table.Controls.Add(control);
        }

        void Save()
        {
            Appointment apt = _apt ?? _storage.CreateAppointment(AppointmentType.Normal);
            apt.BeginUpdate();
            apt.Subject = _subject.Text;
            apt.AllDay = _allDay.Checked;
            // An all-day appointment covers its days from midnight to midnight.
            apt.Start = _allDay.Checked ? _start.Value.Date : _start.Value;
            apt.End = _allDay.Checked ? _end.Value.Date.AddDays(1) : _end.Value;
            apt.LabelId = Math.Max(0, _label.SelectedIndex);
            apt.Location = _location.Text;
            apt.Description = _description.Text;
            apt.EndUpdate();
            if (_apt == null)
                _storage.Appointments.Add(apt);
        }
    }
}
