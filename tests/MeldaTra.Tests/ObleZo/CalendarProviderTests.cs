/*
 * Drives MeldaTraCalendarProvider through create, list, read, save and delete, recurrence rules
 * and their exceptions, change detection and the sync marker file. Results are mostly read back
 * through a new provider instance, so they come from the database rather than the writer's state.
 * An exception is written in two steps: CreateItemWithExceptions or SaveItemWithExceptions states
 * how many exceptions follow. Then one UpdateException2Appointment call is made per exception,
 * with true passed only on the last call of each batch here. Change detection is checked against a
 * record written in a separate session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.Xpo;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using MeldaTra.Tests.Model;
using ObleZo;
using Xunit;

namespace MeldaTra.Tests.ObleZo
{
    /// <summary>
    /// The calendar provider as the sync engine calls it, over CalendarAccess and the scheduler
    /// storage on the test calendar database. Times are local ones turned into UTC FILETIMEs.
    /// </summary>
    public class CalendarProviderTests : IDisposable
    {
        public CalendarProviderTests()
        {
            ModelEnv.Init();
            Dispose();
        }

        /// <summary>
        /// Empties the calendar tables before (an unchecked label hides its appointments) and after
        /// (the record tests seed their own labels).
        /// </summary>
        public void Dispose()
        {
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                new XPCollection<XPOAppointmentLabel>(uow).ToList().ForEach(l => l.Delete());
                // Each collection is copied to a list first, so deleting does not change the
                // collection being iterated.
                new XPCollection<XPOAppointment>(uow).ToList().ForEach(a => a.Delete());
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// Local wall time turned into a FILETIME. For example, At(2027, 3, 2) is 09:00 local on 2
        /// March 2027, the default hour.
        /// </summary>
        static long At(int year, int month, int day, int hour = 9) => new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Local).ToFileTime();

        /// <summary>
        /// FILETIME and TimeSpan ticks are both 100 ns, so adding TimeSpan.FromHours(1).Ticks
        /// (36,000,000,000) ends the item one hour after it starts. The recurrence cases pass 1 for
        /// daily, 2 weekly, 3 monthly and 4 yearly rules.
        /// </summary>
        static CalendarInfo Item(string subject, long start, int recFreq = 0) => new CalendarInfo
        {
            m_wszSubject = subject,
            m_tStartHi = start,
            m_tEndHi = start + TimeSpan.FromHours(1).Ticks,
            m_recFreq = recFreq,
        };

        /// <summary>
        /// Enumerates until an item with an empty uid comes back, then closes the search.
        /// </summary>
        static List<ItemInfo> Listed(MeldaTraCalendarProvider provider)
        {
            var items = new List<ItemInfo>();
            for (ItemInfo i = provider.FindFirstItem(); i.uid != ""; i = provider.FindNextItem())
                items.Add(i);
            provider.FindItemClose();
            return items;
        }

        [Fact]
        public void NormalAppointmentIsCreatedListedReadChangedSavedAndDeleted()
        {
            var provider = new MeldaTraCalendarProvider();
            CalendarInfo info = Item("Dentist", At(2027, 3, 2));
            info.m_wszNote = "bring the card";
            info.m_wszLocation = "Main Street 4";
            info.m_bRemind = true;
            info.m_lRemindMins = 30;
            info.m_eBusyStatus = 2;
            string uid = provider.CreateItem(info);

            // Single: the new item appears exactly once in the listing.
            ItemInfo listed = Listed(provider).Single(i => i.uid == uid);
            Assert.Equal(provider.ItemChangedTime(uid), listed.lastModifiedTime);
            // A fresh provider, so the values are read from the database.
            CalendarInfo read = new MeldaTraCalendarProvider().GetItem(uid);
            Assert.Equal(new object[] { true, "Dentist", "bring the card", "Main Street 4", info.m_tStartHi, info.m_tEndHi, true, 30L, 2, 0 },
                new object[] { read.m_bExist, read.m_wszSubject, read.m_wszNote, read.m_wszLocation, read.m_tStartHi, read.m_tEndHi, read.m_bRemind, read.m_lRemindMins, read.m_eBusyStatus, read.m_recFreq });
            Assert.False(provider.IsItemChanged(uid, listed.lastModifiedTime));
            // IsItemChanged reports a change when the given time is older than the stored one,
            // even by one tick.
            Assert.True(provider.IsItemChanged(uid, listed.lastModifiedTime - 1));

            info.m_wszSubject = "Dentist, later";
            info.m_tStartHi = At(2027, 3, 2, 14);
            Assert.True(provider.SaveItem(uid, info));
            read = new MeldaTraCalendarProvider().GetItem(uid);
            Assert.Equal(new object[] { "Dentist, later", info.m_tStartHi }, new object[] { read.m_wszSubject, read.m_tStartHi });

            Assert.True(provider.DeleteItem(uid));
            // Gone both for the provider that deleted it and for a new instance.
            Assert.False(provider.IsValid(uid));
            Assert.False(new MeldaTraCalendarProvider().IsValid(uid));
        }

        /// <summary>
        /// 1 January 2027 is a Friday. That makes 5 January a Tuesday, a working day, and 2 January
        /// a Saturday, which is not.
        /// </summary>
        public static IEnumerable<object[]> Recurrences()
        {
            // Each: the rule, an occurrence's start and a time that is no occurrence.
            CalendarInfo workdays = Item("every working day", At(2027, 1, 1), 1);
            workdays.m_rDaily_every_workday = true;
            workdays.m_rDaily_every_x_day = 1;
            yield return new object[] { workdays, At(2027, 1, 5), At(2027, 1, 2) };

            CalendarInfo weekly = Item("Monday and Thursday every two weeks, six times", At(2027, 1, 4), 2);
            // Flags 2 and 16 stand for the Monday and Thursday in the subject. Starting Monday 4
            // January and skipping every second week, the six occurrences fall on 4, 7, 18 and 21
            // January and 1 and 4 February. That makes 4 February the last one and 11 January, a
            // skipped Monday, no occurrence.
            weekly.m_rWeekly_days = 2 | 16;
            weekly.m_rWeekly_every_x_week = 2;
            weekly.m_bHasEnd = true;
            weekly.m_iRecCount = 6;
            yield return new object[] { weekly, At(2027, 2, 4), At(2027, 1, 11) };

            CalendarInfo monthlyDay = Item("the 15th", At(2027, 1, 15), 3);
            monthlyDay.m_rMonthly_every_x_month = 1;
            monthlyDay.m_rMonthly_date_of_month = 15;
            yield return new object[] { monthlyDay, At(2027, 3, 15), At(2027, 3, 16) };

            // 29 January 2027 is a Friday. In April, 30 April is the last Friday and 23 April the
            // one before, so only 30 April matches.
            CalendarInfo lastFriday = Item("last Friday", At(2027, 1, 29), 3);
            lastFriday.m_rMonthly_every_x_month = 1;
            lastFriday.m_rMonthly_week_of_month = 5;
            lastFriday.m_rMonthly_date_of_month = 32;
            yield return new object[] { lastFriday, At(2027, 4, 30), At(2027, 4, 23) };

            CalendarInfo yearly = Item("4 July until 2029", At(2027, 7, 4), 4);
            yearly.m_rYearly_month = 7;
            yearly.m_rYearly_date_of_month = 4;
            yearly.m_bHasEnd = true;
            // The end date is midnight on 31 December 2029, so 4 July 2029 is the last occurrence
            // and 4 July 2030 falls after the end.
            yearly.m_tEndDateHi = At(2029, 12, 31, 0);
            yield return new object[] { yearly, At(2029, 7, 4), At(2030, 7, 4) };
        }

        [Theory]
        [MemberData(nameof(Recurrences))]
        public void RecurrenceReadsBackAsWrittenAndFindsItsOccurrences(CalendarInfo info, long occurrence, long noOccurrence)
        {
            var provider = new MeldaTraCalendarProvider();
            string uid = provider.CreateItem(info);

            CalendarInfo read = new MeldaTraCalendarProvider().GetItem(uid);
            // Every rule field plus the start is compared, so a rule that reads back different in
            // any field fails.
            Func<CalendarInfo, object[]> rule = c => new object[] { c.m_recFreq, c.m_rDaily_every_workday, c.m_rDaily_every_x_day,
                c.m_rWeekly_days, c.m_rWeekly_every_x_week, c.m_rMonthly_every_x_month, c.m_rMonthly_week_of_month, c.m_rMonthly_date_of_month,
                c.m_rYearly_month, c.m_rYearly_week_of_month, c.m_rYearly_date_of_month, c.m_bHasEnd, c.m_iRecCount, c.m_tEndDateHi, c.m_tStartHi };
            Assert.Equal(rule(info), rule(read));

            // An exception is made only at an occurrence of the rule.
            Assert.True(provider.SaveItemWithExceptions(uid, info, 1));
            // A date the rule never produces is refused.
            Assert.False(provider.UpdateException2Appointment(new CalendarInfo { m_bDelete = true, m_tOriginalDate = noOccurrence }, false));
            Assert.True(provider.UpdateException2Appointment(new CalendarInfo { m_bDelete = true, m_tOriginalDate = occurrence }, true));
            read = new MeldaTraCalendarProvider().GetItem(uid);
            Assert.Equal(1, read.m_iExceptionCount);
            // GetItem is called on this provider before GetExceptions, the order every exception
            // read in this class follows.
            provider.GetItem(uid);
            Assert.Equal(occurrence, provider.GetExceptions(0).m_tOriginalDate);
            provider.DeleteItem(uid);
        }

        /// <summary>
        /// Counts records whose AppointmentType is 3 or more. The test compares the count before
        /// and after rather than using an absolute number.
        /// </summary>
        static int ExceptionRecords()
        {
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
                return new XPCollection<XPOAppointment>(uow).Count(a => a.AppointmentType >= 3);
        }

        [Fact]
        public void ExceptionsAreStoredWithTheirPatternReplacedAndDeletedWithIt()
        {
            int before = ExceptionRecords();
            var provider = new MeldaTraCalendarProvider();
            CalendarInfo daily = Item("stand-up", At(2027, 2, 1), 1);
            daily.m_rDaily_every_x_day = 1;
            string uid = provider.CreateItemWithExceptions(daily, 2);
            // The exception moves the 3 February occurrence from 09:00 to 11:00, and
            // m_tOriginalDate names the occurrence it replaces.
            CalendarInfo changed = Item("stand-up, moved", At(2027, 2, 3, 11));
            changed.m_tOriginalDate = At(2027, 2, 3);
            Assert.True(provider.UpdateException2Appointment(changed, false));
            Assert.True(provider.UpdateException2Appointment(new CalendarInfo { m_bDelete = true, m_tOriginalDate = At(2027, 2, 5) }, true));

            var reader = new MeldaTraCalendarProvider();
            Assert.Equal(2, reader.GetItem(uid).m_iExceptionCount);
            // Sorted by original date, so the checks do not depend on the order GetExceptions
            // returns.
            var exceptions = new[] { reader.GetExceptions(0), reader.GetExceptions(1) }.OrderBy(e => e.m_tOriginalDate).ToList();
            Assert.Equal(new object[] { At(2027, 2, 3), false, "stand-up, moved", At(2027, 2, 3, 11) },
                new object[] { exceptions[0].m_tOriginalDate, exceptions[0].m_bDelete, exceptions[0].m_wszSubject, exceptions[0].m_tStartHi });
            Assert.Equal(new object[] { At(2027, 2, 5), true }, new object[] { exceptions[1].m_tOriginalDate, exceptions[1].m_bDelete });

            // Saving with a new count of one replaces both earlier exceptions: afterwards only the
            // deleted 8 February occurrence remains.
            Assert.True(provider.SaveItemWithExceptions(uid, daily, 1));
            Assert.True(provider.UpdateException2Appointment(new CalendarInfo { m_bDelete = true, m_tOriginalDate = At(2027, 2, 8) }, true));
            reader = new MeldaTraCalendarProvider();
            Assert.Equal(1, reader.GetItem(uid).m_iExceptionCount);
            Assert.Equal(At(2027, 2, 8), reader.GetExceptions(0).m_tOriginalDate);

            Assert.True(reader.DeleteItem(uid));
            // Deleting the pattern removes its exception records too.
            Assert.Equal(before, ExceptionRecords());
        }

        /// <summary>
        /// Polls every 50 ms and gives up once more than the limit has passed; the default allows
        /// about 201 sleeps, roughly 10 seconds.
        /// </summary>
        static bool Within(Func<bool> condition, int milliseconds = 10000)
        {
            for (int waited = 0; !condition(); waited += 50)
            {
                if (waited > milliseconds)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void ChangesByAnotherSessionAreReportedOnceAndTheSyncMarkerSignalsCalendarData()
        {
            var provider = new MeldaTraCalendarProvider();
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                // A separate session writing a record plays the part of another copy of the
                // program.
                new XPOAppointment(uow) { Subject = "from another copy" };
                uow.CommitChanges();
            }
            // One write touches the file several times; its last watcher event is let in first.
            Thread.Sleep(500);
            Assert.True(Within(provider.HaveChanges));
            // The same change is not reported a second time.
            Assert.False(provider.HaveChanges());

            var raised = new ManualResetEvent(false);
            var calendar = new CalendarData(null);
            // The handler is attached before the sync thread starts, so the event cannot be raised
            // unseen.
            calendar.UpdateDataBase += () => raised.Set();
            calendar.StartSyncThread();
            string marker = Path.Combine(DataManager.BasePath, "MeldaTraCalendarDBSyncing");
            provider.SyncStart();
            // The marker file exists only between SyncStart and SyncEnd. After SyncEnd,
            // CalendarData must raise UpdateDataBase within 10 seconds.
            Assert.True(File.Exists(marker));
            provider.SyncEnd();
            Assert.False(File.Exists(marker));
            Assert.True(raised.WaitOne(10000));
            calendar.StopSyncThread();
        }
    }
}
