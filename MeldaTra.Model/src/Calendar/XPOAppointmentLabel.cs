/*
 * Persistent XPO class for a calendar label, keyed by a Guid that XPO generates. Every setter goes
 * through SetPropertyValue so that XPO tracks the change and raises notification. Icon and Color
 * are stored through value converters. The label owns its appointments through an aggregated
 * association.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MeldaTra.Interfaces.Calendar;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Calendar
{
    public class XPOAppointmentLabel : XPCustomObject, IXPOAppointmentLabel<XPOAppointment>
    {
        public XPOAppointmentLabel()
        { }
        public XPOAppointmentLabel(Session session)
            : base(session)
        { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private Guid _guid;
        /// <summary>
        /// Key(true) makes XPO generate the Guid; DynamicLabel finds labels again by this value.
        /// </summary>
        [Key(true)]
        public Guid Guid
        {
            get { return _guid; }
            set { SetPropertyValue("Guid", ref _guid, value); }
        }

        private bool _default = false;
        public bool Default
        {
            get { return _default; }
            set { SetPropertyValue("Default", ref _default, value); }
        }

        private bool _checked = false;
        public bool Checked
        {
            get { return _checked; }
            set { SetPropertyValue("Checked", ref _checked, value); }
        }

        private Image _icon;
        /// <summary>
        /// The converter turns the Image into a value the database column can store, and back
        /// again.
        /// </summary>
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Icon
        {
            get { return _icon; }
            set { SetPropertyValue("Icon", ref _icon, value); }
        }

        private long _labelId;
        public long LabelId
        {
            get { return _labelId; }
            set { SetPropertyValue("LabelId", ref _labelId, value); }
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set { SetPropertyValue("DisplayName", ref _displayName, value); }
        }

        private string _menuCaption;
        public string MenuCaption
        {
            get { return _menuCaption; }
            set { SetPropertyValue("MenuCaption", ref _menuCaption, value); }
        }

        private Color? _color;
        /// <summary>
        /// Nullable, so a label can exist without a color; the converter handles the storage form.
        /// </summary>
        [ValueConverter(typeof(ColorValueConverter))]
        public Color? Color
        {
            get { return _color; }
            set { SetPropertyValue("Color", ref _color, value); }
        }

        /// <summary>
        /// The association name must match the one on the XPOAppointment side. Aggregated means
        /// deleting a label also deletes its appointments.
        /// </summary>
        [Association("Label-Appointments", typeof(XPOAppointment)), 
        Aggregated]
        public XPCollection<XPOAppointment> Appointments
        {
            // The string must equal the property name for XPO to bind the association collection.
            get { return GetCollection<XPOAppointment>("Appointments"); }
        }
    }
}
