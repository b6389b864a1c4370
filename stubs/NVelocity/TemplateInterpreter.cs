// Stand-in for NVelocity: parses a template into nodes and renders them against a context.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using NVelocity.Context;
using NVelocity.Exception;

namespace NVelocity.App
{
    internal sealed class TemplateInterpreter
    {
        private abstract class Node { }
        private sealed class TextNode : Node { public string Text; }
        private sealed class RefNode : Node { public Reference Ref; public bool Quiet; public string Raw; }
        private sealed class SetNode : Node { public string Name; public Expr Value; }
        private sealed class ForeachNode : Node { public string Name; public Expr Source; public List<Node> Body = new List<Node>(); }
        private sealed class IfNode : Node
        {
            public List<KeyValuePair<Expr, List<Node>>> Branches = new List<KeyValuePair<Expr, List<Node>>>();
            public List<Node> Else;
        }

        private abstract class Expr { }
        private sealed class Literal : Expr { public object Value; }
        private sealed class ListExpr : Expr { public List<Expr> Items = new List<Expr>(); }
        private sealed class Unary : Expr { public string Op; public Expr Operand; }
        private sealed class Binary : Expr { public string Op; public Expr Left, Right; }
        private sealed class Reference : Expr
        {
            public string Name;
            public List<Segment> Segments = new List<Segment>();
        }
        private sealed class Segment { public string Name; public List<Expr> Args; }

        private readonly string _Text;
        private readonly string _LogTag;
        private int _Pos;
        private readonly List<Node> _Root;

        public TemplateInterpreter(string text, string logTag)
        {
            _Text = text;
            _LogTag = logTag;
            _Root = Parse();
        }

        public void Render(IContext context, TextWriter writer)
        {
            RenderNodes(_Root, context, writer);
        }

        #region Parsing the template

        private List<Node> Parse()
        {
            List<Node> root = new List<Node>();
            Stack<List<Node>> blocks = new Stack<List<Node>>();
            Stack<Node> owners = new Stack<Node>();
            List<Node> current = root;
            StringBuilder text = new StringBuilder();

            while (_Pos < _Text.Length)
            {
                char c = _Text[_Pos];
                if (c == '#' && At("##"))
                {
                    int end = _Text.IndexOf('\n', _Pos);
                    _Pos = end < 0 ? _Text.Length : end + 1;
                    continue;
                }
                if (c == '#' && At("#*"))
                {
                    int end = _Text.IndexOf("*#", _Pos + 2, StringComparison.Ordinal);
                    if (end < 0) throw Error("Unclosed comment");
                    _Pos = end + 2;
                    continue;
                }
                string directive = c == '#' ? PeekDirective() : null;
                if (directive != null)
                {
                    bool lineStart = TrailingLineIsBlank(text);
                    _Pos += 1 + directive.Length + (_Text[_Pos + 1] == '{' ? 2 : 0);
                    Expr arg = null;
                    string loopVar = null;
                    if (directive == "set" || directive == "if" || directive == "elseif" || directive == "foreach")
                    {
                        SkipSpaces();
                        Expect('(');
                        SkipSpaces();
                        if (directive == "set")
                        {
                            Reference target = ParseReference();
                            if (target.Segments.Count > 0) throw Error("#set supports plain variables only");
                            loopVar = target.Name;
                            SkipSpaces();
                            Expect('=');
                        }
                        else if (directive == "foreach")
                        {
                            loopVar = ParseReference().Name;
                            SkipSpaces();
                            if (!At("in")) throw Error("#foreach expects 'in'");
                            _Pos += 2;
                        }
                        arg = ParseExpression();
                        SkipSpaces();
                        Expect(')');
                    }
                    if (lineStart && RestOfLineIsBlank())
                    {
                        TrimTrailingBlank(text);
                        SkipRestOfLine();
                    }
                    Flush(text, current);

                    switch (directive)
                    {
                        case "set":
                            current.Add(new SetNode { Name = loopVar, Value = arg });
                            break;
                        case "if":
                            IfNode ifNode = new IfNode();
                            ifNode.Branches.Add(new KeyValuePair<Expr, List<Node>>(arg, new List<Node>()));
                            current.Add(ifNode);
                            blocks.Push(current);
                            owners.Push(ifNode);
                            current = ifNode.Branches[0].Value;
                            break;
                        case "elseif":
                        case "else":
                            IfNode open = owners.Count > 0 ? owners.Peek() as IfNode : null;
                            if (open == null || open.Else != null) throw Error("#" + directive + " without #if");
                            if (directive == "else")
                            {
                                open.Else = new List<Node>();
                                current = open.Else;
                            }
                            else
                            {
                                open.Branches.Add(new KeyValuePair<Expr, List<Node>>(arg, new List<Node>()));
                                current = open.Branches[open.Branches.Count - 1].Value;
                            }
                            break;
                        case "foreach":
                            ForeachNode loop = new ForeachNode { Name = loopVar, Source = arg };
                            current.Add(loop);
                            blocks.Push(current);
                            owners.Push(loop);
                            current = loop.Body;
                            break;
                        case "end":
                            if (owners.Count == 0) throw Error("#end without block");
                            owners.Pop();
                            current = blocks.Pop();
                            break;
                    }
                    continue;
                }
                if (c == '$' && StartsReference())
                {
                    int start = _Pos;
                    bool quiet;
                    Reference reference = ParseReferenceInText(out quiet);
                    Flush(text, current);
                    current.Add(new RefNode { Ref = reference, Quiet = quiet, Raw = _Text.Substring(start, _Pos - start) });
                    continue;
                }
                text.Append(c);
                _Pos++;
            }
            if (owners.Count > 0) throw Error("Missing #end");
            Flush(text, current);
            return root;
        }

