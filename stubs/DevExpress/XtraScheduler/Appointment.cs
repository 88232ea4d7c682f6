// Stand-in for DevExpress XtraScheduler (not the DevExpress product): an appointment, a recurrence
// pattern or one of its exceptions. One bound to a storage writes its changes to its record.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Every setter, reminder time or custom field write calls OnChanged, which hands the
    /// appointment to its storage's Write unless a BeginUpdate is still open; an exception hands
    /// its pattern instead. An exception keeps its own fields and sits in its pattern's Exceptions
    /// list. DeleteExceptions only moves the exceptions to RemovedExceptions, where they wait for
    /// the storage to drop their records on the pattern's next write.
    /// </summary>
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }

    public class AppointmentBaseCollection : List<Appointment> { }

    public class AppointmentCollection : AppointmentBaseCollection { }

    public class Reminder
    {
        TimeSpan _timeBeforeStart = TimeSpan.FromMinutes(15);
        internal Appointment Owner;

        public TimeSpan TimeBeforeStart
        {
            get { return _timeBeforeStart; }
            set { _timeBeforeStart = value; Owner?.OnChanged(); }
        }
    }

    /// <summary>Values of the storage's custom field mappings, by name.</summary>
    public class CustomFieldCollection
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal Appointment Owner;

        public object this[string name]
        {
            get { return Values.TryGetValue(name, out object v) ? v : null; }
            set { Values[name] = value; Owner?.OnChanged(); }
        }
    }

    public class Appointment
    {
        string _subject, _description, _location;
        DateTime _start, _end;
        bool _allDay;
        int _labelId, _statusId, _updateCount;
        RecurrenceInfo _recurrenceInfo;
        readonly List<Reminder> _reminders = new List<Reminder>();
        internal readonly List<Appointment> Exceptions = new List<Appointment>();
        /// <summary>Exceptions dropped by DeleteExceptions whose records go when the pattern is saved.</summary>
        internal readonly List<Appointment> RemovedExceptions = new List<Appointment>();
        internal AppointmentStorage Storage;
        internal object Record;

        internal Appointment(AppointmentType type)
        {
            Type = type;
            CustomFields = new CustomFieldCollection { Owner = this };
            if (type == AppointmentType.Pattern)
                RecurrenceInfo = new RecurrenceInfo();
        }

        public AppointmentType Type { get; }
        public string Subject { get { return _subject; } set { _subject = value; OnChanged(); } }
        public string Description { get { return _description; } set { _description = value; OnChanged(); } }
        public string Location { get { return _location; } set { _location = value; OnChanged(); } }
        public DateTime Start { get { return _start; } set { _start = value; OnChanged(); } }
        public DateTime End { get { return _end; } set { _end = value; OnChanged(); } }
        public int LabelId { get { return _labelId; } set { _labelId = value; OnChanged(); } }
        public int StatusId { get { return _statusId; } set { _statusId = value; OnChanged(); } }
        public CustomFieldCollection CustomFields { get; }

        public bool AllDay
        {
            get { return _allDay; }
            set
            {
                _allDay = value;
                if (_recurrenceInfo != null)
                    _recurrenceInfo.AllDay = value;
                OnChanged();
            }
        }

        /// <summary>Null unless the appointment is a pattern.</summary>
        public RecurrenceInfo RecurrenceInfo
        {
            get { return _recurrenceInfo; }
            internal set
            {
                _recurrenceInfo = value;
                if (value != null)
                    value.Owner = this;
            }
        }

        public bool IsRecurring => Type != AppointmentType.Normal;

        /// <summary>Setting it true adds a reminder 15 minutes before the start; false removes them.</summary>
        public bool HasReminder
        {
            get { return _reminders.Count > 0; }
            set
            {
                if (value == HasReminder)
                    return;
                _reminders.Clear();
                if (value)
                    _reminders.Add(new Reminder { Owner = this });
                OnChanged();
            }
        }

        public Reminder Reminder => _reminders.FirstOrDefault();
        public IEnumerable<Reminder> Reminders => _reminders;

        /// <summary>The pattern of an exception.</summary>
        public Appointment RecurrencePattern { get; private set; }
        /// <summary>The index of the occurrence an exception replaces.</summary>
        public int RecurrenceIndex { get; private set; }

        public bool HasExceptions => Exceptions.Count > 0;

        public AppointmentBaseCollection GetExceptions()
        {
            var list = new AppointmentBaseCollection();
            list.AddRange(Exceptions);
            return list;
        }

        /// <summary>An exception of this pattern for occurrence index, with the pattern's fields at that occurrence's time.</summary>
        public Appointment CreateException(AppointmentType type, int recurrenceIndex)
        {
            var exception = new Appointment(type) { RecurrencePattern = this, RecurrenceIndex = recurrenceIndex };
            exception.CopyFrom(this);
            exception._start = OccurrenceCalculator.CreateInstance(RecurrenceInfo).CalcOccurrenceStartTime(recurrenceIndex);
            exception._end = exception._start + (_end - _start);
            exception.Storage = Storage;
            Exceptions.Add(exception);
            OnChanged();
            return exception;
        }

        public void DeleteExceptions()
        {
            RemovedExceptions.AddRange(Exceptions);
            Exceptions.Clear();
            OnChanged();
        }

        public object GetSourceObject(SchedulerStorage storage) => Storage != null && Storage == storage.Appointments ? Record : null;

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            _updateCount--;
            OnChanged();
        }

        /// <summary>Writes a bound appointment (an exception: its pattern) to its record, outside Begin/EndUpdate.</summary>
        internal void OnChanged()
        {
            if (_updateCount == 0 && Storage != null)
                Storage.Write(RecurrencePattern ?? this);
        }

        internal void CopyFrom(Appointment source)
        {
            _subject = source._subject;
            _description = source._description;
            _location = source._location;
            _allDay = source._allDay;
            _labelId = source._labelId;
            _statusId = source._statusId;
            foreach (Reminder r in source._reminders)
                _reminders.Add(new Reminder { TimeBeforeStart = r.TimeBeforeStart, Owner = this });
        }

        /// <summary>The ReminderInfo column: each reminder's time before the start, ;-separated.</summary>
        internal string ReminderText => _reminders.Count == 0 ? null : string.Join(";", _reminders.Select(r => r.TimeBeforeStart.ToString("c")));

        internal void ReadReminders(string text)
        {
            _reminders.Clear();
            if (!string.IsNullOrEmpty(text))
                foreach (string s in text.Split(';'))
                    _reminders.Add(new Reminder { TimeBeforeStart = TimeSpan.Parse(s), Owner = this });
        }

        internal static Appointment ExceptionOf(Appointment pattern, AppointmentType type, int index) =>
            new Appointment(type) { RecurrencePattern = pattern, RecurrenceIndex = index };
    }
}
