// Stand-in for DevExpress Data.Filtering (not the DevExpress product): criteria the model writes, evaluated in memory on the objects.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Xpo;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Like }

    public abstract class CriteriaOperator
    {
        internal abstract bool Fit(XPBaseObject o);

        /// <summary>Parses "Member op value" terms joined by AND; op is =, != or &lt;&gt;, value an integer or a 'quoted' string.</summary>
        public static CriteriaOperator Parse(string criteria)
        {
            Match m = Regex.Match(criteria, @"^(?:\s*(?:^|AND\s)\s*(\w+)\s*(!=|<>|=)\s*('(?:[^']|'')*'|-?\d+))+\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new ArgumentException("Criteria not understood: " + criteria);
            var terms = new CriteriaOperator[m.Groups[1].Captures.Count];
            for (int i = 0; i < terms.Length; i++)
            {
                string v = m.Groups[3].Captures[i].Value;
                terms[i] = new BinaryOperator(m.Groups[1].Captures[i].Value,
                    v[0] == '\'' ? v.Substring(1, v.Length - 2).Replace("''", "'") : (object)long.Parse(v, CultureInfo.InvariantCulture),
                    m.Groups[2].Captures[i].Value == "=" ? BinaryOperatorType.Equal : BinaryOperatorType.NotEqual);
            }
            return And(terms);
        }

        /// <summary>All operands must hold; null operands are left out.</summary>
        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            var list = operands.Where(o => o != null).ToArray();
            return list.Length == 0 ? null : list.Length == 1 ? list[0] : new GroupOperator(list);
        }
    }

    internal sealed class GroupOperator : CriteriaOperator
    {
        readonly CriteriaOperator[] operands;
        public GroupOperator(CriteriaOperator[] operands) { this.operands = operands; }
        internal override bool Fit(XPBaseObject o) => operands.All(c => c.Fit(o));
    }

    /// <summary>Compares a member (as GetMemberValue names it) with a value; Like takes % and _ wildcards, ignoring case.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        readonly string property;
        readonly object value;
        readonly BinaryOperatorType type;

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            property = propertyName;
            this.value = value;
            this.type = type;
        }

        internal override bool Fit(XPBaseObject o)
        {
            object v = o.GetMemberValue(property);
            if (type == BinaryOperatorType.Like)
                return v != null && value != null && Regex.IsMatch(v.ToString(),
                    "^" + Regex.Escape(value.ToString()).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return (type == BinaryOperatorType.Equal) == (IsNumber(v) && IsNumber(value) ? Convert.ToDecimal(v) == Convert.ToDecimal(value) : Equals(v, value));
        }

        static bool IsNumber(object v) => v is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
    }
}