        private string PeekDirective()
        {
            int p = _Pos + 1;
            bool braced = p < _Text.Length && _Text[p] == '{';
            if (braced) p++;
            foreach (string name in new[] { "foreach", "elseif", "else", "end", "set", "if" })
            {
                if (string.CompareOrdinal(_Text, p, name, 0, name.Length) != 0) continue;
                int after = p + name.Length;
                if (braced)
                {
                    if (after < _Text.Length && _Text[after] == '}') return name;
                    continue;
                }
                if (after < _Text.Length && (char.IsLetterOrDigit(_Text[after]) || _Text[after] == '_')) continue;
                return name;
            }
            return null;
        }

        private static bool TrailingLineIsBlank(StringBuilder text)
        {
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (text[i] == '\n') return true;
                if (text[i] != ' ' && text[i] != '\t') return false;
            }
            return true;
        }

        private static void TrimTrailingBlank(StringBuilder text)
        {
            int i = text.Length;
            while (i > 0 && (text[i - 1] == ' ' || text[i - 1] == '\t')) i--;
            text.Length = i;
        }

        private bool RestOfLineIsBlank()
        {
            for (int p = _Pos; p < _Text.Length; p++)
            {
                if (_Text[p] == '\n') return true;
                if (_Text[p] != ' ' && _Text[p] != '\t' && _Text[p] != '\r') return false;
            }
            return true;
        }

        private void SkipRestOfLine()
        {
            int end = _Text.IndexOf('\n', _Pos);
            _Pos = end < 0 ? _Text.Length : end + 1;
        }

        private static void Flush(StringBuilder text, List<Node> nodes)
        {
            if (text.Length == 0) return;
            nodes.Add(new TextNode { Text = text.ToString() });
            text.Length = 0;
        }

        private bool StartsReference()
        {
            int p = _Pos + 1;
            if (p < _Text.Length && _Text[p] == '!') p++;
            if (p < _Text.Length && _Text[p] == '{') p++;
            return p < _Text.Length && (char.IsLetter(_Text[p]) || _Text[p] == '_');
        }

        private Reference ParseReferenceInText(out bool quiet)
        {
            _Pos++;
            quiet = false;
            if (_Text[_Pos] == '!') { quiet = true; _Pos++; }
            bool braced = false;
            if (_Text[_Pos] == '{') { braced = true; _Pos++; }
            Reference reference = new Reference { Name = ParseIdentifier() };
            ParseSegments(reference);
            if (braced) Expect('}');
            return reference;
        }

        private Reference ParseReference()
        {
            Expect('$');
            _Pos--;
            return ParseReferenceInText(out _);
        }

        private void ParseSegments(Reference reference)
        {
            while (_Pos + 1 < _Text.Length && _Text[_Pos] == '.' && (char.IsLetter(_Text[_Pos + 1]) || _Text[_Pos + 1] == '_'))
            {
                _Pos++;
                Segment segment = new Segment { Name = ParseIdentifier() };
                if (_Pos < _Text.Length && _Text[_Pos] == '(')
                {
                    _Pos++;
                    segment.Args = new List<Expr>();
                    SkipSpaces();
                    if (!At(")"))
                    {
                        do
                        {
                            segment.Args.Add(ParseExpression());
                            SkipSpaces();
                        } while (TryTake(','));
                    }
                    Expect(')');
                }
                reference.Segments.Add(segment);
            }
        }

