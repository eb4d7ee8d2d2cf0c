// Stand-in for the Telerik Reporting library (not available here): evaluates the report
// expressions the project writes ("= Fields.X", Format(...), Sum(...), iif(...), string "+",
// PageNumber, and the project's own [Function] methods such as Rpt.GetReportLogo()).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Telerik.Reporting.Expressions
{
    /// <summary>
    ///     What an expression is evaluated against: the current row, the rows of the current scope
    ///     (for aggregates), the report (for parameters) and the page.
    /// </summary>
    internal sealed class EvaluationContext
    {
        public DataRow Row { get; set; }

        public IList<DataRow> ScopeRows { get; set; } = new List<DataRow>();

        public Report Report { get; set; }

        public int PageNumber { get; set; } = 1;

        public int PageCount { get; set; } = 1;

        public EvaluationContext ForRow(DataRow row) =>
            new EvaluationContext { Row = row, ScopeRows = ScopeRows, Report = Report, PageNumber = PageNumber, PageCount = PageCount };
    }

    /// <summary>
    ///     Parses and evaluates one expression.
    /// </summary>
    internal sealed class ExpressionEvaluator
    {
        #region Entry points

        /// <summary>A value that starts with '=' is an expression; anything else is the literal itself.</summary>
        public static object EvaluateValue(object value, EvaluationContext context)
        {
            if (!(value is string text) || !text.TrimStart().StartsWith("=", StringComparison.Ordinal))
                return value;
            var body = text.TrimStart().Substring(1);
            return new ExpressionEvaluator(body, context).ParseWhole();
        }

        /// <summary>The value as display text; an expression that fails shows its error.</summary>
        public static string EvaluateText(object value, EvaluationContext context)
        {
            try
            {
                return ToText(EvaluateValue(value, context));
            }
            catch (Exception ex)
            {
                return "#ERROR# " + (ex.InnerException ?? ex).Message;
            }
        }

        public static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case DBNull _:
                    return string.Empty;
                case bool b:
                    return b ? "True" : "False";
                case byte[] _:
                    return string.Empty;
                case IFormattable f:
                    return f.ToString(null, CultureInfo.CurrentCulture);
                default:
                    return value.ToString();
            }
        }

        #endregion

        #region Tokens

        private enum Kind
        {
            Number,
            String,
            Name,
            Symbol,
            End
        }

        private struct Token
        {
            public Kind Kind;
            public string Text;
            public object Value;
        }

        private readonly List<Token> _tokens;
        private readonly EvaluationContext _context;
        private int _position;

        private ExpressionEvaluator(string text, EvaluationContext context)
        {
            _tokens = Tokenize(text);
            _context = context;
        }

        private static List<Token> Tokenize(string text)
        {
            var tokens = new List<Token>();
            var i = 0;
            while (i < text.Length)
            {
                var c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (char.IsDigit(c) || c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1]))
                {
                    var start = i;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
                        i++;
                    tokens.Add(new Token { Kind = Kind.Number, Text = text.Substring(start, i - start), Value = decimal.Parse(text.Substring(start, i - start), CultureInfo.InvariantCulture) });
                }
                else if (c == '"' || c == '\'')
                {
                    var quote = c;
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= text.Length)
                            throw new FormatException("Unterminated string in expression.");
                        if (text[i] == quote)
                        {
                            if (i + 1 < text.Length && text[i + 1] == quote)
                            {
                                sb.Append(quote);
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(text[i++]);
                    }
                    tokens.Add(new Token { Kind = Kind.String, Text = sb.ToString(), Value = sb.ToString() });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    var start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                        i++;
                    tokens.Add(new Token { Kind = Kind.Name, Text = text.Substring(start, i - start) });
                }
                else if (c == '[')
                {
                    var end = text.IndexOf(']', i);
                    if (end < 0)
                        throw new FormatException("Unterminated [name] in expression.");
                    tokens.Add(new Token { Kind = Kind.Name, Text = text.Substring(i + 1, end - i - 1) });
                    i = end + 1;
                }
                else
                {
                    var two = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=" || two == "==" || two == "!=" || two == "&&" || two == "||")
                    {
                        tokens.Add(new Token { Kind = Kind.Symbol, Text = two });
                        i += 2;
                    }
                    else
                    {
                        tokens.Add(new Token { Kind = Kind.Symbol, Text = c.ToString() });
                        i++;
                    }
                }
            }
            tokens.Add(new Token { Kind = Kind.End, Text = string.Empty });
            return tokens;
        }

        private Token Peek => _tokens[_position];

        private bool IsSymbol(string symbol) => Peek.Kind == Kind.Symbol && Peek.Text == symbol;

        private bool IsWord(string word) => Peek.Kind == Kind.Name && string.Equals(Peek.Text, word, StringComparison.OrdinalIgnoreCase);

        private void Expect(string symbol)
        {
            if (!IsSymbol(symbol))
                throw new FormatException($"'{symbol}' expected in expression near '{Peek.Text}'.");
            _position++;
        }

        #endregion

        #region Parsing and evaluation

        private object ParseWhole()
        {
            var value = ParseOr();
            if (Peek.Kind != Kind.End)
                throw new FormatException($"Unexpected '{Peek.Text}' in expression.");
            return value;
        }

        private object ParseOr()
        {
            var left = ParseAnd();
            while (IsWord("Or") || IsSymbol("||"))
            {
                _position++;
                var right = ParseAnd();
                left = ToBool(left) || ToBool(right);
            }
            return left;
        }

        private object ParseAnd()
        {
            var left = ParseNot();
            while (IsWord("And") || IsSymbol("&&"))
            {
                _position++;
                var right = ParseNot();
                left = ToBool(left) && ToBool(right);
            }
            return left;
        }

        private object ParseNot()
        {
            if (IsWord("Not") || IsSymbol("!"))
            {
                _position++;
                return !ToBool(ParseNot());
            }
            return ParseComparison();
        }

        private object ParseComparison()
        {
            var left = ParseAdditive();
            if (Peek.Kind != Kind.Symbol)
                return left;
            var op = Peek.Text;
            if (op != "=" && op != "==" && op != "<>" && op != "!=" && op != "<" && op != ">" && op != "<=" && op != ">=")
                return left;
            _position++;
            var right = ParseAdditive();
            var order = Compare(left, right);
            switch (op)
            {
                case "=":
                case "==": return order == 0;
                case "<>":
                case "!=": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                default: return order >= 0;
            }
        }

        private object ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (IsSymbol("+") || IsSymbol("-") || IsSymbol("&"))
            {
                var op = Peek.Text;
                _position++;
                var right = ParseMultiplicative();
                if (op == "&" || op == "+" && (left is string || right is string || left == null || right == null || left is DBNull || right is DBNull))
                    left = ToText(left) + ToText(right);
                else if (op == "+")
                    left = ToNumber(left) + ToNumber(right);
                else
                    left = ToNumber(left) - ToNumber(right);
            }
            return left;
        }

        private object ParseMultiplicative()
        {
            var left = ParseUnary();
            while (IsSymbol("*") || IsSymbol("/") || IsSymbol("%") || IsWord("Mod"))
            {
                var op = Peek.Text;
                _position++;
                var right = ToNumber(ParseUnary());
                var l = ToNumber(left);
                left = op == "*" ? l * right : op == "/" ? l / right : l % right;
            }
            return left;
        }

        private object ParseUnary()
        {
            if (IsSymbol("-"))
            {
                _position++;
                return -ToNumber(ParseUnary());
            }
            return ParsePrimary();
        }

        private object ParsePrimary()
        {
            var token = Peek;
            switch (token.Kind)
            {
                case Kind.Number:
                case Kind.String:
                    _position++;
                    return token.Value;
                case Kind.Symbol when token.Text == "(":
                    _position++;
                    var inner = ParseOr();
                    Expect(")");
                    return inner;
                case Kind.Name:
                    return ParseName();
                default:
                    throw new FormatException($"Unexpected '{token.Text}' in expression.");
            }
        }

        /// <summary>A dotted name: a field, a parameter, a page value, a literal word or a function call.</summary>
        private object ParseName()
        {
            var parts = new List<string> { Peek.Text };
            _position++;
            while (IsSymbol("."))
            {
                _position++;
                if (Peek.Kind != Kind.Name)
                    throw new FormatException("A name is expected after '.'.");
                parts.Add(Peek.Text);
                _position++;
            }

            if (IsSymbol("("))
                return ParseCall(string.Join(".", parts));

            var first = parts[0];
            if (parts.Count == 1)
            {
                switch (first.ToLowerInvariant())
                {
                    case "true": return true;
                    case "false": return false;
                    case "nothing":
                    case "null": return null;
                    case "pagenumber": return _context.PageNumber;
                    case "pagecount": return _context.PageCount;
                }
            }
            if (string.Equals(first, "Fields", StringComparison.OrdinalIgnoreCase) && parts.Count == 2)
                return FieldValue(_context.Row, parts[1]);
            // Any part after the parameter name is ignored here, so "Parameters.X.Value" and
            // "Parameters.X.Label" both give the parameter's value, and a value that starts with
            // '=' is evaluated as an expression in turn. In Telerik Reporting, ".Label" gives the
            // parameter's label instead.
            if (string.Equals(first, "Parameters", StringComparison.OrdinalIgnoreCase) && parts.Count >= 2)
                return ParameterValue(parts[1]);
            throw new FormatException($"The name '{string.Join(".", parts)}' is not known in expressions.");
        }

        private static object FieldValue(DataRow row, string name)
        {
            if (row == null)
                return null;
            if (!row.Table.Columns.Contains(name))
                throw new FormatException($"The data has no field '{name}'.");
            var value = row[name];
            return value is DBNull ? null : value;
        }

        private object ParameterValue(string name)
        {
            var parameter = _context.Report?.ReportParameters[name];
            if (parameter == null)
                throw new FormatException($"The report has no parameter '{name}'.");
            return EvaluateValue(parameter.Value, _context);
        }

        private object ParseCall(string name)
        {
            Expect("(");
            var start = _position;
            var lower = name.ToLowerInvariant();

            // Aggregates evaluate their argument once per row of the scope, so it is parsed per row.
            if (lower == "sum" || lower == "avg" || lower == "count" || lower == "min" || lower == "max" || lower == "first" || lower == "last")
                return ParseAggregate(lower, start);

            var args = new List<object>();
            if (!IsSymbol(")"))
            {
                args.Add(ParseOr());
                while (IsSymbol(","))
                {
                    _position++;
                    args.Add(ParseOr());
                }
            }
            Expect(")");
            return CallFunction(name, lower, args);
        }

        private object ParseAggregate(string name, int start)
        {
            // Find the end of the argument list by bracket depth.
            var depth = 1;
            var end = start;
            while (depth > 0)
            {
                var t = _tokens[end];
                if (t.Kind == Kind.End)
                    throw new FormatException("')' expected in expression.");
                if (t.Kind == Kind.Symbol && t.Text == "(")
                    depth++;
                if (t.Kind == Kind.Symbol && t.Text == ")")
                    depth--;
                end++;
            }

            var values = new List<object>();
            foreach (var row in _context.ScopeRows)
            {
                var evaluator = new ExpressionEvaluator(_tokens, _context.ForRow(row)) { _position = start };
                values.Add(IsSymbol(")") ? (object)1 : evaluator.ParseOr());
            }
            _position = end;

            var present = values.Where(v => v != null && !(v is DBNull)).ToList();
            switch (name)
            {
                case "count": return present.Count;
                case "sum": return present.Sum(ToNumber);
                case "avg": return present.Count == 0 ? (object)null : present.Average(ToNumber);
                case "min": return present.Count == 0 ? null : present.OrderBy(v => v, Comparer<object>.Create(Compare)).First();
                case "max": return present.Count == 0 ? null : present.OrderBy(v => v, Comparer<object>.Create(Compare)).Last();
                case "first": return values.FirstOrDefault();
                default: return values.LastOrDefault();
            }
        }

        private ExpressionEvaluator(List<Token> tokens, EvaluationContext context)
        {
            _tokens = tokens;
            _context = context;
        }

        private static object CallFunction(string name, string lower, List<object> args)
        {
            switch (lower)
            {
                case "format":
                    return string.Format(CultureInfo.CurrentCulture, ToText(args[0]), args.Skip(1).ToArray());
                case "iif":
                    return ToBool(args[0]) ? args[1] : args[2];
                case "isnull":
                    return args[0] == null || args[0] is DBNull ? args[1] : args[0];
                case "cstr":
                    return ToText(args[0]);
                case "cint":
                    return Convert.ToInt32(ToNumber(args[0]));
                case "cdbl":
                    return Convert.ToDouble(ToNumber(args[0]));
                case "cdec":
                    return ToNumber(args[0]);
                case "cbool":
                    return ToBool(args[0]);
                case "cdate":
                    return args[0] is DateTime d ? d : DateTime.Parse(ToText(args[0]), CultureInfo.CurrentCulture);
                case "toupper":
                    return ToText(args[0]).ToUpper(CultureInfo.CurrentCulture);
                case "tolower":
                    return ToText(args[0]).ToLower(CultureInfo.CurrentCulture);
                case "trim":
                    return ToText(args[0]).Trim();
                case "len":
                    return ToText(args[0]).Length;
                case "substr":
                {
                    var text = ToText(args[0]);
                    var from = Math.Min(text.Length, Math.Max(0, (int)ToNumber(args[1])));
                    var length = args.Count > 2 ? Math.Min(text.Length - from, Math.Max(0, (int)ToNumber(args[2]))) : text.Length - from;
                    return text.Substring(from, length);
                }
                case "replace":
                    return ToText(args[0]).Replace(ToText(args[1]), ToText(args[2]));
                case "now":
                    return DateTime.Now;
                case "today":
                    return DateTime.Today;
            }
            return UserFunctions.Invoke(name, args);
        }

        #endregion

        #region Conversions

        private static decimal ToNumber(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return 0;
                case bool b:
                    return b ? 1 : 0;
                case string s:
                    return string.IsNullOrWhiteSpace(s) ? 0 : decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
                default:
                    return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
        }

        private static bool ToBool(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return false;
                case bool b:
                    return b;
                case string s:
                    return bool.TryParse(s, out var parsed) ? parsed : s.Length > 0 && s != "0";
                default:
                    return ToNumber(value) != 0;
            }
        }

        private static bool IsNumber(object value) =>
            value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint ||
            value is long || value is ulong || value is float || value is double || value is decimal;

        private static int Compare(object left, object right)
        {
            if (left is DBNull)
                left = null;
            if (right is DBNull)
                right = null;
            if (left == null || right == null)
                return left == null ? (right == null ? 0 : -1) : 1;
            if (IsNumber(left) && IsNumber(right) || IsNumber(left) && right is bool || left is bool && IsNumber(right))
                return ToNumber(left).CompareTo(ToNumber(right));
            if (left is bool bl && right is bool br)
                return bl.CompareTo(br);
            if (left is DateTime dl && right is DateTime dr)
                return dl.CompareTo(dr);
            return string.Compare(ToText(left), ToText(right), StringComparison.CurrentCulture);
        }

        #endregion
    }

    /// <summary>
    ///     The [Function] methods of the loaded assemblies, called by "Namespace.Name".
    /// </summary>
    internal static class UserFunctions
    {
        private static readonly object Sync = new object();
        private static Dictionary<string, List<MethodInfo>> _methods;
        private static int _assemblyCount;

        public static object Invoke(string name, List<object> args)
        {
            var candidates = Find(name);
            if (candidates == null)
                throw new MissingMethodException($"The function '{name}' is not known in expressions.");

            foreach (var method in candidates.Where(m => m.GetParameters().Length == args.Count))
            {
                var parameters = method.GetParameters();
                var converted = new object[args.Count];
                var fits = true;
                for (var i = 0; i < args.Count && fits; i++)
                    fits = TryConvert(args[i], parameters[i].ParameterType, out converted[i]);
                if (!fits)
                    continue;
                try
                {
                    return method.Invoke(null, converted);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
            }
            throw new MissingMethodException($"No form of the function '{name}' takes these {args.Count} argument(s).");
        }

        private static List<MethodInfo> Find(string name)
        {
            lock (Sync)
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (_methods == null || !_methods.ContainsKey(name) && assemblies.Length != _assemblyCount)
                {
                    _methods = Scan(assemblies);
                    _assemblyCount = assemblies.Length;
                }
                return _methods.TryGetValue(name, out var found) ? found : null;
            }
        }

        private static Dictionary<string, List<MethodInfo>> Scan(IEnumerable<Assembly> assemblies)
        {
            var methods = new Dictionary<string, List<MethodInfo>>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var type in types)
                {
                    MethodInfo[] typeMethods;
                    try
                    {
                        typeMethods = type.GetMethods(BindingFlags.Public | BindingFlags.Static);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    foreach (var method in typeMethods)
                    {
                        // This stub registers only public static methods that carry
                        // FunctionAttribute. Each is keyed by the attribute's Namespace plus the
                        // method name, or by the bare method name when no Namespace is set. A call
                        // by the type's full name, as in "MyNamespace.MyClass.MyFunction()", finds
                        // nothing here. In Telerik Reporting, any public static method can be
                        // called that way, with or without the attribute.
                        var attribute = method.GetCustomAttribute<FunctionAttribute>();
                        if (attribute == null)
                            continue;
                        var key = string.IsNullOrEmpty(attribute.Namespace) ? method.Name : attribute.Namespace + "." + method.Name;
                        if (!methods.TryGetValue(key, out var list))
                            methods[key] = list = new List<MethodInfo>();
                        list.Add(method);
                    }
                }
            }
            return methods;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                result = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
