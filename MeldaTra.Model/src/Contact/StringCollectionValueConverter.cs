using System;
using System.Collections.Generic;
using DevExpress.Xpo.Metadata;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// Stores a list of single-line strings (XPOContact.Notes, XPOAddress.Street) in one column, one
    /// item a line; an empty list is stored as null.
    /// </summary>
    public class StringCollectionValueConverter : ValueConverter
    {
        public override Type StorageType
        {
            get { return typeof(string); }
        }

        public override object ConvertToStorageType(object value)
        {
            List<string> list = value as List<string>;
            if (list == null || list.Count == 0)
                return null;
            return string.Join("\n", list.ToArray());
        }

        public override object ConvertFromStorageType(object value)
        {
            if (value == null)
                return new List<string>();
            return new List<string>(((string)value).Split('\n'));
        }
    }
}
