// Stand-in for DevExpress XtraScheduler.UI (not the DevExpress product): a drop-down list of the
// storage's appointment labels (calendars); SelectedIndex is the label id.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.UI
{
    public class AppointmentLabelEdit : ComboBoxEdit
    {
        SchedulerStorage _storage;

        public AppointmentLabelEdit()
        {
            ((ComboBox)Inner).DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public SchedulerStorage Storage
        {
            get { return _storage; }
            set
            {
                _storage = value;
                Properties.Items.Clear();
                if (value != null)
                    foreach (AppointmentLabel label in value.Appointments.Labels)
                        Properties.Items.Add(label.DisplayName);
            }
        }
    }
}
