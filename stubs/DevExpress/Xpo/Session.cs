// Stand-in for DevExpress XPO (not the DevExpress product): data layer, sessions and units of work over the SQLite store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum LockingOption { None }

    public interface IDataLayer { }

    /// <summary>One layer over one store that sessions on several threads share (the store serializes the calls).</summary>
    public class ThreadSafeDataLayer : IDataLayer
    {
        internal readonly SQLiteConnectionProvider Store;

        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider)
        {
            Store = (SQLiteConnectionProvider)provider;
            Store.UpdateSchema(dictionary.Classes);
        }
    }

    /// <summary>
    /// GetConnectionProvider always opens SQLite and ignores autoCreateOption, whereas XPO picks
    /// the provider from the connection string and creates the database and tables only as that
    /// option allows; here ThreadSafeDataLayer always creates the tables.
    /// </summary>
    public static class XpoDefault
    {
        /// <summary>Opens (creating if needed) the SQLite file of the connection string.</summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption) =>
            new SQLiteConnectionProvider(connectionString);
    }

    /// <summary>
    /// Loads objects, one instance per key until DropIdentityMap, and writes at once on Save and Delete.
    /// </summary>
    public class Session : IDisposable
    {
        internal readonly SQLiteConnectionProvider Store;
        readonly Dictionary<(Type, object), XPBaseObject> map = new Dictionary<(Type, object), XPBaseObject>();
        readonly HashSet<XPBaseObject> saving = new HashSet<XPBaseObject>();
        internal bool Materializing;
        /// <summary>Counts changes, so collections know to filter again.</summary>
        internal int Version;
        /// <summary>Told of each Save and Delete (the scheduler storage keeps exception records with their pattern).</summary>
        internal Action<XPBaseObject> ObjectSaved, ObjectDeleted;

        public Session(IDataLayer layer)
        {
            Store = ((ThreadSafeDataLayer)layer).Store;
        }

        /// <summary>Held only: saves always overwrite.</summary>
        public LockingOption LockingOption { get; set; }

        public void DropIdentityMap() => map.Clear();

        public T GetObjectByKey<T>(object key) => GetObjectByKey<T>(key, false);

        public T GetObjectByKey<T>(object key, bool alwaysGetFromDb) => (T)(object)GetObjectByKey(typeof(T), key, alwaysGetFromDb);

        /// <summary>
        /// Reads every row of the class and tests the criteria in memory, skipping deleted objects,
        /// whereas XPO turns the criteria into a database query.
        /// </summary>
        public T FindObject<T>(CriteriaOperator criteria) =>
            (T)(object)Load(PersistentClass.Get(typeof(T)), null, null).FirstOrDefault(o => !o.IsDeleted && (criteria == null || criteria.Fit(o)));

        public virtual void Dispose() { }

        internal virtual void Changed(XPBaseObject o) { }
        internal virtual void Save(XPBaseObject o) => Write(o);
        internal virtual void Deleted(XPBaseObject o) => Erase(o);

        internal void Delete(XPBaseObject o)
        {
            if (o.IsDeleted) return;
            o.IsDeleted = true;
            Version++;
            foreach (var p in o.ClassInfo.Aggregated)
                foreach (XPBaseObject child in ((IEnumerable)p.GetValue(o)).Cast<XPBaseObject>().ToList())
                    Delete(child);
            Deleted(o);
            ObjectDeleted?.Invoke(o);
        }

        internal XPBaseObject GetObjectByKey(Type type, object key, bool fromDb)
        {
            PersistentClass c = PersistentClass.Get(type);
            key = PersistentMember.FromColumn(key, c.Key.Type);
            if (map.TryGetValue((type, key), out XPBaseObject o))
                return !fromDb || Reload(o) ? o : null;
            return Load(c, c.Key.Name, key).FirstOrDefault();
        }

        /// <summary>Puts a stored object that is not in the map (any more) back, so references resolve to it.</summary>
        internal void Attach(XPBaseObject o)
        {
            if (o.Persisted && !map.ContainsKey((o.GetType(), o.Key)))
                map[(o.GetType(), o.Key)] = o;
        }

        /// <summary>The stored objects of a class, all or those whose column equals value; mapped ones are not re-read.</summary>
        internal List<XPBaseObject> Load(PersistentClass c, string column, object value)
        {
            var list = new List<XPBaseObject>();
            string sql = $"SELECT * FROM [{c.Table}]" + (column == null ? "" : $" WHERE [{column}] = @p0");
            foreach (var row in column == null ? Store.Query(sql) : Store.Query(sql, value))
            {
                object key = PersistentMember.FromColumn(row[c.Key.Name], c.Key.Type);
                if (!map.TryGetValue((c.Type, key), out XPBaseObject o))
                {
                    Materializing = true;
                    try { o = (XPBaseObject)Activator.CreateInstance(c.Type, this); }
                    finally { Materializing = false; }
                    o.Persisted = true;
                    map[(c.Type, key)] = o;
                    Fill(o, row);
                }
                list.Add(o);
            }
            return list;
        }

        internal bool Reload(XPBaseObject o)
        {
            var row = Store.Query($"SELECT * FROM [{o.ClassInfo.Table}] WHERE [{o.ClassInfo.Key.Name}] = @p0", o.Key).FirstOrDefault();
            if (row != null) Fill(o, row);
            return row != null;
        }

        void Fill(XPBaseObject o, Dictionary<string, object> row)
        {
            o.Loading = true;
            Version++;
            try
            {
                o.DelayedValues.Clear();
                foreach (PersistentMember m in o.ClassInfo.Members.Where(m => !m.Delayed))
                    m.SetValue(o, Read(m, row[m.Name]));
            }
            finally { o.Loading = false; }
        }

        object Read(PersistentMember m, object v)
        {
            if (v is DBNull) return null;
            if (m.IsReference) return GetObjectByKey(m.Type, v, false);
            if (m.Converter != null) return m.Converter.ConvertFromStorageType(PersistentMember.FromColumn(v, m.Converter.StorageType));
            return PersistentMember.FromColumn(v, m.Type);
        }

        internal object ReadDelayed(XPBaseObject o, string name)
        {
            var m = o.ClassInfo.Members.First(x => x.Name == name);
            return Read(m, Store.Execute($"SELECT [{name}] FROM [{o.ClassInfo.Table}] WHERE [{o.ClassInfo.Key.Name}] = @p0", o.Key) ?? DBNull.Value);
        }

        /// <summary>Inserts or updates the object's row, storing new objects it refers to first.</summary>
        internal void Write(XPBaseObject o)
        {
            if (o.IsDeleted || !saving.Add(o)) return;
            try
            {
                PersistentClass c = o.ClassInfo;
                foreach (PersistentMember m in c.Members.Where(m => m.IsReference))
                    if (m.GetValue(o) is XPBaseObject r && !r.Persisted) Write(r);
                if (!o.Persisted && c.Key.AutoKey && c.Key.Type == typeof(Guid) && (Guid)o.Key == Guid.Empty)
                    SetLoaded(o, c.Key, Guid.NewGuid());
                var ms = c.Members.Where(m => !m.Identity && (!m.Delayed || o.DelayedValues.ContainsKey(m.Name))
                                              && !(o.Persisted && m.IsKey)).ToList();
                var values = ms.Select(m => Column(o, m)).ToList();
                lock (Store)
                {
                    if (o.Persisted)
                    {
                        values.Add(o.Key);
                        Store.Execute($"UPDATE [{c.Table}] SET {string.Join(", ", ms.Select((m, i) => $"[{m.Name}] = @p{i}"))} WHERE [{c.Key.Name}] = @p{ms.Count}", values.ToArray());
                        return;
                    }
                    Store.Execute($"INSERT INTO [{c.Table}] ({string.Join(", ", ms.Select(m => $"[{m.Name}]"))}) VALUES ({string.Join(", ", ms.Select((m, i) => $"@p{i}"))})", values.ToArray());
                    if (c.Key.Identity)
                        SetLoaded(o, c.Key, Convert.ToInt32(Store.Execute("SELECT last_insert_rowid()")));
                }
                o.Persisted = true;
                map[(c.Type, o.Key)] = o;
            }
            finally { saving.Remove(o); }
        }

        static void SetLoaded(XPBaseObject o, PersistentMember m, object value)
        {
            o.Loading = true;
            try { m.SetValue(o, value); }
            finally { o.Loading = false; }
        }

        static object Column(XPBaseObject o, PersistentMember m)
        {
            object v = m.Delayed ? o.DelayedValues[m.Name] : m.GetValue(o);
            if (m.IsReference) return ((XPBaseObject)v)?.Key;
            return m.Converter != null ? m.Converter.ConvertToStorageType(v) : v;
        }

        internal void Erase(XPBaseObject o)
        {
            if (!o.Persisted) return;
            Store.Execute($"DELETE FROM [{o.ClassInfo.Table}] WHERE [{o.ClassInfo.Key.Name}] = @p0", o.Key);
            map.Remove((o.GetType(), o.Key));
        }
    }

    /// <summary>A session that keeps new, changed and deleted objects until CommitChanges; disposing it drops them.</summary>
    public class UnitOfWork : Session
    {
        readonly HashSet<XPBaseObject> changed = new HashSet<XPBaseObject>();
        readonly List<XPBaseObject> deleted = new List<XPBaseObject>();

        public UnitOfWork(IDataLayer layer) : base(layer) { }

        internal override void Changed(XPBaseObject o) => changed.Add(o);
        internal override void Save(XPBaseObject o) => changed.Add(o);
        internal override void Deleted(XPBaseObject o) => deleted.Add(o);

        /// <summary>Writes every change in one transaction.</summary>
        public void CommitChanges()
        {
            lock (Store)
            {
                Store.Execute("BEGIN");
                try
                {
                    foreach (XPBaseObject o in changed.ToList()) Write(o);
                    foreach (XPBaseObject o in deleted) Erase(o);
                    Store.Execute("COMMIT");
                }
                catch
                {
                    Store.Execute("ROLLBACK");
                    throw;
                }
            }
            changed.Clear();
            deleted.Clear();
        }

        public override void Dispose()
        {
            changed.Clear();
            deleted.Clear();
        }
    }
}
