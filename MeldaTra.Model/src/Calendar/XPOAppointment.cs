/*
 * Stores a calendar appointment through XPO, keyed by a Guid that XPO generates, with plain
 * scheduling fields and two associations: a resource and a label. The Resource and XPOLabel
 * setters keep both ends of each association in step. They move the appointment from the old
 * owner's Appointments collection to the new one, except while the object is loading. LabelId is a
 * non-persistent view of the attached label; setting it finds the matching label object in the
 * same Session.
 */
namespace MeldaTra.Model.Calendar {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Xpo;
	using DevExpress.Xpo.DB;
	using DevExpress.Data.Filtering;
    using MeldaTra.Interfaces.Calendar;

	#region XPOAppointment
	public class XPOAppointment : XPCustomObject, IXPOAppointment<XPOResource, XPOAppointmentLabel> {

		public XPOAppointment() : base() { }

		public XPOAppointment(Session session) : base(session) { }

		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		System.Guid fGuid;
		/// <summary>
		/// Key(true) makes XPO generate this Guid, and the Resource and XPOLabel setters use it to
		/// find this appointment in their owners' collections.
		/// </summary>
		[Key(true)]
		public System.Guid Guid {
			get { return fGuid; }
			set { SetPropertyValue<System.Guid>("Guid", ref fGuid, value); }
		}
		int fAppointmentType;
		public int AppointmentType {
			get { return fAppointmentType; }
			set { SetPropertyValue<int>("AppointmentType", ref fAppointmentType, value); }
		}
		string fDescription;
		[Size(SizeAttribute.Unlimited)]
		public string Description {
			get { return fDescription; }
			set { SetPropertyValue<string>("Description", ref fDescription, value); }
		}
		bool fAllDay;
		public bool AllDay {
			get { return fAllDay; }
			set { SetPropertyValue<bool>("AllDay", ref fAllDay, value); }
		}
		System.DateTime fStartDate;
		public System.DateTime StartDate {
			get { return fStartDate; }
			set { SetPropertyValue<System.DateTime>("StartDate", ref fStartDate, value); }
		}
		System.DateTime fEndDate;
		public System.DateTime EndDate {
			get { return fEndDate; }
			set { SetPropertyValue<System.DateTime>("EndDate", ref fEndDate, value); }
		}
		System.DateTime fLastModifiedTime;
		public System.DateTime LastModifiedTime {
			get { return fLastModifiedTime; }
			set { SetPropertyValue<System.DateTime>("LastModifiedTime", ref fLastModifiedTime, value); }
		}
		string fSubject;
		public string Subject {
			get { return fSubject; }
			set { SetPropertyValue<string>("Subject", ref fSubject, value); }
		}
		string fLocation;
		public string Location {
			get { return fLocation; }
			set { SetPropertyValue<string>("Location", ref fLocation, value); }
		}
		int fStatus;
		public int Status {
			get { return fStatus; }
			set { SetPropertyValue<int>("Status", ref fStatus, value); }
		}

        [NonPersistent]
        public long LabelId {
            // When no label is attached, the getter first calls the setter with 0, which attaches
            // the label whose LabelId is 0, and then reads that label's id.
            get {
                if (_xpoAppointmentLabel == null)
                    LabelId = 0;
                return _xpoAppointmentLabel.LabelId;
            }
            set {
                // Example: a value of 7 builds the criteria "LabelId = 7"; if no label has that
                // id, the second query falls back to the label with LabelId 0.
                String filter = String.Format("LabelId = {0}", value);
                XPOAppointmentLabel label = Session.FindObject<XPOAppointmentLabel>(DevExpress.Data.Filtering.CriteriaOperator.Parse(filter))
                    ?? Session.FindObject<XPOAppointmentLabel>(DevExpress.Data.Filtering.CriteriaOperator.Parse("LabelId = 0"));
                // Assigning through XPOLabel, not the field, also updates the label's Appointments
                // collection.
                XPOLabel = label;
            }
        }

		string fRecurrenceInfo;
		[Size(SizeAttribute.Unlimited)]
		public string RecurrenceInfo {
			get { return fRecurrenceInfo; }
			set { SetPropertyValue<string>("RecurrenceInfo", ref fRecurrenceInfo, value); }
		}
		string fReminderInfo;
		[Size(SizeAttribute.Unlimited)]
		public string ReminderInfo {
			get { return fReminderInfo; }
			set { SetPropertyValue<string>("ReminderInfo", ref fReminderInfo, value); }
		}

		XPOResource fResource;
		[Association("Resource")]
		public XPOResource Resource {
			get { return fResource; }
			set {
				if (fResource == value)
					return;
				XPOResource prevResource = fResource;
				// The field is stored before the IsLoading check, so loading from the database
				// fills the reference without touching either collection.
				fResource = value;
				if (IsLoading)
					return;
				if (prevResource != null) {
					// The old resource's entry is found by this appointment's Guid key and removed
					// before the appointment joins the new resource, so it sits in one resource's
					// collection at a time.
					XPOAppointment prevResAp = prevResource.Appointments.Lookup(Guid);
					if (prevResAp != null)
						prevResource.Appointments.Remove(prevResAp);
				}
				if (fResource != null)
					fResource.Appointments.Add(this);
				OnChanged("Resource");
			}
		}

        XPOAppointmentLabel _xpoAppointmentLabel;

        [Association("Label-Appointments")]
        public XPOAppointmentLabel XPOLabel {
            get { return _xpoAppointmentLabel; }
            set {
                if (_xpoAppointmentLabel == value)
                    return;
                XPOAppointmentLabel prevLabel = _xpoAppointmentLabel;
                // Same order as Resource: store the field, skip the collection updates while
                // loading, move between the old and new label's Appointments, then raise the
                // change.
                _xpoAppointmentLabel = value;
                if (IsLoading)
                    return;
                if (prevLabel != null) {
                    XPOAppointment prevLabelAp = prevLabel.Appointments.Lookup(Guid);
                    if (prevLabelAp != null)
                        prevLabel.Appointments.Remove(prevLabelAp);
                }
                if (_xpoAppointmentLabel != null)
                    _xpoAppointmentLabel.Appointments.Add(this);
                OnChanged("XPOLabel");
            }
        }

	}
	#endregion
}
