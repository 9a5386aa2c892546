// Stand-in for DevExpress.Data.Filtering (commercial, not available): reader of criteria strings such as "[Name] = 'a' And Contains([Text], 'b')".
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.Data.Filtering
{
    internal partial class CriteriaParser
    {
        readonly string text;
        readonly object[] parameters;
        int pos, paramIndex;

        public CriteriaParser(string text, object[] parameters) { this.text = text; this.parameters = parameters ?? new object[0]; }

        public CriteriaOperator ParseAll()
        {
            CriteriaOperator result = ParseOr();
            SkipSpaces();
            if (pos < text.Length) throw new FormatException("Unexpected text in criteria at " + pos + ": " + text);
            return result;
        }

        void SkipSpaces() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

        bool Symbol(string s)
        {
            SkipSpaces();
            if (string.CompareOrdinal(text, pos, s, 0, s.Length) != 0) return false;
            pos += s.Length;
            return true;
        }

        bool Word(string w)
        {
            SkipSpaces();
            if (pos + w.Length > text.Length || string.Compare(text, pos, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (pos + w.Length < text.Length && (char.IsLetterOrDigit(text[pos + w.Length]) || text[pos + w.Length] == '_')) return false;
            pos += w.Length;
            return true;
        }

        void Expect(string s) { if (!Symbol(s)) throw new FormatException("'" + s + "' expected in criteria at " + pos + ": " + text); }

        CriteriaOperator ParseOr()
        {
            CriteriaOperator left = ParseAnd();
            while (Word("Or") || Symbol("||")) left = Join(GroupOperatorType.Or, left, ParseAnd());
            return left;
        }

        CriteriaOperator ParseAnd()
        {
            CriteriaOperator left = ParseNot();
            while (Word("And") || Symbol("&&")) left = Join(GroupOperatorType.And, left, ParseNot());
            return left;
        }

        static CriteriaOperator Join(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right)
        {
            GroupOperator g = left as GroupOperator;
            if (g != null && g.OperatorType == type) { g.Operands.Add(right); return g; }
            return new GroupOperator(type, left, right);
        }

        CriteriaOperator ParseNot()
        {
            if (Word("Not") || (PeekNotEquals() && Symbol("!"))) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        bool PeekNotEquals() { SkipSpaces(); return pos + 1 >= text.Length || text[pos + 1] != '='; }

        CriteriaOperator ParseComparison()
        {
            CriteriaOperator left = ParseAdditive();
            if (Symbol("==") || Symbol("=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Equal);
            if (Symbol("<>") || Symbol("!=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.NotEqual);
            if (Symbol("<=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.LessOrEqual);
            if (Symbol(">=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.GreaterOrEqual);
            if (Symbol("<")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Less);
            if (Symbol(">")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Greater);
            if (Word("Like")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
            if (Word("Is"))
            {
                bool not = Word("Not");
                if (!Word("Null")) throw new FormatException("'Null' expected in criteria: " + text);
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            int save = pos;
            bool negate = Word("Not");
            if (Word("Like")) return new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like));
            if (Word("In"))
            {
                Expect("(");
                var list = new List<CriteriaOperator>();
                if (!Symbol(")")) { do list.Add(ParseAdditive()); while (Symbol(",")); Expect(")"); }
                CriteriaOperator inOp = new InOperator(left, list);
                return negate ? new UnaryOperator(UnaryOperatorType.Not, inOp) : inOp;
            }
            if (Word("Between"))
            {
                Expect("(");
                CriteriaOperator begin = ParseAdditive();
                Expect(",");
                CriteriaOperator end = ParseAdditive();
                Expect(")");
                CriteriaOperator between = new BetweenOperator(left, begin, end);
                return negate ? new UnaryOperator(UnaryOperatorType.Not, between) : between;
            }
            pos = save;
            return left;
        }

        CriteriaOperator ParseAdditive()
        {
            CriteriaOperator left = ParseMultiplicative();
            while (true)
            {
                SkipSpaces();
                if (Symbol("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
                else if (Symbol("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
                else if (!Peek("&&") && Symbol("&")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.BitwiseAnd);
                else if (!Peek("||") && Symbol("|")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.BitwiseOr);
                else if (Symbol("^")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.BitwiseXor);
                else return left;
            }
        }

        bool Peek(string s) { SkipSpaces(); return string.CompareOrdinal(text, pos, s, 0, s.Length) == 0; }

        CriteriaOperator ParseMultiplicative()
        {
            CriteriaOperator left = ParseUnary();
            while (true)
            {
                if (Symbol("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Symbol("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (Symbol("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }

        CriteriaOperator ParseUnary()
        {
            if (Symbol("-")) return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
            if (Symbol("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            if (Symbol("+")) return ParseUnary();
            return ParsePrimary();
        }

        CriteriaOperator ParsePrimary()
        {
            SkipSpaces();
            if (pos >= text.Length) throw new FormatException("Unexpected end of criteria: " + text);
            char c = text[pos];
            if (c == '(') { pos++; CriteriaOperator inner = ParseOr(); Expect(")"); return inner; }
            if (c == '[')
            {
                int end = text.IndexOf(']', pos);
                if (end < 0) throw new FormatException("']' expected in criteria: " + text);
                string name = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new OperandProperty(name);
            }
            if (c == '\'') return new OperandValue(ReadString());
            if (c == '#')
            {
                int end = text.IndexOf('#', pos + 1);
                if (end < 0) throw new FormatException("'#' expected in criteria: " + text);
                string s = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new OperandValue(DateTime.Parse(s, CultureInfo.InvariantCulture));
            }
            if (c == '?') { pos++; return new OperandValue(paramIndex < parameters.Length ? parameters[paramIndex++] : null); }
            if (char.IsDigit(c) || (c == '.' && pos + 1 < text.Length && char.IsDigit(text[pos + 1]))) return new OperandValue(ReadNumber());
            if (char.IsLetter(c) || c == '_')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
                string word = text.Substring(start, pos - start);
                if (word.Equals("True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                if (word.Equals("null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                if (Symbol("("))
                {
                    var args = new List<CriteriaOperator>();
                    if (!Symbol(")")) { do args.Add(ParseOr()); while (Symbol(",")); Expect(")"); }
                    FunctionOperatorType type;
                    if (word.Equals("IfNull", StringComparison.OrdinalIgnoreCase)) type = FunctionOperatorType.IsNull;
                    else if (!Enum.TryParse(word, true, out type)) throw new FormatException("Unknown function '" + word + "' in criteria: " + text);
                    if (type == FunctionOperatorType.IsNull && args.Count == 1) return new UnaryOperator(UnaryOperatorType.IsNull, args[0]);
                    return new FunctionOperator(type, args.ToArray());
                }
                return new OperandProperty(word);
            }
            throw new FormatException("Unexpected '" + c + "' in criteria at " + pos + ": " + text);
        }

        string ReadString()
        {
            var sb = new System.Text.StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length) throw new FormatException("Unclosed string in criteria: " + text);
                if (text[pos] == '\'')
                {
                    if (pos + 1 < text.Length && text[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                    pos++;
                    return sb.ToString();
                }
                sb.Append(text[pos++]);
            }
        }

        object ReadNumber()
        {
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
            string s = text.Substring(start, pos - start);
            char suffix = pos < text.Length ? char.ToLowerInvariant(text[pos]) : '\0';
            if (suffix == 'm') { pos++; return decimal.Parse(s, CultureInfo.InvariantCulture); }
            if (suffix == 'f' || suffix == 'd') { pos++; return double.Parse(s, CultureInfo.InvariantCulture); }
            if (suffix == 'l') { pos++; return long.Parse(s, CultureInfo.InvariantCulture); }
            if (s.Contains(".")) return double.Parse(s, CultureInfo.InvariantCulture);
            long l = long.Parse(s, CultureInfo.InvariantCulture);
            return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
        }
    }
}
