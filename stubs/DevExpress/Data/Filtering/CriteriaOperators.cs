// Stand-in for DevExpress.Data.Filtering (commercial, not available): criteria object model, its text form and its evaluation against rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum FunctionOperatorType { None, Custom, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Contains, StartsWith, EndsWith, Iif }

    public abstract partial class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new CriteriaParser(criteria, parameters).ParseAll();
        }

        public static string ToString(CriteriaOperator criteria) { return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString(); }

        internal abstract object Evaluate(Func<string, object> getValue);

        internal static bool IsTrue(object value) { return value is bool && (bool)value; }

        internal static string Quote(object value)
        {
            if (value == null) return "null";
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool) return (bool)value ? "True" : "False";
            if (value is DateTime) return "#" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (value is Enum) return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) + (value is decimal ? "m" : "");
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        internal static string Wrap(CriteriaOperator op)
        {
            string s = CriteriaOperator.ToString(op);
            return op is GroupOperator || op is BinaryOperator || op is UnaryOperator || op is InOperator || op is BetweenOperator ? "(" + s + ")" : s;
        }

        internal static int Compare(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value ? 0 : -1;
            if (b == null || b == DBNull.Value) return 1;
            if (a is Enum) a = Convert.ToInt64(a);
            if (b is Enum) b = Convert.ToInt64(b);
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (IsNumber(a) && b is string) { decimal d; if (decimal.TryParse((string)b, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return Convert.ToDecimal(a).CompareTo(d); }
            if (IsNumber(b) && a is string) return -Compare(b, a);
            if (a is DateTime && !(b is DateTime)) { DateTime d; if (DateTime.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) b = d; }
            if (b is DateTime && !(a is DateTime)) return -Compare(b, a);
            if (a is bool && !(b is bool)) { bool v; if (bool.TryParse(Convert.ToString(b), out v)) b = v; }
            if (a.GetType() == b.GetType() && a is IComparable && !(a is string)) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        internal static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        internal static string Text(object v) { return v == null || v == DBNull.Value ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }

        internal static bool Like(string value, string pattern)
        {
            if (value == null || pattern == null) return false;
            var sb = new StringBuilder("^");
            foreach (char c in pattern)
            {
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else sb.Append(System.Text.RegularExpressions.Regex.Escape(c.ToString()));
            }
            sb.Append('$');
            return System.Text.RegularExpressions.Regex.IsMatch(value, sb.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }
    }

    public partial class CriteriaOperatorCollection : List<CriteriaOperator> { }

    public partial class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override string ToString() { return "[" + PropertyName + "]"; }
        internal override object Evaluate(Func<string, object> getValue) { return getValue(PropertyName); }
    }

    public partial class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Quote(Value); }
        internal override object Evaluate(Func<string, object> getValue) { return Value; }
    }

    public partial class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public partial class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type) { LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        static readonly string[] Symbols = { "=", "<>", ">", "<", "<=", ">=", "Like", "&", "|", "^", "/", "%", "*", "+", "-" };

        public override string ToString() { return Wrap(LeftOperand) + " " + Symbols[(int)OperatorType] + " " + Wrap(RightOperand); }

        internal override object Evaluate(Func<string, object> getValue)
        {
            object l = LeftOperand == null ? null : LeftOperand.Evaluate(getValue);
            object r = RightOperand == null ? null : RightOperand.Evaluate(getValue);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return Compare(l, r) == 0;
                case BinaryOperatorType.NotEqual: return Compare(l, r) != 0;
                case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                case BinaryOperatorType.Like: return Like(Text(l), Text(r));
            }
            if (l == null || r == null || l == DBNull.Value || r == DBNull.Value) return null;
            if (OperatorType == BinaryOperatorType.Plus && (l is string || r is string)) return Text(l) + Text(r);
            if (OperatorType <= BinaryOperatorType.BitwiseXor)
            {
                long a = Convert.ToInt64(l), b = Convert.ToInt64(r);
                return OperatorType == BinaryOperatorType.BitwiseAnd ? a & b : OperatorType == BinaryOperatorType.BitwiseOr ? a | b : a ^ b;
            }
            decimal x = Convert.ToDecimal(l), y = Convert.ToDecimal(r);
            switch (OperatorType)
            {
                case BinaryOperatorType.Divide: return y == 0 ? (object)null : x / y;
                case BinaryOperatorType.Modulo: return y == 0 ? (object)null : x % y;
                case BinaryOperatorType.Multiply: return x * y;
                case BinaryOperatorType.Plus: return x + y;
                default: return x - y;
            }
        }
    }

    public partial class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { Operands = new CriteriaOperatorCollection(); }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this() { OperatorType = type; Operands.AddRange(operands.Where(o => !ReferenceEquals(o, null))); }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) : this(type, operands.ToArray()) { }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString()
        {
            return string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Where(o => !ReferenceEquals(o, null)).Select(Wrap));
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            if (OperatorType == GroupOperatorType.And) return Operands.All(o => ReferenceEquals(o, null) || IsTrue(o.Evaluate(getValue)));
            return Operands.Count == 0 || Operands.Any(o => !ReferenceEquals(o, null) && IsTrue(o.Evaluate(getValue)));
        }
    }

    public partial class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }

        public override string ToString()
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: return Wrap(Operand) + " Is Null";
                case UnaryOperatorType.Not:
                    UnaryOperator inner = Operand as UnaryOperator;
                    return inner != null && inner.OperatorType == UnaryOperatorType.IsNull ? Wrap(inner.Operand) + " Is Not Null" : "Not " + Wrap(Operand);
                case UnaryOperatorType.BitwiseNot: return "~" + Wrap(Operand);
                case UnaryOperatorType.Minus: return "-" + Wrap(Operand);
                default: return "+" + Wrap(Operand);
            }
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            object v = Operand == null ? null : Operand.Evaluate(getValue);
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: return v == null || v == DBNull.Value;
                case UnaryOperatorType.Not: return !IsTrue(v);
                case UnaryOperatorType.BitwiseNot: return v == null ? null : (object)~Convert.ToInt64(v);
                case UnaryOperatorType.Minus: return v == null ? null : (object)(-Convert.ToDecimal(v));
                default: return v;
            }
        }
    }

    public partial class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { Operands = new CriteriaOperatorCollection(); }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this() { OperatorType = type; Operands.AddRange(operands); }
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString() { return OperatorType + "(" + string.Join(", ", Operands.Select(CriteriaOperator.ToString)) + ")"; }

        internal override object Evaluate(Func<string, object> getValue)
        {
            object[] a = Operands.Select(o => ReferenceEquals(o, null) ? null : o.Evaluate(getValue)).ToArray();
            string s0 = a.Length > 0 ? Text(a[0]) : null, s1 = a.Length > 1 ? Text(a[1]) : null;
            switch (OperatorType)
            {
                case FunctionOperatorType.Contains: return s0 != null && s1 != null && s0.IndexOf(s1, StringComparison.OrdinalIgnoreCase) >= 0;
                case FunctionOperatorType.StartsWith: return s0 != null && s1 != null && s0.StartsWith(s1, StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.EndsWith: return s0 != null && s1 != null && s0.EndsWith(s1, StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.IsNull: return a.Length > 1 ? (a[0] == null || a[0] == DBNull.Value ? a[1] : a[0]) : (object)(a[0] == null || a[0] == DBNull.Value);
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(s0);
                case FunctionOperatorType.Trim: return s0 == null ? null : s0.Trim();
                case FunctionOperatorType.Len: return s0 == null ? null : (object)s0.Length;
                case FunctionOperatorType.Upper: return s0 == null ? null : s0.ToUpperInvariant();
                case FunctionOperatorType.Lower: return s0 == null ? null : s0.ToLowerInvariant();
                case FunctionOperatorType.Concat: return string.Concat(a.Select(Text));
                case FunctionOperatorType.Substring:
                    if (s0 == null) return null;
                    int start = Math.Min(Convert.ToInt32(a[1]), s0.Length);
                    return a.Length > 2 ? s0.Substring(start, Math.Min(Convert.ToInt32(a[2]), s0.Length - start)) : s0.Substring(start);
                case FunctionOperatorType.Iif:
                    for (int i = 0; i + 1 < a.Length; i += 2) if (IsTrue(a[i])) return a[i + 1];
                    return a.Length % 2 == 1 ? a[a.Length - 1] : null;
            }
            return null;
        }
    }

    public partial class InOperator : CriteriaOperator
    {
        public InOperator() { Operands = new CriteriaOperatorCollection(); }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) : this() { LeftOperand = leftOperand; Operands.AddRange(operands); }
        public InOperator(string propertyName, System.Collections.IEnumerable values) : this() { LeftOperand = new OperandProperty(propertyName); foreach (object v in values) Operands.Add(new OperandValue(v)); }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }
        public override string ToString() { return Wrap(LeftOperand) + " In (" + string.Join(", ", Operands.Select(CriteriaOperator.ToString)) + ")"; }
        internal override object Evaluate(Func<string, object> getValue)
        {
            object l = LeftOperand.Evaluate(getValue);
            return Operands.Any(o => Compare(l, o.Evaluate(getValue)) == 0);
        }
    }

    public partial class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) { TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression; }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public override string ToString() { return Wrap(TestExpression) + " Between(" + BeginExpression + ", " + EndExpression + ")"; }
        internal override object Evaluate(Func<string, object> getValue)
        {
            object v = TestExpression.Evaluate(getValue);
            return v != null && v != DBNull.Value && Compare(v, BeginExpression.Evaluate(getValue)) >= 0 && Compare(v, EndExpression.Evaluate(getValue)) <= 0;
        }
    }
}
