/*
 * Maps enum values to and from the text of their DescriptionAttribute, using the member name when
 * no attribute is set. A lookup gets every value from EnumToList and compares each value's
 * description with the given text, falling back to the first listed value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

namespace MeldaTra.Interfaces.Helper
{
    public static class EnumHelper
    {
        public static TEnum LookupEnumFromDescription<TEnum>(string description)
        {
            Type type = typeof(TEnum);

            if (type.BaseType != typeof(System.Enum))
                throw new ArgumentException("T must be of type System.Enum");

            List<TEnum> enumValList = EnumToList<TEnum>();
            // Null or empty text gives the first value in Enum.GetValues order, and so does text
            // that matches nothing; an enum with no members makes index 0 throw.
            if (String.IsNullOrEmpty(description)) return enumValList[0];
            foreach (TEnum val in enumValList)
            {
                // Matching is exact and case-sensitive: with members [Description("Open now")]
                // Open and Closed, "Open now" gives Open, "Closed" gives Closed by its name, and
                // "closed" gives Open.
                if (description == GetEnumDescription(val)) return val;
            }
            return enumValList[0];
        }

        private static string GetEnumDescription<TEnum>(TEnum value)
        {
            // Finds the field named by the value; an empty attribute array selects the name
            // fallback.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (attributes != null && attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }

        public static string GetEnumDescription(this Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (attributes != null && attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }

        public static List<T> EnumToList<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(System.Enum))
                throw new ArgumentException("T must be of type System.Enum");

            Array enumValArray = Enum.GetValues(enumType);
            List<T> enumValList = new List<T>(enumValArray.Length);

            foreach (int val in enumValArray)
            {
                // Enum.Parse turns the numeric string back into the typed value, so 1 gives the
                // member whose value is 1.
                enumValList.Add((T)Enum.Parse(enumType, val.ToString()));
            }

            return enumValList;
        }
    }
}
