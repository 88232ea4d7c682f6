/*
 * Maps a nullable Color to an int column for XPO and back: ToArgb packs alpha, red, green and blue
 * into one int, and null passes through unchanged in both directions.
 */
using System;
using System.Drawing;
using DevExpress.Xpo.Metadata;

namespace MeldaTra.Model.Calendar
{
    /// <summary>
    /// Stores a Color? (XPOAppointmentLabel.Color) as its ARGB value; null stays null.
    /// </summary>
    public class ColorValueConverter : ValueConverter
    {
        public override Type StorageType
        {
            get { return typeof(int); }
        }

        public override object ConvertToStorageType(object value)
        {
            if (value == null)
                return null;
            // The unboxing cast throws if the value is not a Color.
            return ((Color)value).ToArgb();
        }

        public override object ConvertFromStorageType(object value)
        {
            if (value == null)
                return null;
            return (Color?)Color.FromArgb((int)value);
        }
    }
}
