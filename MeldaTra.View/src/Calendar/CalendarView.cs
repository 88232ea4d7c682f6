/*
 * Builds the calendar screen in code and exposes its list, scheduler and storage to the code that
 * drives it. Each button's Click is forwarded through Raise as the matching event, with the view
 * as sender.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace MeldaTra.View.Calendar
{
    /// <summary>
    /// The calendar view: the calendar list with its buttons on the left, the scheduler beside it.
    /// The presenter binds the list and the storage and answers the button events.
    /// </summary>
    public class CalendarView : XtraUserControl
    {
        private Panel _calendarPanel;
        private TreeList _calendarList;
        private TreeListColumn _colGuid;
        private TreeListColumn _colChecked;
        private TreeListColumn _colIcon;
        private TreeListColumn _colDisplayName;
        private SimpleButton _newCalendar;
        private SimpleButton _deleteCalendar;
        private SimpleButton _importCalendar;
        private Splitter _splitter;
        private SchedulerControl _scheduler;
        private SchedulerStorage _storage;

        public CalendarView()
        {
            InitializeComponent();
        }

        public event EventHandler NewCalendar;
        public event EventHandler DeleteCalendar;
        public event EventHandler ImportCalendar;

        /// <summary>
        /// Columns in DynamicLabel's FieldList order: Guid, Checked, Icon, DisplayName.
        /// </summary>
        public TreeList CalendarList
        {
            get { return _calendarList; }
        }

        public SchedulerControl Scheduler
        {
            get { return _scheduler; }
        }

        public SchedulerStorage Storage
        {
            get { return _storage; }
        }

        /// <summary>
        /// WinForms docks the last-added control first, so the panel takes the left edge, the
        /// splitter sits beside it and the scheduler fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            _calendarPanel = new Panel();
            _calendarList = new TreeList();
            _colGuid = new TreeListColumn();
            _colChecked = new TreeListColumn();
            _colIcon = new TreeListColumn();
            _colDisplayName = new TreeListColumn();
            _newCalendar = new SimpleButton();
            _deleteCalendar = new SimpleButton();
            _importCalendar = new SimpleButton();
            _splitter = new Splitter();
            _scheduler = new SchedulerControl();
            _storage = new SchedulerStorage();
            SuspendLayout();
            //
            // _calendarList
            //
            _colGuid.FieldName = "Guid";
            _colGuid.Name = "_colGuid";
            _colChecked.FieldName = "Checked";
            _colChecked.Name = "_colChecked";
            _colChecked.VisibleIndex = 1;
            _colIcon.FieldName = "Icon";
            _colIcon.Name = "_colIcon";
            _colIcon.VisibleIndex = 2;
            _colDisplayName.FieldName = "DisplayName";
            _colDisplayName.Name = "_colDisplayName";
            _colDisplayName.VisibleIndex = 0;
            _calendarList.Columns.AddRange(new TreeListColumn[] { _colGuid, _colChecked, _colIcon, _colDisplayName });
            _calendarList.Dock = DockStyle.Fill;
            _calendarList.Name = "_calendarList";
            _calendarList.OptionsView.ShowColumns = false;
            _calendarList.OptionsView.ShowRoot = false;
            //
            // buttons
            //
            _newCalendar.Dock = DockStyle.Bottom;
            _newCalendar.Name = "_newCalendar";
            _newCalendar.Text = CalendarRes.CalendarNew;
            _newCalendar.Click += (s, e) => Raise(NewCalendar);
            _deleteCalendar.Dock = DockStyle.Bottom;
            _deleteCalendar.Name = "_deleteCalendar";
            _deleteCalendar.Text = CalendarRes.CalendarDelete;
            _deleteCalendar.Click += (s, e) => Raise(DeleteCalendar);
            _importCalendar.Dock = DockStyle.Bottom;
            _importCalendar.Name = "_importCalendar";
            _importCalendar.Text = CalendarRes.CalendarImport;
            _importCalendar.Click += (s, e) => Raise(ImportCalendar);
            //
            // _calendarPanel
            //
            _calendarPanel.Controls.Add(_calendarList);
            _calendarPanel.Controls.Add(_newCalendar);
            _calendarPanel.Controls.Add(_deleteCalendar);
            _calendarPanel.Controls.Add(_importCalendar);
            _calendarPanel.Dock = DockStyle.Left;
            _calendarPanel.Name = "_calendarPanel";
            _calendarPanel.Width = 200;
            //
            // _scheduler
            //
            _scheduler.Dock = DockStyle.Fill;
            _scheduler.Name = "_scheduler";
            _scheduler.Storage = _storage;
            //
            // CalendarView
            //
            Controls.Add(_scheduler);
            Controls.Add(_splitter);
            Controls.Add(_calendarPanel);
            Name = "CalendarView";
            ResumeLayout(false);
        }

        /// <summary>
        /// Raise gets the delegate as it is at the click, so an event with no handlers is skipped.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