        private string ParseIdentifier()
        {
            int start = _Pos;
            while (_Pos < _Text.Length && (char.IsLetterOrDigit(_Text[_Pos]) || _Text[_Pos] == '_' || _Text[_Pos] == '-'))
                _Pos++;
            if (start == _Pos) throw Error("Identifier expected");
            return _Text.Substring(start, _Pos - start);
        }

        #endregion

        #region Parsing expressions

        private Expr ParseExpression()
        {
            Expr left = ParseAnd();
            while (TakeOperator("||", "or"))
                left = new Binary { Op = "||", Left = left, Right = ParseAnd() };
            return left;
        }

        private Expr ParseAnd()
        {
            Expr left = ParseComparison();
            while (TakeOperator("&&", "and"))
                left = new Binary { Op = "&&", Left = left, Right = ParseComparison() };
            return left;
        }

        private Expr ParseComparison()
        {
            Expr left = ParseAdditive();
            string[][] ops = { new[] { "==", "eq" }, new[] { "!=", "ne" }, new[] { "<=", "le" }, new[] { ">=", "ge" }, new[] { "<", "lt" }, new[] { ">", "gt" } };
            foreach (string[] op in ops)
            {
                if (TakeOperator(op[0], op[1]))
                    return new Binary { Op = op[0], Left = left, Right = ParseAdditive() };
            }
            return left;
        }

        private Expr ParseAdditive()
        {
            Expr left = ParseMultiplicative();
            while (true)
            {
                SkipSpaces();
                if (TryTake('+')) left = new Binary { Op = "+", Left = left, Right = ParseMultiplicative() };
                else if (At("-") && !At("->")) { _Pos++; left = new Binary { Op = "-", Left = left, Right = ParseMultiplicative() }; }
                else return left;
            }
        }

        private Expr ParseMultiplicative()
        {
            Expr left = ParseUnary();
            while (true)
            {
                SkipSpaces();
                if (TryTake('*')) left = new Binary { Op = "*", Left = left, Right = ParseUnary() };
                else if (TryTake('/')) left = new Binary { Op = "/", Left = left, Right = ParseUnary() };
                else if (TryTake('%')) left = new Binary { Op = "%", Left = left, Right = ParseUnary() };
                else return left;
            }
        }

        private Expr ParseUnary()
        {
            SkipSpaces();
            if (At("!") && !At("!=")) { _Pos++; return new Unary { Op = "!", Operand = ParseUnary() }; }
            if (TakeWord("not")) return new Unary { Op = "!", Operand = ParseUnary() };
            return ParsePrimary();
        }

        private Expr ParsePrimary()
        {
            SkipSpaces();
            if (_Pos >= _Text.Length) throw Error("Expression expected");
            char c = _Text[_Pos];
            if (c == '(')
            {
                _Pos++;
                Expr inner = ParseExpression();
                SkipSpaces();
                Expect(')');
                return inner;
            }
            if (c == '$') return ParseReference();
            if (c == '"' || c == '\'')
            {
                int end = _Text.IndexOf(c, _Pos + 1);
                if (end < 0) throw Error("Unclosed string");
                string value = _Text.Substring(_Pos + 1, end - _Pos - 1);
                _Pos = end + 1;
                return new Literal { Value = value };
            }
            if (c == '[')
            {
                _Pos++;
                ListExpr list = new ListExpr();
                SkipSpaces();
                if (!TryTake(']'))
                {
                    do { list.Items.Add(ParseExpression()); SkipSpaces(); } while (TryTake(','));
                    Expect(']');
                }
                return list;
            }
            if (char.IsDigit(c) || (c == '-' && _Pos + 1 < _Text.Length && char.IsDigit(_Text[_Pos + 1])))
            {
                int start = _Pos++;
                while (_Pos < _Text.Length && (char.IsDigit(_Text[_Pos]) || _Text[_Pos] == '.')) _Pos++;
                string number = _Text.Substring(start, _Pos - start);
                if (number.Contains(".")) return new Literal { Value = decimal.Parse(number, CultureInfo.InvariantCulture) };
                return new Literal { Value = int.Parse(number, CultureInfo.InvariantCulture) };
            }
            if (TakeWord("true")) return new Literal { Value = true };
            if (TakeWord("false")) return new Literal { Value = false };
            if (TakeWord("null")) return new Literal { Value = null };
            throw Error("Unexpected '" + c + "'");
        }

