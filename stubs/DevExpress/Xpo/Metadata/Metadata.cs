// Stand-in for DevExpress XPO (not the DevExpress product): class metadata read from the persistent classes, dictionaries and value converters.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo.Metadata
{
    /// <summary>Maps a property value to the value stored in its column and back.</summary>
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }

    /// <summary>Stores an Image as PNG bytes.</summary>
    public class ImageValueConverter : ValueConverter
    {
        public override Type StorageType => typeof(byte[]);

        public override object ConvertToStorageType(object value)
        {
            if (value == null) return null;
            using (var ms = new MemoryStream())
            {
                ((Image)value).Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        // The stream stays open for the image's lifetime, as GDI+ requires.
        public override object ConvertFromStorageType(object value) =>
            value == null ? null : Image.FromStream(new MemoryStream((byte[])value));
    }

    /// <summary>The persistent classes a data layer creates tables for.</summary>
    public abstract class XPDictionary
    {
        internal readonly List<PersistentClass> Classes = new List<PersistentClass>();

        /// <summary>Registers every persistent class of the given assemblies.</summary>
        public void GetDataStoreSchema(params Assembly[] assemblies)
        {
            // Returns nothing and only records the classes, whereas XPO's GetDataStoreSchema
            // returns the tables it builds; the tables here are created later, when
            // ThreadSafeDataLayer passes Classes to UpdateSchema.
            foreach (Type t in assemblies.Distinct().SelectMany(a => a.GetTypes()))
                if (!t.IsAbstract && !t.ContainsGenericParameters && typeof(XPBaseObject).IsAssignableFrom(t)
                    && !Classes.Any(c => c.Type == t))
                    Classes.Add(PersistentClass.Get(t));
        }
    }

    public class ReflectionDictionary : XPDictionary { }

    /// <summary>A persistent class: its table (the class name), key and columns.</summary>
    internal sealed class PersistentClass
    {
        static readonly Dictionary<Type, PersistentClass> all = new Dictionary<Type, PersistentClass>();
        public readonly Type Type;
        public readonly List<PersistentMember> Members = new List<PersistentMember>();
        public readonly List<PropertyInfo> Aggregated = new List<PropertyInfo>();
        public PersistentMember Key;
        /// <summary>
        /// The table is always the class name and each column the property name, whereas XPO lets a
        /// Persistent attribute with a name give another table or column name; this stub reads no
        /// such name.
        /// </summary>
        public string Table => Type.Name;

        public static PersistentClass Get(Type t)
        {
            lock (all)
            {
                if (!all.TryGetValue(t, out PersistentClass c))
                    all[t] = c = new PersistentClass(t);
                return c;
            }
        }

        PersistentClass(Type t)
        {
            Type = t;
            // A column for each public property with a public setter, or marked Persistent or Key;
            // association collections only note whether they are aggregated.
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only properties become columns here, whereas XPO also persists the public fields
                // of a persistent class.
                if (p.GetIndexParameters().Length > 0 || p.IsDefined(typeof(NonPersistentAttribute), true))
                    continue;
                if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(XPCollection<>))
                {
                    if (p.IsDefined(typeof(AggregatedAttribute), true)) Aggregated.Add(p);
                    continue;
                }
                if (p.GetSetMethod() == null && !p.IsDefined(typeof(PersistentAttribute), true) && !p.IsDefined(typeof(KeyAttribute), true))
                    continue;
                var m = new PersistentMember(p.DeclaringType.GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
                Members.Add(m);
                if (m.IsKey) Key = m;
            }
        }
    }

    internal sealed class PersistentMember
    {
        public readonly PropertyInfo Property;
        public readonly bool IsKey, AutoKey, Delayed;
        public readonly ValueConverter Converter;
        public readonly string Association;

        public PersistentMember(PropertyInfo p)
        {
            Property = p;
            var key = p.GetCustomAttribute<KeyAttribute>(true);
            IsKey = key != null;
            AutoKey = key != null && key.AutoGenerate;
            Delayed = p.IsDefined(typeof(DelayedAttribute), true);
            var conv = p.GetCustomAttribute<ValueConverterAttribute>(true);
            if (conv != null) Converter = (ValueConverter)Activator.CreateInstance(conv.ConverterType);
            Association = p.GetCustomAttribute<AssociationAttribute>(true)?.Name;
        }

        public string Name => Property.Name;
        public Type Type => Property.PropertyType;
        public bool IsReference => typeof(XPBaseObject).IsAssignableFrom(Type);
        /// <summary>The int key the database numbers.</summary>
        public bool Identity => AutoKey && SqlType == "INTEGER";
        public Type StorageType => Converter != null ? Converter.StorageType : IsReference ? PersistentClass.Get(Type).Key.StorageType : Type;

        public string SqlType
        {
            get
            {
                Type t = Nullable.GetUnderlyingType(StorageType) ?? StorageType;
                if (t == typeof(byte[])) return "BLOB";
                if (t == typeof(string) || t == typeof(Guid) || t == typeof(DateTime)) return "TEXT";
                if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "REAL";
                return "INTEGER";
            }
        }

        public object GetValue(XPBaseObject o) => Property.GetValue(o);
        public void SetValue(XPBaseObject o, object v) => Property.SetValue(o, v);

        /// <summary>A plain value as SQLite stores it.</summary>
        public static object ToColumn(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case Enum e: return Convert.ToInt64(e);
                case Guid g: return g.ToString();
                case DateTime d: return d.ToString("o", CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                default: return v;
            }
        }

        /// <summary>A stored value as the given type.</summary>
        public static object FromColumn(object v, Type t)
        {
            if (v == null || v is DBNull) return null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v));
            if (t == typeof(Guid)) return new Guid(v.ToString());
            if (t == typeof(DateTime)) return DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }
}
