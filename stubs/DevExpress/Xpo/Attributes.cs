// Stand-in for DevExpress XPO (not the DevExpress product): the attributes the persistent classes carry.
using System;

namespace DevExpress.Xpo
{
    /// <summary>Links a collection property and the reference property on the other side by name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name) { Name = name; }
        public AssociationAttribute(string name, Type elementType) : this(name) { }
        public string Name { get; }
    }

    /// <summary>Children in this collection are deleted with their owner.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AggregatedAttribute : Attribute { }

    /// <summary>The key member; with autoGenerate an int key comes from the database, a Guid key is made when first stored.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; }
    }

    /// <summary>Column size; SQLite text columns are unlimited, so it is only held.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public SizeAttribute(int size) { }
    }

    /// <summary>The column is read only when the property is first asked for.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DelayedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NonPersistentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistentAttribute : Attribute { }

    /// <summary>Names the DevExpress.Xpo.Metadata.ValueConverter that maps the property to its column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValueConverterAttribute : Attribute
    {
        public ValueConverterAttribute(Type converterType) { ConverterType = converterType; }
        public Type ConverterType { get; }
    }
}
