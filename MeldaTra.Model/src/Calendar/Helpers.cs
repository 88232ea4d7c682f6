/*
 * Keeps calendar helpers: a fixed ten-colour palette that maps an index to a colour and back, and
 * an enum whose members carry iCalendar extension property names in Description attributes.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Calendar
{
    public class Helpers
    {
        public Helpers()
        {

        }

        /// <summary>
        /// Both static methods read the array through NestedCalColors.Instance, so the palette
        /// object is built once, the first time either method is called.
        /// </summary>
        public sealed class CalColors
        {
            #region private members ...
            private class NestedCalColors
            {
                public NestedCalColors() { }
                /// <summary>
                /// A static field of a nested class is set up when that class is first touched,
                /// which gives a lazily created single instance without locking.
                /// </summary>
                internal static readonly CalColors Instance = new CalColors();
            }

            private readonly Color[] _calColors = new Color[]
                                   { Color.FromArgb(255, 186, 226),
                                     Color.FromArgb(255, 235, 204),
                                     Color.FromArgb(253, 255, 192),
                                     Color.FromArgb(177, 238, 170),
                                     Color.FromArgb(143, 227, 255),
                                     Color.FromArgb(173, 186, 255),
                                     Color.FromArgb(221, 204, 255),
                                     Color.FromArgb(202, 188, 164),
                                     Color.FromArgb(208, 160, 131),
                                     Color.FromArgb(208, 208, 96) };
            #endregion
            public static Color GetColor(int index)
            {
                // The index wraps modulo the palette length, so 12 gives the third colour (12 % 10
                // = 2); a negative index is not allowed, since C# % keeps the sign.
                return CalColors.NestedCalColors.Instance._calColors[index % NestedCalColors.Instance._calColors.Length];
            }
            public static int GetIndex(Color c)
            {
                // Color equality compares name and state as well as ARGB, so a named colour with
                // the same channels does not match an entry here.
                for (int i = 0; i < NestedCalColors.Instance._calColors.Length; i++)
                {
                    if (c == NestedCalColors.Instance._calColors[i])
                        return i;
                }
                // No match gives 0, the same result as a match on the first colour.
                return 0;
            }
        }

        public enum ICalExtensions
        {
            [System.ComponentModel.Description("X-WR-CALNAME")]             NAME,
            [System.ComponentModel.Description("X-WR-CALDESC")]             DESCRIPTION,
            [System.ComponentModel.Description("X-WR-RELCALID")]            GUID,
            [System.ComponentModel.Description("X-WR-TIMEZONE")]            TIMEZONE,
            [System.ComponentModel.Description("X-ALRIRIO-ACTIVE")]            ACTIVE,
            [System.ComponentModel.Description("X-ALRIRIO-COLOR")]             COLOR,
            [System.ComponentModel.Description("X-APPLE-CALENDAR-COLOR")]   APPLCOLOR,
            [System.ComponentModel.Description("X-ALRIRIO-DEFAULT")]           DEFAULT,
            [System.ComponentModel.Description("X-ALRIRIO-ORDER")]             ORDER
        };
    }
}