        private bool TakeOperator(string symbol, string word)
        {
            SkipSpaces();
            if (At(symbol)) { _Pos += symbol.Length; return true; }
            return TakeWord(word);
        }

        private bool TakeWord(string word)
        {
            SkipSpaces();
            if (!At(word)) return false;
            int after = _Pos + word.Length;
            if (after < _Text.Length && (char.IsLetterOrDigit(_Text[after]) || _Text[after] == '_')) return false;
            _Pos = after;
            return true;
        }

        private bool At(string s)
        {
            return string.CompareOrdinal(_Text, _Pos, s, 0, s.Length) == 0;
        }

        private bool TryTake(char c)
        {
            SkipSpaces();
            if (_Pos < _Text.Length && _Text[_Pos] == c) { _Pos++; return true; }
            return false;
        }

        private void Expect(char c)
        {
            if (!TryTake(c)) throw Error("'" + c + "' expected");
        }

        private void SkipSpaces()
        {
            while (_Pos < _Text.Length && char.IsWhiteSpace(_Text[_Pos])) _Pos++;
        }

        private ParseErrorException Error(string message)
        {
            int line = 1;
            for (int i = 0; i < _Pos && i < _Text.Length; i++) if (_Text[i] == '\n') line++;
            return new ParseErrorException(string.Format(CultureInfo.InvariantCulture, "{0} at {1}, line {2}", message, _LogTag, line));
        }

        #endregion

        #region Rendering

        private void RenderNodes(List<Node> nodes, IContext context, TextWriter writer)
        {
            foreach (Node node in nodes)
            {
                if (node is TextNode)
                {
                    writer.Write(((TextNode)node).Text);
                }
                else if (node is RefNode)
                {
                    RefNode refNode = (RefNode)node;
                    object value = Evaluate(refNode.Ref, context);
                    if (value != null) writer.Write(ToText(value));
                    else if (!refNode.Quiet) writer.Write(refNode.Raw);
                }
                else if (node is SetNode)
                {
                    SetNode set = (SetNode)node;
                    context.Put(set.Name, Evaluate(set.Value, context));
                }
                else if (node is IfNode)
                {
                    IfNode ifNode = (IfNode)node;
                    List<Node> chosen = ifNode.Else;
                    foreach (KeyValuePair<Expr, List<Node>> branch in ifNode.Branches)
                    {
                        if (IsTrue(Evaluate(branch.Key, context))) { chosen = branch.Value; break; }
                    }
                    if (chosen != null) RenderNodes(chosen, context, writer);
                }
                else if (node is ForeachNode)
                {
                    ForeachNode loop = (ForeachNode)node;
                    object source = Evaluate(loop.Source, context);
                    if (source is IDictionary) source = ((IDictionary)source).Values;
                    IEnumerable items = source is string ? null : source as IEnumerable;
                    if (items == null) continue;
                    object saved = context.Get(loop.Name);
                    object savedCount = context.Get("velocityCount");
                    int count = 0;
                    foreach (object item in items)
                    {
                        count++;
                        context.Put(loop.Name, item);
                        context.Put("velocityCount", count);
                        RenderNodes(loop.Body, context, writer);
                    }
                    context.Put(loop.Name, saved);
                    context.Put("velocityCount", savedCount);
                }
            }
        }

        private object Evaluate(Expr expr, IContext context)
        {
            if (expr is Literal) return ((Literal)expr).Value;
            if (expr is Reference) return Resolve((Reference)expr, context);
            if (expr is ListExpr)
            {
                ArrayList list = new ArrayList();
                foreach (Expr item in ((ListExpr)expr).Items) list.Add(Evaluate(item, context));
                return list;
            }
            if (expr is Unary) return !IsTrue(Evaluate(((Unary)expr).Operand, context));
            Binary binary = (Binary)expr;
            if (binary.Op == "&&") return IsTrue(Evaluate(binary.Left, context)) && IsTrue(Evaluate(binary.Right, context));
            if (binary.Op == "||") return IsTrue(Evaluate(binary.Left, context)) || IsTrue(Evaluate(binary.Right, context));
            object left = Evaluate(binary.Left, context);
            object right = Evaluate(binary.Right, context);
            decimal l, r;
            bool numeric = TryNumber(left, out l) & TryNumber(right, out r);
            switch (binary.Op)
            {
                case "==": return AreEqual(left, right);
                case "!=": return !AreEqual(left, right);
                case "<": return numeric ? l < r : Compare(left, right) < 0;
                case ">": return numeric ? l > r : Compare(left, right) > 0;
                case "<=": return numeric ? l <= r : Compare(left, right) <= 0;
                case ">=": return numeric ? l >= r : Compare(left, right) >= 0;
                case "+":
                    if (numeric) return Number(l + r, left, right);
                    return ToText(left) + ToText(right);
                case "-": return numeric ? Number(l - r, left, right) : null;
                case "*": return numeric ? Number(l * r, left, right) : null;
                case "/": return numeric && r != 0 ? Number(IsWhole(left) && IsWhole(right) ? decimal.Truncate(l / r) : l / r, left, right) : null;
                case "%": return numeric && r != 0 ? Number(l % r, left, right) : null;
            }
            return null;
        }

