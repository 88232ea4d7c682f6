// Stand-in for DevExpress XtraScheduler (not the DevExpress product): the labels (colour and
// caption) an appointment's LabelId indexes.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName, string menuCaption)
        {
            Color = color;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public Color Color { get; }
        public string DisplayName { get; }
        public string MenuCaption { get; }
    }

    public class AppointmentLabelCollection : List<AppointmentLabel> { }
}
