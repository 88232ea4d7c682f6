// Stand-in for DevExpress XtraScheduler (not the DevExpress product): a pattern's recurrence rule,
// kept in the record's RecurrenceInfo column as "Name=value;..." text of this stand-in's own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraScheduler
{
    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }

    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }

    /// <summary>The sync engine's day bits.</summary>
    [Flags]
    public enum WeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        WorkingWeekDays = Monday | Tuesday | Wednesday | Thursday | Friday,
    }

    public enum WeekOfMonth { None = 0, First = 1, Second = 2, Third = 3, Fourth = 4, Last = 5 }

    /// <summary>
    /// Daily: every Periodicity days, or every working day when WeekDays is WorkingWeekDays.
    /// Weekly: on WeekDays every Periodicity weeks. Monthly and yearly (in Month): on DayNumber, or
    /// with WeekOfMonth on that week's WeekDays day. Times are the appointment's (local) times.
    /// </summary>
    public class RecurrenceInfo
    {
        RecurrenceType _type;
        DateTime _start, _end;
        RecurrenceRange _range;
        int _occurrenceCount = 1, _periodicity = 1, _dayNumber = 1, _month = 1;
        WeekDays _weekDays;
        WeekOfMonth _weekOfMonth;
        bool _allDay;
        internal Appointment Owner;

        /// <summary>Names the pattern in its exceptions' records.</summary>
        internal Guid Id = Guid.NewGuid();

        public RecurrenceType Type { get { return _type; } set { _type = value; Changed(); } }
        public DateTime Start { get { return _start; } set { _start = value; Changed(); } }
        public DateTime End { get { return _end; } set { _end = value; Changed(); } }
        public RecurrenceRange Range { get { return _range; } set { _range = value; Changed(); } }
        public int OccurrenceCount { get { return _occurrenceCount; } set { _occurrenceCount = value; Changed(); } }
        public int Periodicity { get { return _periodicity; } set { _periodicity = value; Changed(); } }
        public WeekDays WeekDays { get { return _weekDays; } set { _weekDays = value; Changed(); } }
        public WeekOfMonth WeekOfMonth { get { return _weekOfMonth; } set { _weekOfMonth = value; Changed(); } }
        public int DayNumber { get { return _dayNumber; } set { _dayNumber = value; Changed(); } }
        public int Month { get { return _month; } set { _month = value; Changed(); } }
        /// <summary>Follows the pattern's AllDay.</summary>
        public bool AllDay { get { return _allDay; } internal set { _allDay = value; } }

        void Changed() => Owner?.OnChanged();

        /// <summary>The column text; dates go through the storage's date saving.</summary>
        internal string ToText(Func<DateTime, DateTime> toStore) => Join(new Dictionary<string, object>
        {
            ["Id"] = Id, ["Type"] = _type, ["Start"] = toStore(_start), ["End"] = toStore(_end), ["Range"] = _range,
            ["OccurrenceCount"] = _occurrenceCount, ["Periodicity"] = _periodicity, ["WeekDays"] = (int)_weekDays,
            ["WeekOfMonth"] = _weekOfMonth, ["DayNumber"] = _dayNumber, ["Month"] = _month, ["AllDay"] = _allDay,
        });

        internal static RecurrenceInfo FromText(string text, Func<DateTime, DateTime> fromStore)
        {
            var f = Split(text);
            return new RecurrenceInfo
            {
                Id = Guid.Parse(f["Id"]),
                _type = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), f["Type"]),
                _start = fromStore(Date(f["Start"])),
                _end = fromStore(Date(f["End"])),
                _range = (RecurrenceRange)Enum.Parse(typeof(RecurrenceRange), f["Range"]),
                _occurrenceCount = int.Parse(f["OccurrenceCount"]),
                _periodicity = int.Parse(f["Periodicity"]),
                _weekDays = (WeekDays)int.Parse(f["WeekDays"]),
                _weekOfMonth = (WeekOfMonth)Enum.Parse(typeof(WeekOfMonth), f["WeekOfMonth"]),
                _dayNumber = int.Parse(f["DayNumber"]),
                _month = int.Parse(f["Month"]),
                _allDay = bool.Parse(f["AllDay"]),
            };
        }

        internal static string Join(Dictionary<string, object> fields) =>
            string.Join(";", fields.Select(p => p.Key + "=" + (p.Value is DateTime d ? d.ToString("o", CultureInfo.InvariantCulture) : p.Value)));

        internal static Dictionary<string, string> Split(string text) =>
            text.Split(';').Select(s => s.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);

        static DateTime Date(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }
}
