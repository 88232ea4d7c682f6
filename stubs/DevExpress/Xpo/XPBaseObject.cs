// Stand-in for DevExpress XPO (not the DevExpress product): the base classes of the persistent records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IXPObject { }

    public abstract class XPBaseObject : IXPObject, IComparable
    {
        internal bool Loading, Persisted;
        internal readonly Dictionary<string, object> DelayedValues = new Dictionary<string, object>();
        readonly Dictionary<string, object> collections = new Dictionary<string, object>();

        protected XPBaseObject() { }

        /// <summary>A new object joins its session; one the session reads from the database does not run AfterConstruction.</summary>
        protected XPBaseObject(Session session)
        {
            Session = session;
            if (session.Materializing) return;
            session.Changed(this);
            AfterConstruction();
        }

        public Session Session { get; }
        public bool IsDeleted { get; internal set; }
        /// <summary>True while the session sets the members from a database row.</summary>
        protected bool IsLoading => Loading;
        internal PersistentClass ClassInfo => PersistentClass.Get(GetType());
        internal object Key => ClassInfo.Key.GetValue(this);

        public virtual void AfterConstruction() { }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            OnChanged(propertyName);
            return true;
        }

        /// <summary>Marks the object changed, so a unit of work writes it on commit.</summary>
        protected void OnChanged(string propertyName)
        {
            if (Loading || Session == null) return;
            Session.Version++;
            Session.Changed(this);
        }

        protected object GetDelayedPropertyValue(string propertyName)
        {
            if (!DelayedValues.TryGetValue(propertyName, out object v) && Persisted)
                DelayedValues[propertyName] = v = Session.ReadDelayed(this, propertyName);
            return v;
        }

        protected void SetDelayedPropertyValue(string propertyName, object value)
        {
            DelayedValues[propertyName] = value;
            OnChanged(propertyName);
        }

        /// <summary>The collection of an association property, filled from the children's reference column.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            if (!collections.TryGetValue(propertyName, out object c))
                collections[propertyName] = c = new XPCollection<T>(Session, this,
                    GetType().GetProperty(propertyName).GetCustomAttribute<AssociationAttribute>(true).Name);
            return (XPCollection<T>)c;
        }

        public void Save()
        {
            Session.Save(this);
            Session.ObjectSaved?.Invoke(this);
        }
        /// <summary>Deletes the object and the children of its aggregated collections.</summary>
        public void Delete() => Session.Delete(this);
        /// <summary>Reads the object's members from the database again.</summary>
        public void Reload()
        {
            if (Persisted) Session.Reload(this);
        }

        /// <summary>A property, "This" (the object), "X!" (what X refers to) or "X!Key" (its key).</summary>
        public object GetMemberValue(string propertyName)
        {
            if (propertyName == "This") return this;
            int i = propertyName.IndexOf('!');
            if (i < 0) return GetType().GetProperty(propertyName).GetValue(this);
            var target = (XPBaseObject)GetMemberValue(propertyName.Substring(0, i));
            string rest = propertyName.Substring(i + 1);
            return target == null || rest == "" ? target : rest == "Key" ? target.Key : target.GetMemberValue(rest);
        }

        /// <summary>Sets a property; "X!Key" sets X to the object with that key.</summary>
        public void SetMemberValue(string propertyName, object value)
        {
            string name = propertyName.EndsWith("!Key") ? propertyName.Substring(0, propertyName.Length - 4) : propertyName;
            PropertyInfo p = GetType().GetProperty(name);
            if (name != propertyName && value != null) value = Session.GetObjectByKey(p.PropertyType, value, false);
            p.SetValue(this, value);
        }

        /// <summary>Orders by key.</summary>
        public int CompareTo(object obj) => Comparer.Default.Compare(Key, (obj as XPBaseObject)?.Key);
    }

    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject() { }
        protected XPCustomObject(Session session) : base(session) { }
    }

    /// <summary>A record with an int Oid the database assigns when it is first stored (-1 before).</summary>
    public abstract class XPObject : XPCustomObject
    {
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }

        [Key(true)]
        public int Oid { get; internal set; } = -1;
    }
}
