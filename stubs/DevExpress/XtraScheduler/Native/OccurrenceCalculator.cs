// Stand-in for DevExpress XtraScheduler (not the DevExpress product): the starts of a recurrence
// rule's occurrences, counted from 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>
    /// Starts yields the rule's starts lazily and without end. CalcOccurrenceStartTime therefore
    /// walks index plus one of them on each call and ignores the range. FindOccurrenceIndex stops
    /// at the first start that is later than the time or outside OccurrenceCount or End.
    /// </summary>
    public class OccurrenceCalculator
    {
        readonly RecurrenceInfo _info;

        OccurrenceCalculator(RecurrenceInfo info)
        {
            _info = info;
        }

        public static OccurrenceCalculator CreateInstance(RecurrenceInfo info) => new OccurrenceCalculator(info);

        /// <summary>The start of occurrence index of the rule, whatever its range.</summary>
        public DateTime CalcOccurrenceStartTime(int index) => Starts().ElementAt(index);

        /// <summary>The index of the occurrence starting at time within the range; -1 if none does.</summary>
        public int FindOccurrenceIndex(DateTime time, Appointment pattern)
        {
            int index = 0;
            foreach (DateTime start in Starts())
            {
                if (start > time || !InRange(index, start))
                    return -1;
                if (start == time)
                    return index;
                index++;
            }
            return -1;
        }

        bool InRange(int index, DateTime start)
        {
            switch (_info.Range)
            {
                case RecurrenceRange.OccurrenceCount:
                    return index < _info.OccurrenceCount;
                case RecurrenceRange.EndByDate:
                    return start.Date <= _info.End.Date;
                default:
                    return true;
            }
        }

        static bool Has(WeekDays days, DateTime date) => (days & (WeekDays)(1 << (int)date.DayOfWeek)) != 0;

        /// <summary>Every start from the rule's Start on, in order; unending.</summary>
        IEnumerable<DateTime> Starts()
        {
            DateTime first = _info.Start;
            int n = Math.Max(1, _info.Periodicity);
            // No days given means the start's day.
            WeekDays days = _info.WeekDays != 0 ? _info.WeekDays : (WeekDays)(1 << (int)first.DayOfWeek);
            for (int period = 0; ; period++)
            {
                IEnumerable<DateTime> dates;
                switch (_info.Type)
                {
                    case RecurrenceType.Daily:
                        dates = _info.WeekDays == WeekDays.WorkingWeekDays
                            ? new[] { first.Date.AddDays(period) }.Where(d => Has(days, d))
                            : new[] { first.Date.AddDays(period * n) };
                        break;
                    case RecurrenceType.Weekly:
                        DateTime sunday = first.Date.AddDays(7 * n * period - (int)first.DayOfWeek);
                        dates = Enumerable.Range(0, 7).Select(i => sunday.AddDays(i)).Where(d => Has(days, d));
                        break;
                    case RecurrenceType.Monthly:
                        dates = DayOfMonth(new DateTime(first.Year, first.Month, 1).AddMonths(n * period), days);
                        break;
                    default:
                        dates = DayOfMonth(new DateTime(first.Year, _info.Month, 1).AddYears(n * period), days);
                        break;
                }
                foreach (DateTime date in dates)
                    if (date >= first.Date)
                        yield return date + first.TimeOfDay;
            }
        }

        /// <summary>DayNumber (the month's last day at most), or the WeekOfMonth-th day of days.</summary>
        IEnumerable<DateTime> DayOfMonth(DateTime month, WeekDays days)
        {
            int length = DateTime.DaysInMonth(month.Year, month.Month);
            if (_info.WeekOfMonth == WeekOfMonth.None)
                return new[] { month.AddDays(Math.Min(_info.DayNumber, length) - 1) };
            var matching = Enumerable.Range(0, length).Select(i => month.AddDays(i)).Where(d => Has(days, d)).ToList();
            return new[] { _info.WeekOfMonth == WeekOfMonth.Last ? matching.Last() : matching[(int)_info.WeekOfMonth - 1] };
        }
    }
}
