/*
 * Runs one calendar action from the command-line arguments against the provider: add a one-off or
 * weekly item, list every item with its exceptions, or delete by UID. Each run opens a sync
 * session first, and the finally block always ends and releases it, even when an action throws.
 * Local times become FILETIMEs on the way in and are converted back to local for printing.
 */
using System;
using System.Globalization;
using ObleZo;

namespace CalendarSync
{
    /// <summary>
    /// Stands in for the device-sync engine: SyncStart, one action on the calendar provider, then
    /// SyncEnd and Release. Times are local; the provider takes and gives UTC FILETIMEs.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // With no arguments the action is empty, so the default branch prints usage and
            // returns 1.
            string action = args.Length > 0 ? args[0] : "";
            MeldaTraCalendarProvider provider = new MeldaTraCalendarProvider();
            provider.SyncStart();
            try
            {
                switch (action)
                {
                    case "add":
                    case "addweekly":
                        // The start is parsed with the invariant culture. A missing argument
                        // throws here, but the finally block still runs.
                        DateTime start = DateTime.Parse(args[2], CultureInfo.InvariantCulture);
                        CalendarInfo info = new CalendarInfo();
                        info.m_wszSubject = args[1];
                        info.m_tStartHi = start.ToFileTime();
                        info.m_tEndHi = start.AddMinutes(int.Parse(args[3])).ToFileTime();
                        if (action == "addweekly")
                        {
                            // Weekly on the start's day, no end.
                            info.m_recFreq = 2;
                            info.m_rWeekly_every_x_week = 1;
                            // Sets the day bit from DayOfWeek, where Sunday is 0. For example, a
                            // Wednesday start gives 1 << 3 = 8.
                            info.m_rWeekly_days = 1 << (int)start.DayOfWeek;
                        }
                        Console.WriteLine(provider.CreateItem(info));
                        return 0;
                    case "list":
                        // Enumeration stops when the provider returns an item whose uid is empty.
                        for (ItemInfo item = provider.FindFirstItem(); item.uid != ""; item = provider.FindNextItem())
                        {
                            CalendarInfo c = provider.GetItem(item.uid);
                            Print(item.uid, c);
                            for (int i = 0; i < c.m_iExceptionCount; i++)
                                Print("  exception " + i, provider.GetExceptions(i));
                        }
                        // Ends the find that FindFirstItem began.
                        provider.FindItemClose();
                        return 0;
                    case "delete":
                        Console.WriteLine(provider.DeleteItem(args[1]) ? "deleted" : "not found");
                        return 0;
                    default:
                        Console.WriteLine("usage: CalendarSync add|addweekly SUBJECT \"yyyy-MM-dd HH:mm\" MINUTES | list | delete UID");
                        return 1;
                }
            }
            finally
            {
                provider.SyncEnd();
                provider.Release();
            }
        }

        static void Print(string name, CalendarInfo c)
        {
            // FromFileTime turns the stored FILETIMEs back into local time.
            Console.WriteLine("{0}: \"{1}\" {2:yyyy-MM-dd HH:mm} - {3:yyyy-MM-dd HH:mm} recFreq {4} weekly days {5} every {6} week(s) exceptions {7}{8}",
                name, c.m_wszSubject, DateTime.FromFileTime(c.m_tStartHi), DateTime.FromFileTime(c.m_tEndHi),
                c.m_recFreq, c.m_rWeekly_days, c.m_rWeekly_every_x_week, c.m_iExceptionCount, c.m_bDelete ? " deleted" : "");
        }
    }
}
