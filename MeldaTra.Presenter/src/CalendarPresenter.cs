using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Helper;
using MeldaTra.Model;
using MeldaTra.Model.Calendar;
using MeldaTra.View.Calendar;

namespace MeldaTra.Presenter
{
    /// <summary>
    /// Joins the calendar view to CalendarData: the calendar list, the scheduler's storage, the
    /// calendar buttons, and the reload after another copy or the sync engine changed the database.
    /// </summary>
    public class CalendarPresenter
    {
        private readonly CalendarView _view;
        private readonly ISynchronizeInvoke _synchObject;
        private readonly CalendarData _calendarData;

        public CalendarPresenter(CalendarView view, ISynchronizeInvoke synchObject)
        {
            _view = view;
            _synchObject = synchObject;
            _calendarData = new CalendarData(synchObject);
            _calendarData.Attach(view.Storage);
            _calendarData.DynamicLabel.Attach(view.CalendarList);
            _calendarData.DynamicLabel.LabelCheckedChanged += LabelCheckedChanged;
            _calendarData.DynamicLabel.LabelChanged += RefreshLabels;
            _calendarData.UpdateDataBase += UpdateDataBase;
            view.Storage.AppointmentsInserted += AppointmentsSaved;
            view.Storage.AppointmentsChanged += AppointmentsSaved;
            view.NewCalendar += NewCalendar;
            view.DeleteCalendar += DeleteCalendar;
            view.ImportCalendar += ImportCalendar;
            _calendarData.StartSyncThread();
        }

        private void LabelCheckedChanged()
        {
            _calendarData.SetupAppointmentFilter();
            _view.Storage.RefreshData();
        }

        /// <summary>
        /// Reads the labels again into the storage and the calendar list.
        /// </summary>
        private void RefreshLabels()
        {
            _calendarData.UpdateLabels();
            _view.Storage.Appointments.Labels.Clear();
            _view.Storage.Appointments.Labels.AddRange(_calendarData.Labels);
            _view.Storage.RefreshData();
            _view.CalendarList.RefreshDataSource();
        }

        /// <summary>
        /// Adds a label named after the default one, made unique, with the next id.
        /// </summary>
        private int CreateLabel(string name)
        {
            List<string> used = _calendarData.Labels.Select(l => l.DisplayName).ToList();
            int labelId = _calendarData.Labels.Count;
            _calendarData.CreateLabel(SysHelper.GenerateUniqueName(used, name), labelId);
            RefreshLabels();
            return labelId;
        }

        private void NewCalendar(object sender, EventArgs e)
        {
            CreateLabel(Strings.CalendarDefaultLabelName);
        }

        /// <summary>
        /// Deletes the focused calendar; its appointments go to the default calendar, which itself
        /// is kept.
        /// </summary>
        private void DeleteCalendar(object sender, EventArgs e)
        {
            if (_view.CalendarList.FocusedNode == null)
                return;
            Guid guid = (Guid)_view.CalendarList.FocusedNode[(int)DynamicLabel.FieldList.Guid];
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Calendar))
            {
                XPOAppointmentLabel label = uow.GetObjectByKey<XPOAppointmentLabel>(guid);
                if (label == null || label.Default)
                    return;
                XPOAppointmentLabel defaultLabel = uow.FindObject<XPOAppointmentLabel>(CriteriaOperator.Parse("LabelId = 0"));
                foreach (XPOAppointment apt in label.Appointments.ToList())
                    apt.XPOLabel = defaultLabel;
                uow.CommitChanges();
            }
            _calendarData.DeleteLabel(guid);
            Reload();
        }

        /// <summary>
        /// Imports an iCalendar file as a new calendar (named by X-WR-CALNAME, else by the file) or
        /// into the calendar the user picks; a file without events imports nothing.
        /// </summary>
        private void ImportCalendar(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Strings.CalendarImportFileFilter })
            {
                if (dialog.ShowDialog(_view) != DialogResult.OK)
                    return;
                using (ImportForm form = new ImportForm(_view.Storage))
                {
                    if (form.ShowDialog(_view) != DialogResult.OK)
                        return;
                    ICalReader reader = new ICalReader(dialog.FileName);
                    if (reader.EventCount == 0)
                        return;
                    int labelId = form.ImportAsNew ? CreateLabel(reader.Name ?? Path.GetFileNameWithoutExtension(dialog.FileName)) : form.SelectedCalendarIndex;
                    reader.AddTo(_view.Storage, labelId);
                }
            }
        }

        /// <summary>
        /// Stamps an added or changed appointment's record with the UTC time and saves it, as
        /// CalendarStoreAccess.AppointmentSave does, so the sync engine sees the change.
        /// </summary>
        private void AppointmentsSaved(object sender, PersistentObjectsEventArgs e)
        {
            foreach (Appointment apt in e.Objects)
            {
                XPOAppointment record = apt.GetSourceObject(_view.Storage) as XPOAppointment;
                if (record != null)
                {
                    record.LastModifiedTime = DateTime.Now.ToUniversalTime();
                    record.Save();
                }
            }
        }

        private void UpdateDataBase()
        {
            // Raised on CalendarData's sync thread; the reload runs on the UI thread.
            _synchObject.BeginInvoke(new MethodInvoker(Reload), null);
        }

        /// <summary>
        /// Reads the appointments and labels again and refreshes the view.
        /// </summary>
        private void Reload()
        {
            _calendarData.XPOAppointments.Session.DropIdentityMap();
            _calendarData.XPOAppointments.Reload();
            _calendarData.SetupAppointmentFilter();
            RefreshLabels();
        }

        /// <summary>
        /// Stops CalendarData's sync thread.
        /// </summary>
        public void Quit()
        {
            _calendarData.StopSyncThread();
        }
    }
}
