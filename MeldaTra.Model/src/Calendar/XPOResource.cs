/*
 * Persists a scheduler resource with XPO: a Guid key that XPO generates, a name of any length, and
 * the appointments joined to it through the Resource association. Reads and writes go through
 * SetPropertyValue and GetCollection, so the owning session tracks every change.
 */
using System;
using DevExpress.Xpo;
using MeldaTra.Interfaces.Calendar;

namespace MeldaTra.Model.Calendar {
    public class XPOResource : XPCustomObject, IXPOResource<XPOAppointment> {
        Guid _resourceId;
        string _resourceName;

        public XPOResource() { }

        public XPOResource(Session session) : base(session) { }

        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// Pairs with the Resource association on appointments; resource ids are generated
        /// automatically by the key attribute.
        /// </summary>
        [Association("Resource", typeof(XPOAppointment))]
        public XPCollection<XPOAppointment> Appointments {
            get {
                return GetCollection<XPOAppointment>("Appointments");
            }
        }

        [Key(true)]
        public Guid ResourceID {
            get { return _resourceId; }
            set { SetPropertyValue("ResourceID", ref _resourceId, value); }
        }

        /// <summary>
        /// Unlimited size maps the name to a column without a length limit.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ResourceName {
            get { return _resourceName; }
            set { SetPropertyValue("ResourceName", ref _resourceName, value); }
        }
    }
}
