/*
 * Tests calendar labels and appointments stored through the shared calendar database: label reads
 * and writes, the fallback to label 0, cascade deletes, and label loading by id.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.Data.Filtering;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using Xunit;

namespace MeldaTra.Tests.Model
{
    public class CalendarRecordTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so ModelEnv.Init runs before every one.
        /// </summary>
        public CalendarRecordTests() { ModelEnv.Init(); }

        [Fact]
        public void LabelsAreFoundAndKeepColorAndIconAndAppointmentsFallBackToLabelZero()
        {
            Guid zero;
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                var label0 = new XPOAppointmentLabel(uow) { LabelId = 0, DisplayName = "Default", Color = Helpers.CalColors.GetColor(0), Icon = new Bitmap(16, 16) };
                new XPOAppointmentLabel(uow) { LabelId = 1, DisplayName = "Work", Color = Helpers.CalColors.GetColor(1) };
                uow.CommitChanges();
                // The Guid is read only after CommitChanges, and the assert below expects it to be
                // set by then.
                zero = label0.Guid;
            }
            Assert.NotEqual(Guid.Empty, zero);
            Assert.True(File.Exists(Path.Combine(ModelEnv.Root, "Alririo", "MeldaTra", "MeldaTraCalendarDB.s3db")));

            var session = DataManager.GetSession(DataManager.DalType.Calendar);
            var label = session.GetObjectByKey<XPOAppointmentLabel>(zero);
            Assert.Equal("Default", label.DisplayName);
            Assert.Equal(Helpers.CalColors.GetColor(0), label.Color);
            Assert.Equal(new Size(16, 16), label.Icon.Size);
            var work = session.FindObject<XPOAppointmentLabel>(CriteriaOperator.Parse("LabelId != 0 AND LabelId != 3"));
            // Work was stored without an icon, so its Icon reads back as null.
            Assert.Equal(new object[] { "Work", Helpers.CalColors.GetColor(1), null }, new object[] { work.DisplayName, work.Color, work.Icon });

            var known = new XPOAppointment(session) { Subject = "known", LabelId = 1 };
            var unknown = new XPOAppointment(session) { Subject = "unknown", LabelId = 7 };
            Assert.Equal(1, known.LabelId);
            // Another test may have made the first label 0 (CalendarData seeds one).
            Assert.Equal(0, unknown.XPOLabel.LabelId);
            known.Save();
            unknown.Save();

            // A plain session writes on Save; deleting a label deletes its appointments.
            var other = DataManager.GetSession(DataManager.DalType.Calendar);
            // The fallback is stored too: a second session reads LabelId 0, not 7.
            Assert.Equal(0, other.GetObjectByKey<XPOAppointment>(unknown.Guid).LabelId);
            Assert.Equal("known", other.GetObjectByKey<XPOAppointment>(known.Guid).Subject);
            work.Delete();
            // The true argument makes XPO read from the database, so the cascade is seen there and
            // not just in a cache.
            Assert.Null(other.GetObjectByKey<XPOAppointment>(known.Guid, true));
            Assert.Null(other.GetObjectByKey<XPOAppointmentLabel>(work.Guid, true));
            // Other tests expect one label 0, the one CalendarData seeds.
            label.Delete();
        }

        [Fact]
        public void LabelsStoredOutOfIdOrderLoadAtTheirIds()
        {
            var data = new CalendarData(null);
            XPOAppointmentLabel two, one;
            using (var uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                two = new XPOAppointmentLabel(uow) { LabelId = 2, DisplayName = "Two", Color = Helpers.CalColors.GetColor(2) };
                one = new XPOAppointmentLabel(uow) { LabelId = 1, DisplayName = "One", Color = Helpers.CalColors.GetColor(1) };
                uow.CommitChanges();
            }
            try
            {
                // Labels were committed as 2 then 1, yet each loads at the index of its own
                // LabelId.
                Assert.Equal(new[] { "One", "Two" }, new[] { data.Labels[1].DisplayName, data.Labels[2].DisplayName });
            }
            finally
            {
                // Cleanup in finally so the extra labels never leak into other tests sharing the
                // database.
                data.DeleteLabel(two.Guid);
                data.DeleteLabel(one.Guid);
            }
        }
    }
}
