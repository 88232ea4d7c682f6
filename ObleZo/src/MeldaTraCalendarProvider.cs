/*
 * Exposes a calendar store to a sync engine through the CalendarProvider contract. It converts
 * between the store's DevExpress Appointment objects and the flat CalendarInfo and ItemInfo
 * structs, whose times travel as UTC FILETIME values. Enumeration is stateful: FindFirstItem loads
 * and sorts the appointments with label id 0, FindNextItem walks them with a shared cursor, and
 * FindItemClose drops the list. GetItem caches a recurring item's exceptions so that GetExceptions
 * can return them by index afterwards. Writing a recurring item with exceptions starts with
 * CreateItemWithExceptions or SaveItemWithExceptions, which leave the pattern in _apt2Save. One
 * UpdateException2Appointment call per exception follows, and the last one, with noMoreExceptions
 * set, saves the pattern.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using MeldaTra.CalendarAccess;
using System.Runtime.InteropServices;
using DevExpress.Utils;

namespace ObleZo
{
    /// <summary>
    /// Each member carries a fixed DispId, and a COM client calling through IDispatch binds by
    /// these numbers, so renumbering or reusing one changes which method an existing caller
    /// reaches.
    /// </summary>
    public interface CalendarProvider
    {
        [DispId(1)]
        bool IsValid(string uid);
        [DispId(2)]
        bool HaveChanges();
        [DispId(3)]
        ItemInfo FindFirstItem();
        [DispId(4)]
        ItemInfo FindNextItem();
        [DispId(5)]
        void FindItemClose();
        [DispId(6)]
        bool IsItemChanged(String uid, long lastModifiedTime);
        [DispId(7)]
        long ItemChangedTime(String uid);
        [DispId(8)]
        bool DeleteItem(String uid);
        [DispId(9)]
        CalendarInfo GetItem(String uid);
        [DispId(10)]
        String CreateItem(CalendarInfo contactInfo);
        [DispId(11)]
        bool SaveItem(String uid, CalendarInfo contactInfo);
        [DispId(12)]
        void Release();
        [DispId(13)]
        String CreateItemWithExceptions(CalendarInfo contactInfo, int exceptionCount);
        [DispId(14)]
        bool UpdateException2Appointment(CalendarInfo _exception, bool noMoreExceptions);
        [DispId(15)]
        bool SaveItemWithExceptions(String uid, CalendarInfo contactInfo, int exceptionCount);
        [DispId(16)]
        CalendarInfo GetExceptions(int nIndex);
        [DispId(17)]
        void SyncStart();
        [DispId(18)]
        void SyncEnd();
    };

    /// <summary>
    /// Sequential layout with a BSTR uid lets this struct be marshalled by value. An empty uid with
    /// lastModifiedTime 0 is what the enumeration methods return when there is no further item.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ItemInfo
    {
        [MarshalAs(UnmanagedType.BStr)]
        public String uid;
        /// <summary>
        /// Last modification as a UTC FILETIME in 100-nanosecond ticks, or 0 when the store reports
        /// DateTime.MinValue.
        /// </summary>
        public long lastModifiedTime;
    }

    /// <summary>
    /// Flat copy of one appointment or exception. Each bool is marshalled as a 4-byte Win32 BOOL
    /// and each string as a BSTR, so the field order and types here define the marshalled layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CalendarInfo
    {
        /// <summary>
        /// Set by GetItem to the number of cached exceptions, which gives GetExceptions its valid
        /// index range of 0 to count minus 1.
        /// </summary>
        public int m_iExceptionCount;
        /// <summary>
        /// GetExceptions sets this on every record it returns. m_bDelete then tells a deleted
        /// occurrence from a changed one, and UpdateException2Appointment branches on m_bDelete.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bException;
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bDelete;
        /// <summary>
        /// False from GetItem when the uid is not found, and from GetExceptions when the index is
        /// out of range.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bExist;
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bAllDayEvent;
        /// <summary>
        /// When true, a positive m_iRecCount selects a count-limited range, and otherwise
        /// m_tEndDateHi gives the end date. When false, the recurrence has no end.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bHasEnd;
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_bRemind;
        /// <summary>
        /// Copied straight to and from Appointment.StatusId as an int.
        /// </summary>
        public int m_eBusyStatus;
        public int m_iRecCount;
        /// <summary>
        /// Reminder lead time in whole minutes. On write it is applied only when m_bRemind is set
        /// and the value is above 0.
        /// </summary>
        public long m_lRemindMins;
        [MarshalAs(UnmanagedType.Bool)]
        public bool m_rDaily_every_workday;
        public int m_rDaily_every_x_day;
        /// <summary>
        /// 0 means not recurring, and 1 to 4 mean daily, weekly, monthly and yearly, matching the
        /// switch statements in GetItem and CalendarEvent2XtraScheduler.
        /// </summary>
        public int m_recFreq;
        public int m_rMonthly_every_x_month;
        public int m_rMonthly_week_of_month;
        /// <summary>
        /// When m_rMonthly_week_of_month equals WeekOfMonth.None this is a day number; otherwise it
        /// holds a WeekDays flag value. m_rYearly_date_of_month follows the same rule.
        /// </summary>
        public int m_rMonthly_date_of_month;
        public int m_rWeekly_every_x_week;
        public int m_rWeekly_days;
        public int m_rYearly_month;
        public int m_rYearly_date_of_month;
        public int m_rYearly_week_of_month;
        /// <summary>
        /// m_tEndHi, m_tEndDateHi and m_tStartHi are UTC FILETIME values. They stay 0 on read when
        /// the source time is DateTime.MinValue.
        /// </summary>
        public long m_tEndHi;
        public long m_tEndDateHi;
        public long m_tStartHi;
        /// <summary>
        /// Start of the occurrence that an exception replaces, as a UTC FILETIME.
        /// UpdateException2Appointment uses it to find that occurrence's index.
        /// </summary>
        public long m_tOriginalDate;
        //存BStr空间
        [MarshalAs(UnmanagedType.BStr)]
        public String m_wszAttendee;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_wszLocation;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_wszNote;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_wszSubject;
    };

    /// <summary>
    /// Holds a cursor for enumeration and two caches, exception_collection and _apt2Save, that tie
    /// consecutive calls together. Interleaving two enumerations, or two multi-call writes, on one
    /// instance mixes their state.
    /// </summary>
    public class MeldaTraCalendarProvider : CalendarProvider
    {

        /// <summary>
        /// Sorted snapshot built by FindFirstItem. index is the position of the item the next
        /// FindNextItem returns.
        /// </summary>
        private List<Appointment> appointment_collection = null;
        private int index = 0;
        AppointmentComparer aptComaprer = null;

        private CalendarStoreAccess access_instance = new CalendarStoreAccess();

        public static void writelog(String message)
        {
        }

        /// <summary>
        /// Returns true exactly when the store can look the uid up; no field of the appointment is
        /// checked.
        /// </summary>
        public bool IsValid(String uid)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            if (access_instance.AppointmentGet(uid) != null)
                return true;
            else
                return false;
        }

        public bool HaveChanges()
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            // Returns the store's DataBaseChanged flag unchanged.
            return access_instance.DataBaseChanged;
        }

        public ItemInfo FindFirstItem()
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            // These defaults mean there is no item: an empty uid and time 0. They are returned
            // unchanged when the list is empty.
            ItemInfo ret = new ItemInfo();
            ret.uid = String.Empty;
            ret.lastModifiedTime = 0;

            // Resets the cursor and discards any earlier snapshot, so a new FindFirstItem restarts
            // from the first item.
            index = 0;
            if (appointment_collection != null)
            {
                appointment_collection = null;
            }

            // Only appointments with label id 0 are enumerated.
            appointment_collection = access_instance.GetAppointmentsWithLabelId(0);

            // The snapshot is sorted once here. FindNextItem walks it without re-reading the
            // store, so items added during the session are seen only after the next FindFirstItem.
            aptComaprer = new AppointmentComparer(access_instance);
            try
            {
                appointment_collection.Sort(aptComaprer);
            }
            catch (System.Exception ex)
            {
                // Sort failures are printed and then passed on to the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }          
            
            if (appointment_collection != null && appointment_collection.Count > index)
            {
                // The post-increment leaves index at 1, so the following FindNextItem returns the
                // second item.
                Appointment item = appointment_collection[index++];
                ret.uid = access_instance.AppointmentUID(item);

                DateTime tempDateTime = DateTime.MinValue;
                tempDateTime = access_instance.AppointmentLastModifiedTimeUTC(item);
                if (tempDateTime != DateTime.MinValue)
                {
                    // Re-tagging the ticks as Utc stops ToFileTime from treating a Local or
                    // Unspecified value as local time and shifting it by the UTC offset. The ticks
                    // themselves are unchanged.
                    tempDateTime = new DateTime(tempDateTime.Ticks, DateTimeKind.Utc);
                    // ToFileTime counts 100-nanosecond ticks from the FILETIME epoch, so two
                    // modifications one second apart differ by 10,000,000.
                    ret.lastModifiedTime = tempDateTime.ToFileTime();
                }
            }
            return ret;
        }

        public ItemInfo FindNextItem()
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            ItemInfo ret = new ItemInfo();
            ret.uid = String.Empty;
            ret.lastModifiedTime = 0;


            

            // Once index reaches Count, or after FindItemClose has nulled the list, the empty
            // default is returned, which marks the end of enumeration.
            if (appointment_collection != null && appointment_collection.Count > index)
            {
                Appointment item = appointment_collection[index++];
                ret.uid = access_instance.AppointmentUID(item);

                DateTime tempDateTime = DateTime.MinValue;
                tempDateTime = access_instance.AppointmentLastModifiedTimeUTC(item);
                if (tempDateTime != DateTime.MinValue)
                {
                    tempDateTime = new DateTime(tempDateTime.Ticks, DateTimeKind.Utc);
                    ret.lastModifiedTime = tempDateTime.ToFileTime();
                }
            }
            return ret;
        }

        /// <summary>
        /// After this, FindNextItem returns the empty default until FindFirstItem runs again.
        /// </summary>
        public void FindItemClose()
        {
            index = 0;
            if (appointment_collection != null)
            {
                appointment_collection = null;
            }
        } 
     

        /// <summary>
        /// Compares the stored modification time with lastCheck, a UTC FILETIME. A missing uid
        /// counts as changed. Because the comparison is strictly greater, a stored time one tick
        /// after lastCheck gives true and the same tick gives false.
        /// </summary>
        public bool IsItemChanged(String uid, long lastCheck)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            bool ret = false;
            Appointment apt = access_instance.AppointmentGet(uid);
            if (apt != null)
            {
                DateTime itemModifiedTime = access_instance.AppointmentLastModifiedTimeUTC(apt);
                // Unlike the enumeration, a MinValue time is not filtered here. It is earlier than
                // FromFileTimeUtc of any lastCheck of 0 or more, so it yields false.
                itemModifiedTime = new DateTime(itemModifiedTime.Ticks, DateTimeKind.Utc);

                DateTime compareDateTime = DateTime.FromFileTimeUtc(lastCheck);

                ret = DateTime.Compare(itemModifiedTime, compareDateTime) > 0;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same FILETIME conversion as the enumeration, and returns 0 for a missing uid or
        /// for a store time of DateTime.MinValue.
        /// </summary>
        public long ItemChangedTime(String uid)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            long ret = 0;
            Appointment apt = access_instance.AppointmentGet(uid);
            if (apt != null)
            {
                DateTime tempDateTime = DateTime.MinValue;
                tempDateTime = access_instance.AppointmentLastModifiedTimeUTC(apt);
                if (tempDateTime != DateTime.MinValue)
                {
                    tempDateTime = new DateTime(tempDateTime.Ticks, DateTimeKind.Utc);
                    ret = tempDateTime.ToFileTime();
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies engine fields into apt between BeginUpdate and EndUpdate. Returns false on any
        /// exception; EndUpdate is reached in that case too. Times arrive as UTC FILETIME and are
        /// stored as local time.
        /// </summary>
        bool CalendarEvent2XtraScheduler(CalendarInfo objCalendar, Appointment apt)
        {
            bool bRet = true;
            try
            {
                apt.BeginUpdate();
                apt.AllDay = objCalendar.m_bAllDayEvent;
                apt.Location = objCalendar.m_wszLocation;
                apt.Description = objCalendar.m_wszNote;
                apt.Subject = objCalendar.m_wszSubject;
                // FromFileTimeUtc yields Kind Utc, so ToLocalTime applies the machine's offset. On
                // a UTC+8 machine, a FILETIME for 09:00 UTC is stored as 17:00.
                DateTime dtStart = DateTime.FromFileTimeUtc(objCalendar.m_tStartHi);
                DateTime dtEnd = DateTime.FromFileTimeUtc(objCalendar.m_tEndHi);
                apt.Start = dtStart.ToLocalTime();
                apt.End = dtEnd.ToLocalTime();
                apt.StatusId = objCalendar.m_eBusyStatus;

                // A reminder is only added or updated here, never removed. With m_bRemind false or
                // 0 minutes, any reminder already on apt stays as it is.
                if (objCalendar.m_bRemind == true && objCalendar.m_lRemindMins > 0)
                {
                    Reminder reminder = null;
                    if (!apt.HasReminder)
                    {
                        apt.HasReminder = true;

                    }
                    reminder = apt.Reminder;
                    // Minutes to ticks: 15 * 60 * 10,000,000 = 9,000,000,000 ticks, which is a
                    // 15-minute lead.
                    reminder.TimeBeforeStart = new TimeSpan(objCalendar.m_lRemindMins * 60 * TimeSpan.TicksPerSecond);
                }

                // Recurrence is applied only for a nonzero m_recFreq and only when apt exposes a
                // RecurrenceInfo. CreateItem passes the same m_recFreq test to AppointmentNew.
                if (objCalendar.m_recFreq != 0)
                {
                    RecurrenceInfo recurrenceInfo = apt.RecurrenceInfo;
                    if (recurrenceInfo != null)
                    {
                        // The recurrence start reuses m_tStartHi, converted the same way as the
                        // appointment start.
                        DateTime dtRecStart = DateTime.FromFileTimeUtc(objCalendar.m_tStartHi);
                        recurrenceInfo.Start = dtRecStart.ToLocalTime();

                        if (objCalendar.m_bHasEnd == true)
                        {
                            // Precedence example: with m_bHasEnd set, m_iRecCount 10 gives ten
                            // occurrences and m_tEndDateHi is ignored. A count of 0 or less falls
                            // back to the end date.
                            if (objCalendar.m_iRecCount > 0)
                            {
                                recurrenceInfo.Range = RecurrenceRange.OccurrenceCount;
                                recurrenceInfo.OccurrenceCount = objCalendar.m_iRecCount;
                            }
                            else
                            {
                                recurrenceInfo.Range = RecurrenceRange.EndByDate;
                                DateTime dtRecEnd = DateTime.FromFileTimeUtc(objCalendar.m_tEndDateHi);
                                recurrenceInfo.End = dtRecEnd.ToLocalTime();
                            }
                        }
                        else
                        {
                            recurrenceInfo.Range = RecurrenceRange.NoEndDate;
                        }

                        // Any code other than 1 to 4 leaves Type and the pattern fields as they
                        // were.
                        switch (objCalendar.m_recFreq)
                        {
                            case 1: //APT_RECURTYPE_DAILY
                                recurrenceInfo.Type = RecurrenceType.Daily;
                                recurrenceInfo.Periodicity = objCalendar.m_rDaily_every_x_day;
                                // WeekDays is forced to working days only when the flag is set;
                                // otherwise the existing WeekDays value is left in place.
                                if (objCalendar.m_rDaily_every_workday == true)
                                    recurrenceInfo.WeekDays = WeekDays.WorkingWeekDays;
                                break;
                            case 2: //APT_RECURTYPE_WEEKLY
                                recurrenceInfo.Type = RecurrenceType.Weekly;
                                recurrenceInfo.Periodicity = objCalendar.m_rWeekly_every_x_week;
                                // The int is cast straight to the WeekDays flags enum, so its bits
                                // must use that enum's values.
                                recurrenceInfo.WeekDays = (WeekDays)objCalendar.m_rWeekly_days;
                                break;
                            case 3: //APT_RECURTYPE_MONTHLY
                                recurrenceInfo.Type = RecurrenceType.Monthly;
                                recurrenceInfo.Periodicity = objCalendar.m_rMonthly_every_x_month;
                                // WeekOfMonth is assigned first because it decides how
                                // m_rMonthly_date_of_month is read. With None, the value is a day
                                // number, so 15 means the 15th; with anything else, it is a
                                // WeekDays value.
                                recurrenceInfo.WeekOfMonth = (WeekOfMonth)objCalendar.m_rMonthly_week_of_month;
                                if (recurrenceInfo.WeekOfMonth == WeekOfMonth.None)
                                {
                                    recurrenceInfo.DayNumber = objCalendar.m_rMonthly_date_of_month;
                                }
                                else
                                {
                                    recurrenceInfo.WeekDays = (WeekDays)objCalendar.m_rMonthly_date_of_month;
                                }
                                break;
                            case 4: //APT_RECURTYPE_YEARLY:
                                // Yearly sets no Periodicity. Only the month, the week of month
                                // and the day are copied, using the same day-number-or-weekday
                                // rule as monthly.
                                recurrenceInfo.Type = RecurrenceType.Yearly;
                                recurrenceInfo.Month = objCalendar.m_rYearly_month;
                                recurrenceInfo.WeekOfMonth = (WeekOfMonth)objCalendar.m_rYearly_week_of_month;
                                if (recurrenceInfo.WeekOfMonth == WeekOfMonth.None)
                                {
                                    recurrenceInfo.DayNumber = objCalendar.m_rYearly_date_of_month;
                                }
                                else
                                {
                                    recurrenceInfo.WeekDays = (WeekDays)objCalendar.m_rYearly_date_of_month;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                writelog(DateTime.Now.ToString() + " =MeldaTraCalendarProvider::CalendarEvent2XtraScheduler e.msg=" + ex.Message);
                // A false result makes CreateItem, SaveItem and UpdateException2Appointment skip
                // their save. Values already assigned to apt remain on the object.
                bRet = false;
            }
            finally
            {
                apt.EndUpdate();
            }
            return bRet;
        }

        public CalendarInfo GetItem(String uid)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            // A new struct is zeroed, so any field not reached below reads as 0, false or null.
            CalendarInfo objCalendar = new CalendarInfo();

            // Any exception during the copy is caught below, and the struct filled so far is
            // returned, possibly with m_bExist already true.
            try
            {

            // The exception cache is cleared first. After looking up a missing or non-recurring
            // item, GetExceptions therefore reports nothing rather than an earlier item's
            // exceptions.
            exception_collection = null;
            Appointment appointment = access_instance.AppointmentGet(uid);
            if (appointment == null)
            {
                objCalendar.m_bExist = false;
            }
            else
            {
                objCalendar.m_bExist = true;
                objCalendar.m_bAllDayEvent = appointment.AllDay;
                // Times equal to DateTime.MinValue are left as 0 rather than converted.
                if (appointment.Start != DateTime.MinValue)
                {
                    objCalendar.m_tStartHi = appointment.Start.ToFileTimeUtc();
                }
                if (appointment.End != DateTime.MinValue)
                {
                    objCalendar.m_tEndHi = appointment.End.ToFileTimeUtc();

                }
                objCalendar.m_wszSubject = appointment.Subject;
                objCalendar.m_wszNote = appointment.Description;
                objCalendar.m_wszLocation = appointment.Location;
                objCalendar.m_eBusyStatus = appointment.StatusId;

                bool bReminder = false;
                long tReminder = 0;

                if (appointment.HasReminder == true)
                {
                    // Only the first reminder is read, because the loop breaks after one.
                    foreach (Reminder item in appointment.Reminders)
                    {
                        bReminder = true;
                        TimeSpan ts = item.TimeBeforeStart;
                        // Convert.ToInt32 rounds half to even, so 150 seconds (2.5 minutes)
                        // becomes 2 and 210 seconds (3.5 minutes) becomes 4.
                        tReminder = Convert.ToInt32(ts.TotalMinutes);
                        break;
                    }
                }

                objCalendar.m_bRemind = bReminder;
                objCalendar.m_lRemindMins = tReminder;

                if (appointment.IsRecurring)
                {
                    if (appointment.HasExceptions)
                    {
                        // These exceptions stay in exception_collection for GetExceptions to read
                        // by index after this call returns. If the call gives null,
                        // m_iExceptionCount stays 0.
                        exception_collection = appointment.GetExceptions();
                        if (exception_collection != null)
                        {
                            objCalendar.m_iExceptionCount = exception_collection.Count;
                        }
                    }
                    else
                    {
                        objCalendar.m_iExceptionCount = 0;
                    }
                    RecurrenceInfo recInfo = appointment.RecurrenceInfo;
                    // For a recurring item, the AllDay value read above is replaced by the
                    // recurrence's own AllDay.
                    objCalendar.m_bAllDayEvent = recInfo.AllDay;
                    // m_bHasEnd defaults to true and is cleared only for NoEndDate.
                    objCalendar.m_bHasEnd = true;
                    switch (recInfo.Range)
                    {
                        case RecurrenceRange.NoEndDate:
                            objCalendar.m_bHasEnd = false;
                            break;
                        // EndByDate and OccurrenceCount each zero the other field, so the writer's
                        // rule (a positive count wins, otherwise the end date) reads back the same
                        // range.
                        case RecurrenceRange.EndByDate:
                            if (recInfo.End != DateTime.MinValue)
                            {
                                objCalendar.m_tEndDateHi = recInfo.End.ToFileTimeUtc();
                            }
                            objCalendar.m_iRecCount = 0;
                            break;
                        case RecurrenceRange.OccurrenceCount:
                            objCalendar.m_iRecCount = recInfo.OccurrenceCount;
                            objCalendar.m_tEndDateHi = 0;
                            break;
                        default:
                            break;
                    }
                    objCalendar.m_recFreq = 0;
                    switch (recInfo.Type)
                    {
                        case RecurrenceType.Daily:
                            // Daily recurrence with exactly WorkingWeekDays gives
                            // m_rDaily_every_workday true; any other WeekDays value gives false.
                            objCalendar.m_rDaily_every_workday = (recInfo.WeekDays == WeekDays.WorkingWeekDays);
                            objCalendar.m_rDaily_every_x_day = recInfo.Periodicity;
                            objCalendar.m_recFreq = 1; //APT_RECURTYPE_DAILY
                            break;
                        case RecurrenceType.Weekly:
                            objCalendar.m_recFreq = 2;
                            objCalendar.m_rWeekly_days = (int)recInfo.WeekDays;
                            objCalendar.m_rWeekly_every_x_week = recInfo.Periodicity;
                            break;
                        case RecurrenceType.Monthly:
                            objCalendar.m_recFreq = 3;
                            if (recInfo.WeekOfMonth == WeekOfMonth.None)
                            {
                                objCalendar.m_rMonthly_date_of_month = recInfo.DayNumber;
                            }
                            else
                            {
                                objCalendar.m_rMonthly_date_of_month = (int)recInfo.WeekDays;
                            }
                            // The week of month is stored as its enum int, which
                            // CalendarEvent2XtraScheduler casts back.
                            objCalendar.m_rMonthly_week_of_month = (int)recInfo.WeekOfMonth;
                            objCalendar.m_rMonthly_every_x_month = recInfo.Periodicity;
                            break;
                        case RecurrenceType.Yearly:
                            // Yearly recurrence exports no periodicity, matching the writer, which
                            // sets none.
                            objCalendar.m_recFreq = 4;
                            objCalendar.m_rYearly_month = recInfo.Month;
                            objCalendar.m_rYearly_week_of_month = (int)recInfo.WeekOfMonth;
                            if (recInfo.WeekOfMonth == WeekOfMonth.None)
                            {
                                objCalendar.m_rYearly_date_of_month = recInfo.DayNumber;
                            }
                            else
                            {
                                objCalendar.m_rYearly_date_of_month = (int)recInfo.WeekDays;
                            }
                            break;
                        // Other recurrence types leave m_recFreq at 0, so the record reads as
                        // non-recurring.
                        default:
                            break;
                    }
                }

            }
            }
            catch (Exception ex)
            {
                writelog(DateTime.Now.ToString() + " -MeldaTraCalendarProvider::GetItem" + ex.ToString());
            }

            return objCalendar;
        }

        /// <summary>
        /// Filled by GetItem and read by GetExceptions; it is not refreshed between those calls.
        /// </summary>
        AppointmentBaseCollection exception_collection = null;

        /// <summary>
        /// Reads exception nIndex from the collection cached by the last GetItem. A negative index,
        /// or one at or past Count, returns m_bExist false.
        /// </summary>
        public CalendarInfo GetExceptions(int nIndex)
        {
            CalendarInfo objCalendar = new CalendarInfo();
            objCalendar.m_bExist = false;
            if (exception_collection != null && exception_collection.Count > nIndex)
            {
                Appointment item = null;
                try
                {
                    // A negative index passes the Count test, so the indexer's failure is caught
                    // here and turns into m_bExist false.
                    item = exception_collection[nIndex];//this may have exceptions 
                }
                catch (Exception)
                {
                    item = null;
                }

                if (item != null)
                {
                    objCalendar.m_bExist = true;
                    // The original start is recomputed from the pattern's recurrence and the
                    // exception's RecurrenceIndex. It therefore names the slot the exception
                    // replaces, even when the exception's own Start was moved.
                    OccurrenceCalculator recOccurCalculator = OccurrenceCalculator.CreateInstance(item.RecurrencePattern.RecurrenceInfo);
                    DateTime occurrenceDateTime = recOccurCalculator.CalcOccurrenceStartTime(item.RecurrenceIndex);
                    // ToUniversalTime treats a non-UTC value as local. The result is a UTC
                    // FILETIME, which UpdateException2Appointment turns back with FromFileTimeUtc
                    // and ToLocalTime.
                    objCalendar.m_tOriginalDate = occurrenceDateTime.ToUniversalTime().ToFileTime();
                    // A deleted occurrence carries only its flags, its original date and its
                    // start; subject, end and reminder stay at their defaults.
                    if (item.Type == AppointmentType.DeletedOccurrence)
                    {
                        objCalendar.m_bException = true;
                        objCalendar.m_bDelete = true;
                        if (item.Start != DateTime.MinValue)
                        {
                            objCalendar.m_tStartHi = item.Start.ToFileTimeUtc();
                        }
                    }
                    else
                    {
                        objCalendar.m_bException = true;
                        objCalendar.m_bDelete = false;

                        // A changed occurrence gets the same field copy as GetItem, but no
                        // recurrence fields.
                        objCalendar.m_bAllDayEvent = item.AllDay;
                        if (item.Start != DateTime.MinValue)
                        {
                            objCalendar.m_tStartHi = item.Start.ToFileTimeUtc();
                        }
                        if (item.End != DateTime.MinValue)
                        {
                            objCalendar.m_tEndHi = item.End.ToFileTimeUtc();

                        }
                        objCalendar.m_wszSubject = item.Subject;
                        objCalendar.m_wszNote = item.Description;
                        objCalendar.m_wszLocation = item.Location;
                        objCalendar.m_eBusyStatus = item.StatusId;

                        bool bReminder = false;
                        long tReminder = 0;

                        if (item.HasReminder == true)
                        {
                            foreach (Reminder reminder in item.Reminders)
                            {
                                bReminder = true;
                                TimeSpan ts = reminder.TimeBeforeStart;
                                tReminder = Convert.ToInt32(ts.TotalMinutes);
                                break;
                            }
                        }

                        objCalendar.m_bRemind = bReminder;
                        objCalendar.m_lRemindMins = tReminder;
                    }
                }
            }
            return objCalendar;
        }

        /// <summary>
        /// Returns false when the uid is not found or when the store's delete returns false.
        /// </summary>
        public bool DeleteItem(String uid)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            Appointment appointment = access_instance.AppointmentGet(uid);
            bool bRet = false;
            if (appointment != null)
            {
                bRet = access_instance.AppointmentDelete(appointment);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the new uid, or an empty string when the store gives no appointment, the field
        /// copy fails or the save fails. AppointmentNew is told whether m_recFreq is nonzero.
        /// </summary>
        public String CreateItem(CalendarInfo calendarInfo)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            String uid = String.Empty;
            Appointment newApt = null;
            newApt = access_instance.AppointmentNew(calendarInfo.m_recFreq != 0);
            if (newApt != null)
            {
                if (CalendarEvent2XtraScheduler(calendarInfo, newApt))
                {
                    bool saved = access_instance.AppointmentSave(newApt);
                    if (saved)
                    {
                        // The uid is read only after a successful save.
                        uid = access_instance.AppointmentUID(newApt);
                    }
                }
            }
            return uid;
        }

        /// <summary>
        /// Only a Normal appointment that stays non-recurring is updated in place. A pattern, or a
        /// normal item gaining recurrence, is deleted and recreated through CreateItem, which gives
        /// it a new uid; only success or failure is returned.
        /// </summary>
        public bool SaveItem(String uid, CalendarInfo calendarInfo)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            bool bRet = false;
            Appointment apt = null;
            apt = access_instance.AppointmentGet(uid);
            if (apt != null)
            {
                if ( (apt.Type == AppointmentType.Normal) && (calendarInfo.m_recFreq == 0) )
                {
                    if (CalendarEvent2XtraScheduler(calendarInfo, apt))
                    {
                        bRet = access_instance.AppointmentSave(apt);
                    }
                }
                else
                {
                    if (access_instance.AppointmentDelete(apt))
                    {
                        bRet = !String.IsNullOrEmpty(CreateItem(calendarInfo));

                    }
                }

            }



            return bRet;
        }

        /// <summary>
        /// Appointment that pending exceptions attach to. It is set by SaveItemWithExceptions or
        /// CreateItemWithExceptions, and it is saved again by UpdateException2Appointment when
        /// noMoreExceptions is set.
        /// </summary>
        Appointment _apt2Save = null;

        /// <summary>
        /// Adds one exception to _apt2Save. The occurrence is found by converting m_tOriginalDate
        /// to local time and asking the occurrence calculator for its index; -1 means no occurrence
        /// starts there, and nothing is created. With noMoreExceptions set, the pattern is saved
        /// only if this call succeeded.
        /// </summary>
        public bool UpdateException2Appointment(CalendarInfo _exception, bool noMoreExceptions)
        {
            bool bRet = false;
            // Without a prior SaveItemWithExceptions or CreateItemWithExceptions that found or
            // made an appointment, this returns false.
            if (_apt2Save != null)
            {
                if (_exception.m_bDelete == true)
                {
                    OccurrenceCalculator recOccurCalculator = OccurrenceCalculator.CreateInstance(_apt2Save.RecurrenceInfo);
                    DateTime dateTime = DateTime.FromFileTimeUtc(_exception.m_tOriginalDate);
                    dateTime = dateTime.ToLocalTime();
                    int occurrenceIndex = recOccurCalculator.FindOccurrenceIndex(dateTime, _apt2Save);
                    if (occurrenceIndex != -1)
                    {
                        Appointment exception = _apt2Save.CreateException(AppointmentType.DeletedOccurrence, occurrenceIndex);
                        if (exception != null)
                        {
                            // A deleted occurrence is given a fixed marker subject.
                            exception.Subject = "deleted {26E17B1E-37A0-4052-B6BF-63B728EFCE24}";
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                }
                else
                {
                    OccurrenceCalculator recOccurCalculator = OccurrenceCalculator.CreateInstance(_apt2Save.RecurrenceInfo);
                    DateTime calculateStart = DateTime.FromFileTimeUtc(_exception.m_tOriginalDate).ToLocalTime();
                    int index = recOccurCalculator.FindOccurrenceIndex(calculateStart, _apt2Save);
                    if (index != -1)
                    {
                        Appointment exception = _apt2Save.CreateException(AppointmentType.ChangedOccurrence, index);
                        if (exception != null)
                        {
                            // The changed occurrence receives the full field copy, including its
                            // own start and end.
                            if (CalendarEvent2XtraScheduler(_exception, exception))
                            {
                                bRet = true;
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                    }
                }
                // With noMoreExceptions clear, the result reports this exception alone, and
                // nothing is written to the store yet.
                if (noMoreExceptions)
                {
                    if (bRet)
                    {
                        bRet = access_instance.AppointmentSave(_apt2Save);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// For an existing pattern, the new fields are copied in and all its exceptions are
        /// removed, so the following UpdateException2Appointment calls rebuild the full set;
        /// nothing is saved here. Any other appointment type is deleted and recreated through
        /// CreateItemWithExceptions, which points _apt2Save at the new item.
        /// </summary>
        public bool SaveItemWithExceptions(String uid, CalendarInfo calendarInfo, int exceptionCount)
        {
            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }

            bool bRet = false;
            // _apt2Save is replaced at once, so a missing uid leaves it null and later
            // UpdateException2Appointment calls return false.
            _apt2Save = null;
            _apt2Save = access_instance.AppointmentGet(uid);
            if (_apt2Save != null)
            {
                if ( _apt2Save.Type == AppointmentType.Pattern)
                {
                    if (CalendarEvent2XtraScheduler(calendarInfo, _apt2Save))
                    {
                        _apt2Save.DeleteExceptions();
                        bRet = true;
                    }
                }
                else
                {
                    if (access_instance.AppointmentDelete(_apt2Save))
                    {
                        bRet = !String.IsNullOrEmpty(CreateItemWithExceptions(calendarInfo, exceptionCount));
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Creates and saves the base appointment, then leaves _apt2Save on it for the
        /// UpdateException2Appointment calls that follow. Returns the uid, or an empty string when
        /// creation, copy or save fails.
        /// </summary>
        public String CreateItemWithExceptions(CalendarInfo calendarInfo, int exceptionCount)
        {
            String uid = String.Empty;

            if (access_instance == null)
            {
                access_instance = new CalendarStoreAccess();
            }


            _apt2Save = null;

            _apt2Save = access_instance.AppointmentNew(calendarInfo.m_recFreq != 0);
            if (_apt2Save != null)
            {
                if (CalendarEvent2XtraScheduler(calendarInfo, _apt2Save))
                {
                    bool saved = access_instance.AppointmentSave(_apt2Save);

                    if (saved)
                    {
                        try
                        {
                            uid = access_instance.AppointmentUID(_apt2Save);
                            // The appointment is re-read from the store by uid so that exceptions
                            // attach to the stored instance. If that lookup throws, uid is already
                            // set and _apt2Save keeps the object created above.
                            _apt2Save = access_instance.AppointmentGet(uid);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return uid;
        }

        /// <summary>
        /// Forwards to the store's Release. access_instance itself is kept.
        /// </summary>
        public void Release()
        {
            if (access_instance != null)
            {
                access_instance.Release();
            }
        }

        /// <summary>
        /// SyncStart and SyncEnd pass straight through to the store and reset no provider state.
        /// </summary>
        public void SyncStart()
        {
            if (access_instance != null)
            {
                access_instance.SyncStart();
            }
        }

        public void SyncEnd()
        {
            if (access_instance != null)
            {
                access_instance.SyncEnd();
            }
        }        
    }


}
