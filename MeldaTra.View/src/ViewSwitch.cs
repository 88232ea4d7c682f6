/*
 * Shows two grouped toggle buttons, with the contact one checked at start, and turns a click on
 * either into a ViewChanged event carrying the matching EnumView. The SelectedView setter checks
 * buttons from code, which also goes through the CheckedChanged handlers.
 */
using System;
using DevExpress.XtraEditors;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.View
{
    public partial class ViewSwitch :  XtraUserControl, ISwitchView
    {
        public ViewSwitch()
        {
            InitializeComponent();
            // InitializeComponent creates the buttons, so this must come after it.
            ScaleImages();
        }

        private void ScaleImages()
        {
            _viewSwitchContact.Image = DpiHelper.ImageScaler(ContactRes.Contacts);
            _viewSwitchCalendar.Image = DpiHelper.ImageScaler(CalendarRes.Calendar);
        }

        public event ViewChangedEventHandler ViewChanged;

        public MeldaTra.Interfaces.EnumView SelectedView
        {
            set
            {
                // Values other than Calendar and Contact leave both buttons as they are. Checking
                // a button that was unchecked fires its CheckedChanged, so setting SelectedView
                // from code also raises ViewChanged.
                switch (value)
                {
                    case EnumView.Calendar:

                        _viewSwitchCalendar.Checked = true;
                        _viewSwitchContact.Checked = false;
                        break;

                    case EnumView.Contact:

                        _viewSwitchCalendar.Checked = false;
                        _viewSwitchContact.Checked = true;
                        break;
                }
            }
        }


        private void _viewSwitchContact_CheckedChanged(object sender, EventArgs e)
        {
            // The button being unchecked raises nothing, so one switch yields one event.
            if (_viewSwitchContact.Checked)
                OnViewChanged(new ViewChangedEventArgs(EnumView.Contact));
        }

        private void _viewSwitchCalendar_CheckedChanged(object sender, EventArgs e)
        {
            if (_viewSwitchCalendar.Checked)
                OnViewChanged(new ViewChangedEventArgs(EnumView.Calendar));
        }

        protected virtual void OnViewChanged(ViewChangedEventArgs eventArgs)
        {
            // With no subscribers this does nothing.
            if (ViewChanged != null)
                ViewChanged(this, eventArgs);
        }

    }
}