        private object Resolve(Reference reference, IContext context)
        {
            object value = context.Get(reference.Name);
            foreach (Segment segment in reference.Segments)
            {
                if (value == null) return null;
                if (segment.Args != null)
                {
                    object[] args = new object[segment.Args.Count];
                    for (int i = 0; i < args.Length; i++) args[i] = Evaluate(segment.Args[i], context);
                    value = Invoke(value, segment.Name, args);
                }
                else
                {
                    value = GetMember(value, segment.Name);
                }
            }
            return value;
        }

        private static object GetMember(object target, string name)
        {
            IDictionary dictionary = target as IDictionary;
            if (dictionary != null) return dictionary.Contains(name) ? dictionary[name] : null;
            Type type = target.GetType();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo property = type.GetProperty(name, flags, null, null, Type.EmptyTypes, null);
            if (property != null) return property.GetValue(target, null);
            FieldInfo field = type.GetField(name, flags);
            if (field != null) return field.GetValue(target);
            MethodInfo getter = type.GetMethod("get" + name, flags, null, Type.EmptyTypes, null);
            if (getter != null) return getter.Invoke(target, null);
            return null;
        }

        private static object Invoke(object target, string name, object[] args)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!string.Equals(method.Name, name, StringComparison.OrdinalIgnoreCase)) continue;
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != args.Length) continue;
                object[] converted = new object[args.Length];
                bool fits = true;
                for (int i = 0; i < args.Length && fits; i++)
                {
                    Type wanted = parameters[i].ParameterType;
                    if (args[i] == null || wanted.IsInstanceOfType(args[i])) converted[i] = args[i];
                    else
                    {
                        try { converted[i] = Convert.ChangeType(args[i], wanted, CultureInfo.InvariantCulture); }
                        catch (InvalidCastException) { fits = false; }
                        catch (FormatException) { fits = false; }
                    }
                }
                if (fits) return method.Invoke(target, converted);
            }
            if (args.Length == 0 && (name == "size" || name == "Size"))
            {
                ICollection collection = target as ICollection;
                if (collection != null) return collection.Count;
            }
            return null;
        }

        private static bool IsTrue(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            return true;
        }

        private static bool TryNumber(object value, out decimal number)
        {
            number = 0;
            if (value == null || value is bool || value is string || value is char || value is Enum) return false;
            if (value is IConvertible)
            {
                try { number = Convert.ToDecimal(value, CultureInfo.InvariantCulture); return true; }
                catch (FormatException) { }
                catch (InvalidCastException) { }
                catch (OverflowException) { }
            }
            return false;
        }

        private static bool IsWhole(object value)
        {
            return value is int || value is long || value is short || value is byte;
        }

        private static object Number(decimal value, object left, object right)
        {
            if (IsWhole(left) && IsWhole(right)) return (long)value <= int.MaxValue && (long)value >= int.MinValue ? (object)(int)value : (long)value;
            return value;
        }

        private static bool AreEqual(object left, object right)
        {
            if (left == null || right == null) return left == null && right == null;
            decimal l, r;
            if (TryNumber(left, out l) && TryNumber(right, out r)) return l == r;
            if (left.GetType() == right.GetType()) return left.Equals(right);
            return ToText(left) == ToText(right);
        }

        private static int Compare(object left, object right)
        {
            return string.CompareOrdinal(ToText(left), ToText(right));
        }

        private static string ToText(object value)
        {
            if (value == null) return string.Empty;
            IFormattable formattable = value as IFormattable;
            return formattable != null && !(value is Enum) ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        #endregion
    }
}
