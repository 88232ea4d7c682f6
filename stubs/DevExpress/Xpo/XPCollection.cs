// Stand-in for DevExpress XPO (not the DevExpress product): the bindable collection of persistent objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>
    /// The stored objects of T (or an owner's children of an association), loaded on first use,
    /// filtered in memory by Filter; deleted objects drop out.
    /// </summary>
    public class XPCollection<T> : IBindingList, ITypedList, IEnumerable<T>
    {
        readonly XPBaseObject owner;
        readonly PersistentMember reference;
        List<T> all, view;
        CriteriaOperator filter;
        int version;

        public XPCollection(Session session)
        {
            Session = session;
        }

        internal XPCollection(Session session, XPBaseObject owner, string association) : this(session)
        {
            this.owner = owner;
            reference = PersistentClass.Get(typeof(T)).Members.First(m => m.Association == association);
        }

        public Session Session { get; }
        /// <summary>Remove also deletes the object.</summary>
        public bool DeleteObjectOnRemove { get; set; }
        /// <summary>The ;-separated member names GetItemProperties describes.</summary>
        public string DisplayableProperties { get; set; }

        /// <summary>Null shows every object.</summary>
        public CriteriaOperator Filter
        {
            get { return filter; }
            set { filter = value; Reset(); }
        }

        List<T> All
        {
            get
            {
                if (all != null) return all;
                PersistentClass c = PersistentClass.Get(typeof(T));
                if (owner == null)
                    return all = Session.Load(c, null, null).Cast<T>().ToList();
                if (!owner.Persisted)
                    return all = new List<T>();
                Session.Attach(owner);
                return all = Session.Load(c, reference.Name, owner.Key).Cast<T>().ToList();
            }
        }

        // Worked out again after any change in the session; an association's children are those
        // that still refer to the owner.
        List<T> View
        {
            get
            {
                if (view != null && version == Session.Version) return view;
                version = Session.Version;
                return view = All.Where(o => !Obj(o).IsDeleted && (owner == null || reference.GetValue(Obj(o)) == owner)
                                             && (filter == null || filter.Fit(Obj(o)))).ToList();
            }
        }

        static XPBaseObject Obj(T o) => (XPBaseObject)(object)o;

        public int Count => View.Count;
        public T this[int index] => View[index];

        /// <summary>Reads the objects from the database again.</summary>
        public void Reload()
        {
            all = null;
            Reset();
        }

        public T Lookup(object key) => View.FirstOrDefault(o => Obj(o).Persisted && Equals(Obj(o).Key, PersistentMember.FromColumn(key, Obj(o).Key.GetType())));

        /// <summary>Adds the object; in an association it also sets the object's reference to the owner.</summary>
        public int Add(T item)
        {
            if (!All.Contains(item))
            {
                All.Add(item);
                view = null;
                if (owner != null) reference.SetValue(Obj(item), owner);
                Changed(ListChangedType.ItemAdded, View.IndexOf(item));
            }
            return View.IndexOf(item);
        }

        /// <summary>Removes the object; in an association it also clears the object's reference.</summary>
        public bool Remove(T item)
        {
            int index = View.IndexOf(item);
            if (!All.Remove(item)) return false;
            view = null;
            if (owner != null && reference.GetValue(Obj(item)) == owner) reference.SetValue(Obj(item), null);
            if (DeleteObjectOnRemove) Obj(item).Delete();
            Changed(ListChangedType.ItemDeleted, index);
            return true;
        }

        public IEnumerator<T> GetEnumerator() => View.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public event ListChangedEventHandler ListChanged;

        void Reset()
        {
            view = null;
            Changed(ListChangedType.Reset, -1);
        }

        void Changed(ListChangedType type, int index)
        {
            if (type == ListChangedType.Reset || index >= 0) ListChanged?.Invoke(this, new ListChangedEventArgs(type, index));
        }

        object IList.this[int index] { get { return View[index]; } set { throw new NotSupportedException(); } }
        int IList.Add(object value) => Add((T)value);
        bool IList.Contains(object value) => value is T t && View.Contains(t);
        int IList.IndexOf(object value) => value is T t ? View.IndexOf(t) : -1;
        void IList.Insert(int index, object value) => Add((T)value);
        void IList.Remove(object value) => Remove((T)value);
        void IList.RemoveAt(int index) => Remove(View[index]);
        void IList.Clear() => View.ToList().ForEach(o => Remove(o));
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)View).CopyTo(array, index);
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;

        /// <summary>
        /// Bound controls cannot add rows here, because AllowNew is false and AddNew throws,
        /// whereas XPO's XPCollection allows new objects by default.
        /// </summary>
        bool IBindingList.AllowNew => false;
        bool IBindingList.AllowEdit => true;
        bool IBindingList.AllowRemove => true;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        /// <summary>
        /// There is no sorting here, and ApplySort and RemoveSort throw, whereas XPO's XPCollection
        /// sorts through its Sorting property and the binding list.
        /// </summary>
        bool IBindingList.SupportsSorting => false;
        bool IBindingList.IsSorted => false;
        PropertyDescriptor IBindingList.SortProperty => null;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        object IBindingList.AddNew() => throw new NotSupportedException();
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        void IBindingList.RemoveSort() => throw new NotSupportedException();
        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) => typeof(T).Name;

        /// <summary>
        /// A descriptor per DisplayableProperties name (all public properties without it), answering
        /// through GetMemberValue; "This" is always among them, as lists keyed on the record need it.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            var names = (DisplayableProperties ?? string.Join(";", typeof(T).GetProperties().Select(p => p.Name))).Split(';').Where(n => n != "").ToList();
            if (!names.Contains("This")) names.Add("This");
            return new PropertyDescriptorCollection(names.Select(n => (PropertyDescriptor)new MemberDescriptor(n, typeof(T))).ToArray());
        }
    }

    internal sealed class MemberDescriptor : PropertyDescriptor
    {
        readonly Type component, type;

        public MemberDescriptor(string name, Type component) : base(name, null)
        {
            this.component = component;
            type = TypeOf(component, name);
        }

        static Type TypeOf(Type t, string name)
        {
            if (name == "This") return t;
            int i = name.IndexOf('!');
            if (i < 0) return t.GetProperty(name)?.PropertyType ?? typeof(object);
            Type target = TypeOf(t, name.Substring(0, i));
            string rest = name.Substring(i + 1);
            return rest == "" ? target : rest == "Key" ? PersistentClass.Get(target).Key.Type : TypeOf(target, rest);
        }

        public override Type ComponentType => component;
        public override Type PropertyType => type;
        public override bool IsReadOnly => Name == "This" || Name.StartsWith("This!") || Name.EndsWith("!")
                                           || (!Name.Contains("!") && component.GetProperty(Name)?.GetSetMethod() == null);
        public override object GetValue(object c) => ((XPBaseObject)c).GetMemberValue(Name);
        public override void SetValue(object c, object value) => ((XPBaseObject)c).SetMemberValue(Name, value);
        public override bool CanResetValue(object c) => false;
        public override void ResetValue(object c) { }
        public override bool ShouldSerializeValue(object c) => false;
    }
}
