// Stand-in for DevExpress XtraScheduler (not the DevExpress product): the storage that maps
// appointments to and from the records of the XPCollection it is bound to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;

namespace DevExpress.XtraScheduler
{
    public enum DateSavingType { LocalTime, UniversalTime }

    public class SchedulerStorage : Component
    {
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();

        /// <summary>Held only: the storage reads its records when asked.</summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        /// <summary>Reads every appointment from the records again.</summary>
        public void RefreshData() => Appointments.Refresh();

        /// <summary>A new appointment (a pattern has a daily RecurrenceInfo); stored once added.</summary>
        public Appointment CreateAppointment(AppointmentType type) => new Appointment(type);
    }

    /// <summary>The record members (property names, as GetMemberValue takes them) appointments map to.</summary>
    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        /// <summary>Held only.</summary>
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member)
        {
            Name = name;
            Member = member;
        }

        public string Name { get; }
        public string Member { get; }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping> { }

    public class ResourceMappingInfo
    {
        public string Caption { get; set; }
        public string Id { get; set; }
    }

    /// <summary>Held only.</summary>
    public class ResourceStorage
    {
        public object DataSource { get; set; }
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
    }

    /// <summary>
    /// Bound to an XPCollection, its Items are the collection's normal and pattern records read
    /// through the mappings, each pattern with the exception records that name it; an added
    /// appointment becomes a record of the collection's type in its session. Exception records are
    /// saved and deleted with their pattern's record.
    /// </summary>
    public class AppointmentStorage
    {
        object _dataSource;
        Session _session;
        Dictionary<object, Appointment> _bound = new Dictionary<object, Appointment>();
        readonly AppointmentCollection _items = new AppointmentCollection();

        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
        /// <summary>UniversalTime: records hold UTC, appointments local time.</summary>
        public DateSavingType DateSaving { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_session != null)
                {
                    _session.ObjectSaved -= RecordSaved;
                    _session.ObjectDeleted -= RecordDeleted;
                }
                _dataSource = value;
                _session = value?.GetType().GetProperty("Session")?.GetValue(value) as Session;
                if (_session != null)
                {
                    _session.ObjectSaved += RecordSaved;
                    _session.ObjectDeleted += RecordDeleted;
                }
                Refresh();
            }
        }

        public AppointmentCollection Items
        {
            get
            {
                Sync();
                return _items;
            }
        }

        /// <summary>Takes the appointment in and writes it to its record (a new one if it has none).</summary>
        public void Add(Appointment apt)
        {
            if (!_items.Contains(apt))
                _items.Add(apt);
            apt.Storage = this;
            Write(apt);
        }

        internal void Refresh()
        {
            _bound.Clear();
            _items.Clear();
        }

        DateTime ToStore(DateTime d) => DateSaving == DateSavingType.UniversalTime && d != DateTime.MinValue ? d.ToUniversalTime() : d;

        DateTime FromStore(DateTime d) =>
            DateSaving == DateSavingType.UniversalTime && d != DateTime.MinValue ? DateTime.SpecifyKind(d, DateTimeKind.Utc).ToLocalTime() : d;

        /// <summary>The collection's records again: known ones keep their appointments, new ones are read.</summary>
        void Sync()
        {
            if (!(_dataSource is IList list))
                return;
            var records = list.Cast<XPBaseObject>().Where(r => !r.IsDeleted).ToList();
            var bound = new Dictionary<object, Appointment>();
            _items.Clear();
            foreach (XPBaseObject r in records.Where(r => !IsException(r)))
            {
                if (!_bound.TryGetValue(r, out Appointment apt))
                    apt = Read(r, null, 0);
                bound[r] = apt;
                _items.Add(apt);
                foreach (Appointment e in apt.Exceptions.Concat(apt.RemovedExceptions).Where(e => e.Record != null))
                    bound[e.Record] = e;
            }
            foreach (XPBaseObject r in records.Where(r => IsException(r) && !bound.ContainsKey(r)))
            {
                var f = RecurrenceInfo.Split((string)Get(r, Mappings.RecurrenceInfo));
                Appointment pattern = _items.FirstOrDefault(p => p.RecurrenceInfo != null && p.RecurrenceInfo.Id.ToString() == f["Id"]);
                if (pattern == null)
                    continue;
                Appointment e = Read(r, pattern, int.Parse(f["Index"]));
                pattern.Exceptions.Add(e);
                bound[r] = e;
            }
            _bound = bound;
        }

        bool IsException(XPBaseObject r) => TypeOf(r) == AppointmentType.ChangedOccurrence || TypeOf(r) == AppointmentType.DeletedOccurrence;

        AppointmentType TypeOf(XPBaseObject r) => (AppointmentType)Convert.ToInt32(Get(r, Mappings.Type) ?? 0);

        static object Get(XPBaseObject r, string member) => string.IsNullOrEmpty(member) ? null : r.GetMemberValue(member);

        static void Set(XPBaseObject r, string member, object value)
        {
            if (string.IsNullOrEmpty(member))
                return;
            Type type = r.GetType().GetProperty(member).PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
                value = Convert.ChangeType(value, type);
            r.SetMemberValue(member, value);
        }

        Appointment Read(XPBaseObject r, Appointment pattern, int index)
        {
            AppointmentType type = TypeOf(r);
            Appointment apt = pattern != null ? Appointment.ExceptionOf(pattern, type, index) : new Appointment(type);
            apt.Subject = (string)Get(r, Mappings.Subject);
            apt.Description = (string)Get(r, Mappings.Description);
            apt.Location = (string)Get(r, Mappings.Location);
            apt.Start = FromStore(Convert.ToDateTime(Get(r, Mappings.Start)));
            apt.End = FromStore(Convert.ToDateTime(Get(r, Mappings.End)));
            apt.LabelId = Convert.ToInt32(Get(r, Mappings.Label));
            apt.StatusId = Convert.ToInt32(Get(r, Mappings.Status));
            if (type == AppointmentType.Pattern && Get(r, Mappings.RecurrenceInfo) is string text)
                apt.RecurrenceInfo = RecurrenceInfo.FromText(text, FromStore);
            apt.AllDay = Convert.ToBoolean(Get(r, Mappings.AllDay));
            apt.ReadReminders((string)Get(r, Mappings.ReminderInfo));
            foreach (AppointmentCustomFieldMapping m in CustomFieldMappings)
                apt.CustomFields.Values[m.Name] = Get(r, m.Member);
            apt.Record = r;
            apt.Storage = this;
            return apt;
        }

        /// <summary>Writes a normal appointment or a pattern with its exceptions to their records.</summary>
        internal void Write(Appointment apt)
        {
            if (!(_dataSource is IList list))
                return;
            WriteRecord(apt, list, apt.RecurrenceInfo?.ToText(ToStore));
            foreach (Appointment e in apt.Exceptions)
                WriteRecord(e, list, RecurrenceInfo.Join(new Dictionary<string, object> { ["Id"] = apt.RecurrenceInfo.Id, ["Index"] = e.RecurrenceIndex }));
        }

        void WriteRecord(Appointment apt, IList list, string recurrenceText)
        {
            if (apt.Record == null)
            {
                apt.Record = Activator.CreateInstance(_dataSource.GetType().GetGenericArguments()[0], _session);
                list.Add(apt.Record);
                _bound[apt.Record] = apt;
            }
            var r = (XPBaseObject)apt.Record;
            Set(r, Mappings.Type, apt.Type);
            Set(r, Mappings.Subject, apt.Subject);
            Set(r, Mappings.Description, apt.Description);
            Set(r, Mappings.Location, apt.Location);
            Set(r, Mappings.Start, ToStore(apt.Start));
            Set(r, Mappings.End, ToStore(apt.End));
            Set(r, Mappings.AllDay, apt.AllDay);
            Set(r, Mappings.Label, apt.LabelId);
            Set(r, Mappings.Status, apt.StatusId);
            Set(r, Mappings.RecurrenceInfo, recurrenceText);
            Set(r, Mappings.ReminderInfo, apt.ReminderText);
            foreach (AppointmentCustomFieldMapping m in CustomFieldMappings)
                if (apt.CustomFields.Values.TryGetValue(m.Name, out object v))
                    Set(r, m.Member, v);
        }

        void RecordSaved(XPBaseObject r)
        {
            if (!_bound.TryGetValue(r, out Appointment apt))
                return;
            foreach (Appointment e in apt.Exceptions.Where(e => e.Record != null))
                ((XPBaseObject)e.Record).Save();
            foreach (Appointment e in apt.RemovedExceptions.Where(e => e.Record != null))
                ((XPBaseObject)e.Record).Delete();
            apt.RemovedExceptions.Clear();
        }

        void RecordDeleted(XPBaseObject r)
        {
            if (!_bound.TryGetValue(r, out Appointment apt))
                return;
            _bound.Remove(r);
            _items.Remove(apt);
            foreach (Appointment e in apt.Exceptions.Concat(apt.RemovedExceptions).Where(e => e.Record != null).ToList())
                ((XPBaseObject)e.Record).Delete();
        }
    }
}
