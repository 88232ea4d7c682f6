/*
 * Reads an iCalendar file into memory when constructed, then adds its events to a DevExpress
 * scheduler storage. The constructor unfolds continuation lines and parses each line into a name,
 * parameters and a raw value. It gathers the properties between BEGIN:VEVENT and END:VEVENT into
 * one dictionary per event. A property outside any event whose name matches ICalExtensions.NAME
 * sets Name. AddTo walks those dictionaries, using ParseDate for dates, Unescape for text and
 * SetRecurrence for an RRULE; the list only grows in the constructor, so each AddTo call adds the
 * same events again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.XtraScheduler;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Calendar
{
    /// <summary>
    /// Reads an iCalendar file (RFC 5545): the calendar's name (X-WR-CALNAME) and its VEVENTs,
    /// which AddTo turns into appointments of one label.
    /// </summary>
    public class ICalReader
    {
        /// <summary>
        /// One content line: NAME;PARAM=VALUE:value.
        /// </summary>
        private class Property
        {
            public string Name;
            public Dictionary<string, string> Parameters = new Dictionary<string, string>();
            public string Value;
        }

        /// <summary>
        /// One map per completed event, keyed by upper-cased property name and holding that
        /// property's first occurrence.
        /// </summary>
        private readonly List<Dictionary<string, Property>> _events = new List<Dictionary<string, Property>>();

        public ICalReader(string path)
        {
            // Null while outside an event, so an event still open at the end of the file is
            // dropped, and a second BEGIN:VEVENT discards the one in progress.
            Dictionary<string, Property> vevent = null;
            foreach (string line in Unfold(File.ReadAllLines(path)))
            {
                Property p = Parse(line);
                if (p == null)
                    continue;
                // Parse has already upper-cased the name; the value is upper-cased here so
                // "vevent" matches too.
                if (p.Name == "BEGIN" && p.Value.ToUpperInvariant() == "VEVENT")
                    vevent = new Dictionary<string, Property>();
                else if (p.Name == "END" && p.Value.ToUpperInvariant() == "VEVENT" && vevent != null)
                {
                    _events.Add(vevent);
                    vevent = null;
                }
                else if (vevent != null)
                {
                    // The first of a repeated property counts.
                    if (!vevent.ContainsKey(p.Name))
                        vevent[p.Name] = p;
                }
                else if (p.Name == EnumHelper.GetEnumDescription(Helpers.ICalExtensions.NAME))
                    Name = Unescape(p.Value);
            }
        }

        /// <summary>
        /// X-WR-CALNAME, or null when the file has none.
        /// </summary>
        public string Name { get; private set; }

        public int EventCount
        {
            get { return _events.Count; }
        }

        /// <summary>
        /// Adds the events to the storage as appointments of the label: SUMMARY, DESCRIPTION,
        /// LOCATION, DTSTART and DTEND (a DATE start makes an all-day appointment) and a simple
        /// RRULE (FREQ, INTERVAL, COUNT, UNTIL, BYDAY, BYMONTHDAY, BYMONTH).
        /// </summary>
        public void AddTo(SchedulerStorage storage, int labelId)
        {
            foreach (Dictionary<string, Property> vevent in _events)
            {
                // Events without DTSTART are skipped, so the number of appointments added can be
                // smaller than EventCount.
                if (!vevent.ContainsKey("DTSTART"))
                    continue;
                bool allDay;
                DateTime start = ParseDate(vevent["DTSTART"].Value, out allDay);
                bool ignore;
                // Without DTEND an all-day event lasts its day, a timed one no time.
                DateTime end = vevent.ContainsKey("DTEND") ? ParseDate(vevent["DTEND"].Value, out ignore) : allDay ? start.AddDays(1) : start;
                // An RRULE makes a pattern appointment; its RecurrenceInfo is filled by
                // SetRecurrence with the same start.
                Appointment apt = storage.CreateAppointment(vevent.ContainsKey("RRULE") ? AppointmentType.Pattern : AppointmentType.Normal);
                apt.Subject = Text(vevent, "SUMMARY");
                apt.Description = Text(vevent, "DESCRIPTION");
                apt.Location = Text(vevent, "LOCATION");
                apt.AllDay = allDay;
                apt.Start = start;
                apt.End = end;
                apt.LabelId = labelId;
                if (vevent.ContainsKey("RRULE"))
                    SetRecurrence(apt.RecurrenceInfo, vevent["RRULE"].Value, start);
                storage.Appointments.Add(apt);
            }
        }

        private static string Text(Dictionary<string, Property> vevent, string name)
        {
            // A missing property gives an empty string rather than null.
            return vevent.ContainsKey(name) ? Unescape(vevent[name].Value) : string.Empty;
        }

        /// <summary>
        /// Ordered like DayOfWeek, with Sunday at 0, so 1 &lt;&lt; index is the WeekDays flag: "WE"
        /// at index 3 gives 8.
        /// </summary>
        private static readonly string[] _days = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

        private static void SetRecurrence(RecurrenceInfo info, string rule, DateTime start)
        {
            Dictionary<string, string> parts = new Dictionary<string, string>();
            // Keys and values are upper-cased; a part with no '=' or starting with '=' is ignored,
            // and a repeated key keeps its last value.
            foreach (string part in rule.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    parts[part.Substring(0, eq).ToUpperInvariant()] = part.Substring(eq + 1).ToUpperInvariant();
            }
            string freq;
            parts.TryGetValue("FREQ", out freq);
            // Any other FREQ, or none at all, becomes a daily recurrence.
            info.Type = freq == "WEEKLY" ? RecurrenceType.Weekly : freq == "MONTHLY" ? RecurrenceType.Monthly
                : freq == "YEARLY" ? RecurrenceType.Yearly : RecurrenceType.Daily;
            info.Start = start;
            // INTERVAL=2 gives periodicity 2; a non-numeric INTERVAL or COUNT makes int.Parse
            // throw out of AddTo.
            info.Periodicity = parts.ContainsKey("INTERVAL") ? int.Parse(parts["INTERVAL"]) : 1;
            // COUNT is checked first, so it wins when a rule has both COUNT and UNTIL.
            if (parts.ContainsKey("COUNT"))
            {
                info.Range = RecurrenceRange.OccurrenceCount;
                info.OccurrenceCount = int.Parse(parts["COUNT"]);
            }
            else if (parts.ContainsKey("UNTIL"))
            {
                bool ignore;
                info.Range = RecurrenceRange.EndByDate;
                info.End = ParseDate(parts["UNTIL"], out ignore);
            }
            else
                info.Range = RecurrenceRange.NoEndDate;
            // BYDAY: days (MO,WE), in a monthly or yearly rule with the week of the month
            // before them (1FR, -1FR for the last).
            WeekDays days = 0;
            if (parts.ContainsKey("BYDAY"))
                foreach (string day in parts["BYDAY"].Split(','))
                {
                    // The last two characters name the day, so "-1FR" takes "FR" at index 5, flag
                    // 32.
                    days |= (WeekDays)(1 << Array.IndexOf(_days, day.Substring(day.Length - 2)));
                    if (day.Length > 2)
                    {
                        // "-1" maps to Last and "2" to (WeekOfMonth)2; with several prefixed days,
                        // the last one sets WeekOfMonth.
                        int week = int.Parse(day.Substring(0, day.Length - 2));
                        info.WeekOfMonth = week < 0 ? WeekOfMonth.Last : (WeekOfMonth)week;
                    }
                }
            else if (info.Type == RecurrenceType.Weekly)
                days = (WeekDays)(1 << (int)start.DayOfWeek);
            if (days != 0)
                info.WeekDays = days;
            // Both are always set, defaulting to the start: a start on 15 March gives DayNumber 15
            // and Month 3.
            info.DayNumber = parts.ContainsKey("BYMONTHDAY") ? int.Parse(parts["BYMONTHDAY"]) : start.Day;
            info.Month = parts.ContainsKey("BYMONTH") ? int.Parse(parts["BYMONTH"]) : start.Month;
        }

        /// <summary>
        /// Lines that start with a space or a tab continue the line before.
        /// </summary>
        private static IEnumerable<string> Unfold(string[] lines)
        {
            StringBuilder current = null;
            foreach (string line in lines)
            {
                // The leading space or tab is dropped and the rest appended with no separator; a
                // continuation line at the very start of the file is taken as a line of its own.
                if (current != null && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    current.Append(line.Substring(1));
                    continue;
                }
                if (current != null)
                    yield return current.ToString();
                current = new StringBuilder(line);
            }
            // Emits the last logical line, which the loop only holds in current.
            if (current != null)
                yield return current.ToString();
        }

        private static Property Parse(string line)
        {
            // The value starts at the first colon outside a quoted parameter value.
            int colon = -1;
            bool quoted = false;
            // Quotes toggle the state, so in X;P="a:b":v the value is v and the colon inside the
            // quotes is skipped.
            for (int i = 0; i < line.Length && colon < 0; i++)
            {
                if (line[i] == '"')
                    quoted = !quoted;
                else if (line[i] == ':' && !quoted)
                    colon = i;
            }
            // Lines without a colon, blank ones included, give null, and the constructor skips
            // them.
            if (colon < 0)
                return null;
            string[] parts = line.Substring(0, colon).Split(';');
            // The value is kept raw; only the text fields read through Text and Name are unescaped
            // later.
            Property p = new Property { Name = parts[0].Trim().ToUpperInvariant(), Value = line.Substring(colon + 1) };
            for (int i = 1; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq > 0)
                    p.Parameters[parts[i].Substring(0, eq).ToUpperInvariant()] = parts[i].Substring(eq + 1).Trim('"');
            }
            return p;
        }

        private static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                // A backslash followed by n or N becomes a newline; any other escaped character is
                // kept as it is, so "\," gives ",", and a lone trailing backslash stays.
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    sb.Append(text[i] == 'n' || text[i] == 'N' ? '\n' : text[i]);
                }
                else
                    sb.Append(text[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A DATE (yyyyMMdd) or a DATE-TIME, in UTC when it ends in Z, else taken as local time;
        /// the result is local time.
        /// </summary>
        private static DateTime ParseDate(string value, out bool dateOnly)
        {
            value = value.Trim();
            // Exactly eight characters counts as a DATE; anything else must match
            // yyyyMMdd'T'HHmmss, with an optional Z, or ParseExact throws.
            dateOnly = value.Length == 8;
            if (dateOnly)
                return DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
            // "20240101T120000Z" is read as noon UTC and converted to the machine's local time.
            if (value.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                return DateTime.SpecifyKind(DateTime.ParseExact(value.Substring(0, value.Length - 1), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime();
            // Parameters such as TZID are not consulted here, so the time is taken as it is
            // written.
            return DateTime.ParseExact(value, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
        }
    }
}
