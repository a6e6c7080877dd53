/*
 * Turns a smart parameter's formula string into a value for a Revit element. The constructor
 * resets the shared state held in Properties and handles the "{a}:" and "{text}:" prefixes. It
 * then rewrites the formula text in a fixed order: escaped colons become hash markers, this/type
 * prefixes and LINQ-style calls become colon-separated forms, and adapt_formula reshapes the
 * arguments of Where, Select, If and OrderBy calls. The text is split on ':' into a function list,
 * markers turn back into plain colons, and Properties.PostValue evaluates the list starting from
 * the element's Id. InitializeProcessor must run first to fill the static caches of levels, masses
 * and link instances that McParse and XElement read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Revit;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;
using Quavevia.Proc.Resources;

namespace Quavevia.Proc
{
    /// <summary>
    /// Each instance evaluates one formula in its constructor. The static lists below are caches
    /// shared by every instance and by the helper classes, so separate evaluations see the same
    /// cached levels and object registry.
    /// </summary>
    public class Calculate
    {
        /// <summary>
        /// Symbol tokens hide escaped characters from the ':' split. Only dot2 and comma are
        /// listed, so IsToken and the replace helpers never handle dot.
        /// </summary>
        public static List<Token> _lst_Token_symbol = new List<Token>
        {
            new Token(TokenSymbol.dot2), new Token(TokenSymbol.comma)
        };
        /// <summary>
        /// Process tokens are looked up by their marker Value; GetTokenEditValue can only find the
        /// six processes listed here.
        /// </summary>
        public static List<TokenEdit> _lst_Token_process_edit = new List<TokenEdit>
        {
            new TokenEdit(TokenProcess.breaker), new TokenEdit(TokenProcess.return_p),
            new TokenEdit(TokenProcess.return_p1), new TokenEdit(TokenProcess.lookup),
            new TokenEdit(TokenProcess.none), new TokenEdit(TokenProcess.return_c)
        };
        /// <summary>
        /// Holds the evaluated result, or an error message when a check fails. It stays null if
        /// Properties.IsException is set before evaluation.
        /// </summary>
        public string Value { get; set; } = null;
        /// <summary>
        /// Levels sorted by elevation, filled by InitializeProcessor and searched by name in
        /// McParse.GetLevel.
        /// </summary>
        internal static List<Level> _Lst_Levels = new List<Level>();
        internal static List<MassElement> _Lst_MassElements = new List<MassElement>();

        internal static List<MassElement> _Lst_MassLinkElements = new List<MassElement>();
        internal static List<XSolid> _Lst_Solids = new List<XSolid>();
        internal static List<XFace> _Lst_Faces = new List<XFace>();
        internal static List<XCurveLoop> _Lst_CurveLoops = new List<XCurveLoop>();
        internal static List<XCurve> _Lst_Curves = new List<XCurve>();
        internal static List<XPoint> _Lst_Points = new List<XPoint>();
        internal static List<XReference> _Lst_References = new List<XReference>();
        internal static List<XEdge> _Lst_Edges = new List<XEdge>();
        /// <summary>
        /// Registry of wrapped objects: XElement.ToX appends to it, and GetXObject and
        /// ConvertToObject find entries by Id. InitializeProcessor replaces it with an empty list.
        /// </summary>
        internal static List<XObject> _Lst_Objects = new List<XObject>();
        internal static List<RevitLinkInstance> _lst_RevitLinkInstance = new List<RevitLinkInstance>();
        /// <summary>
        /// Set by the constructor when the formula contains ":SetValueString"; that text is then
        /// stripped out.
        /// </summary>
        public bool IsSetValueInFormula
        {
            get;
        } = false;

        /// <summary>
        /// True only when value is a whole symbol-token marker; process-token markers do not count.
        /// </summary>
        public bool IsToken(string value)
        {
            return GetToken(value) != null;
        }

        public static Token GetToken(string value)
        {
            return _lst_Token_symbol.FirstOrDefault(x => x.Value == value);
        }

        /// <summary>
        /// Never returns null. An unknown marker yields a new TokenEdit for none, whose Value
        /// equals the listed none entry.
        /// </summary>
        public static TokenEdit GetTokenEdit(string value)
        {
            var tok = _lst_Token_process_edit.FirstOrDefault(x => x.Value == value);
            if (tok != null) return tok;
            return new TokenEdit(TokenProcess.none);
        }

        /// <summary>
        /// Expects tp to be one of the six listed processes, because the result of FirstOrDefault
        /// is dereferenced directly.
        /// </summary>
        public static string GetTokenEditValue(TokenProcess tp)
        {
            return _lst_Token_process_edit.FirstOrDefault(x => x.Key == tp).Value;
        }

        /// <summary>
        /// Hides each escaped key, such as \: for dot2, behind its marker. For example, a\:b:c
        /// becomes a&lt;marker&gt;b:c, so a later split on ':' yields a&lt;marker&gt;b and c.
        /// </summary>
        public static string ReplaceTokenKeyToHash(string formula, TokenSymbol symbol)
        {
            var token = _lst_Token_symbol.First(x => x.Symbol == symbol);
            return formula.Replace(token.Key, token.Value);
        }

        /// <summary>
        /// Restores every symbol marker to its escaped key and keeps the backslash.
        /// </summary>
        public static string ReplaceTokenHashToKey(string formula)
        {
            var formula1 = formula;
            foreach (var t in _lst_Token_symbol) formula1 = formula1.Replace(t.Value, t.Key);
            return formula1;
        }
        /// <summary>
        /// Unlike ReplaceTokenHashToKey, this drops the backslash: the dot2 marker becomes a plain
        /// ':' inside a function-list item, so a\:b ends up as a:b.
        /// </summary>
        public static string ReplaceTokenSymbolToKey(string formula, TokenSymbol symbol)
        {
            var token = _lst_Token_symbol.First(x => x.Symbol == symbol);
            return formula.Replace(token.Value, token.Key.Replace("\\",""));
        }
    
        /// <summary>
        /// formula calculation
        /// </summary>
        /// <param name="SmartParameter">Input all symbols in English</param>
        public Calculate (SmartParameter SmartParameter)
        {
            // Any exception thrown while parsing or evaluating reaches the catch below, which
            // writes its message into Value instead of rethrowing.
            try
            {
                // Clears the state that Properties shares between evaluations, so nothing from a
                // previous formula carries over. The formula list is then seeded with one empty
                // entry.
                Properties.IsException = false;
                Properties._lst_McElementExtVar.Clear();
                Properties.lst_obj_all_formula.Clear();
                Properties.lst_obj_all_formula.Add("");
                Properties._CultureInfo = McLanguage.RevitCultureName(McLanguage.ActiveLanguage);//"ru" - Russian, "en" - English
                // The element is registered under the parameter name, or under a fixed Guid-text
                // tag when the name is empty.
                var tag = Guid.Empty.ToString();
                if (SmartParameter.ParameterName != "")
                    tag = SmartParameter.ParameterName;
                Properties._lst_McElementExtVar.Add(new McElementExtVar(SmartParameter.McElement, tag));
                var mcelem = SmartParameter.McElement;
                var val_f = SmartParameter.Formula;
                // The prefixes are checked in this order. "{a}:{text}:Hello" sets AutoRefresh and
                // then yields the literal Value "Hello", while "{text}:{a}:x" yields "{a}:x" as
                // text, without evaluation.
                if (val_f.StartsWith("{a}:"))
                {
                    SmartParameter.AutoRefresh = true;
                    val_f = val_f.Substring(4);
                }

                if (val_f.StartsWith("{text}:"))
                {
                    Value = val_f.Substring(7);
                }
                else
                {
                    var fs = new McFormulaSettings(SmartParameter.Nlog);                    
                    var FormulaString = val_f;
                    // A non-empty message from the bracket check becomes the result and stops
                    // evaluation.
                    var ErrrorIsBrackets = Properties.CheckBrackets(FormulaString);
                    if (ErrrorIsBrackets != "")
                    {
                        Value = ErrrorIsBrackets;
                        return;
                    }

                    //age
                    try
                    {
                        // A leading {n} tag is removed when n parses as an integer, so "{12}:[x]"
                        // becomes ":[x]". An empty formula makes the index throw, and the empty
                        // catch ignores that.
                        if (FormulaString[0].Equals('{'))
                        {
                            var age = McString.Split(FormulaString, ":")[0];
                            if (age.Contains("}"))
                            {
                                age = age.Replace("{", "").Replace("}", "");
                                if (int.TryParse(age, out var res))
                                    FormulaString = FormulaString.Replace("{" + res + "}", "");
                            }
                        }
                    }
                    catch { }

                    // Line breaks are dropped so the rewrites below see the formula as one line.
                    var content = McxMath.Join(McString.Split(FormulaString, Environment.NewLine), "");

                    // The combined this:type forms must be rewritten before the single [this: and
                    // [type: forms. Otherwise "[this:type:W" would become "[{this}type:W", and its
                    // type part would never be marked.
                    content = content.Replace("[this:type:", "[{this}{type}");
                    content = content.Replace("[This:type:", "[{this}{type}");
                    content = content.Replace("[This:Type:", "[{this}{type}");
                    content = content.Replace("[this:Type:", "[{this}{type}");
                    content = content.Replace("[Type:", "[{type}");
                    content = content.Replace("[type:", "[{type}");

                    content = content.Replace("[this:", "[{this}");
                    content = content.Replace("[This:", "[{this}");

                    // The same ordering rule applies to the dotted forms inside angle brackets:
                    // longer prefixes come first.
                    content = content.Replace("<this.type.", "<{this}.{type}.");
                    content = content.Replace("<this.Type.", "<{this}.{type}.");
                    content = content.Replace("<type.", "<{type}.");
                    content = content.Replace("<this.", "<{this}.");

                    // Access-type suffixes lose their colon so the later ':' split does not cut
                    // them off.
                    content = content.Replace(":AsElementId]", "{AsElementId}]");
                    content = content.Replace(":AsInteger]", "{AsInteger}]");
                    content = content.Replace(":AsDouble]", "{AsDouble}]");

                    content = content.Replace("Regex.Match", "RegexMatch");
                    // Must run before the ':' split below. Escaped colons travel as markers and
                    // become plain colons again in each item through ReplaceTokenSymbolToKey.
                    content = ReplaceTokenKeyToHash(content, TokenSymbol.dot2);// костыль для выражения tsecs33.4

                    // LINQ-style calls become ':'-separated steps; for example,
                    // "<a>.Where(x=>x.b)" turns into "<a>>:Where({x}.b)".
                    content = content.Replace(".Where(", ">:Where(");
                    content = content.Replace(".Select(", ">:Select(");
                    content = content.Replace(".OrderBy", ">:OrderBy");
                    content = content.Replace("(x=>x.", "({x}.");
                    if (content.Contains(":SetValueString"))
                    {
                        IsSetValueInFormula = true;
                        content = content.Replace(":SetValueString", "");
                    }
                    else
                        IsSetValueInFormula = false;

                    // Formulas that declare variables named x or y are refused with an error
                    // message.
                    if (content.Contains("<var x "))
                    {
                        Value = "error 'x' variable";
                        return;
                    }
                    if (content.Contains("<var y "))
                    {
                        Value = "error 'y' variable";
                        return;
                    }
                    // Each adapt_formula call that fails has already put its error message in
                    // Value.
                    if (content.Contains(":Where("))
                    {
                        // Each reshaping runs only when its call is present. Where, Select, If and
                        // the two OrderBy forms are handled in this order.
                        content = adapt_formula(content, "Where", out var IsOk);
                        if (!IsOk) return;
                    }
                    if (content.Contains(":Select("))
                    {
                        content = adapt_formula(content, "Select", out var IsOk);
                        if (!IsOk) return;
                    }
                    if (content.Contains("If("))
                    {
                        content = adapt_formula(content, "If", out var IsOk);
                        if (!IsOk) return;
                    }
                    if (content.Contains(":OrderByDescending("))
                    {
                        content = adapt_formula(content, "OrderByDescending", out var IsOk);
                        if (!IsOk) return;
                    }
                    if (content.Contains(":OrderBy("))
                    {
                        content = adapt_formula(content, "OrderBy", out var IsOk);
                        if (!IsOk) return;
                    }
                    // After adapt_formula, First and Last calls also become ':' steps. A trailing
                    // "." continues the chain with a new "<" segment.
                    content = content.Replace(".First().", ":First:<");
                    content = content.Replace(".First()>", ":First");
                    content = content.Replace(":<First()>", ":First");
                    content = content.Replace(":<First().", ":First:<");

                    content = content.Replace(".Last().", ":Last:<");
                    content = content.Replace(".Last()>", ":Last");
                    content = content.Replace(":<Last()>", ":Last");
                    content = content.Replace(":<Last().", ":Last:<");

                    //PART1
                    var func_list = Properties.RegexSubFunction(Properties.GetFunctionString(Properties.GetVariableString(content)))
                    .Split(':')
                    .Select(x => Properties.RegexSubReset(x)).ToList();
                    // Filled by Properties.PostValue, which receives it by reference.
                    var obj_list = new List<string>();
                    // Markers hidden before the split become plain ':' again inside each item.
                    func_list = func_list.Select(x => ReplaceTokenSymbolToKey(x,TokenSymbol.dot2)).ToList();
                    // Split always returns at least one item, so this condition holds for any
                    // content.
                    if (func_list.Count > 0)
                    {
                        if (!Properties.IsException)
                        {
                            // Evaluation starts from the element's Id, which PostValue receives
                            // together with func_list.
                            Value = mcelem.Id;
                            Value = Properties.PostValue(mcelem, Value, func_list, ref obj_list, fs);//1 calculation
                        }
                        // The registered element is cleared after each evaluation.
                        Properties._lst_McElementExtVar.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error result is the exception message, then a colon, then the text from
                // NLogU.Get().
                Value=ex.Message +":"+ NLogU.Get();
            }
        }

        /// <summary>
        /// Rewrites every bracketed call of func found by Properties.GetXBrackets. In each piece,
        /// every substring that GetSubStrings finds between &lt; and &gt; is protected as
        /// {less}name{great}, and any bare &gt; or &lt; left over becomes the word great or less.
        /// Each piece is tagged with ∀ at its end. Error cases set Value and make IsOk false, but
        /// the rewriting still finishes and returns the text.
        /// </summary>
        string adapt_formula(string val_f, string func, out bool IsOk)
        {
            IsOk = true;
            var lst = Properties.GetXBrackets(val_f, func);
            foreach (var l in lst)
            {
                var l0 = l;
                var lst1 = Properties.GetSubStrings(l, "<", ">");
                foreach (var l1 in lst1)
                {
                    l0 = l0.Replace("<" + l1 + ">", "{less}" + l1 + "{great}");
                }
                // Bare comparison signs become words, so "a>5" turns into "agreat5". Only the
                // {less}/{great} forms are turned back into brackets below.
                if (l0.Contains(">")) l0 = l0.Replace(">", "great");
                if (l0.Contains("<")) l0 = l0.Replace("<", "less");
                if (Properties.IsOrLessGreatProperty(l0))
                {
                    // IsOk is set false here, but the loop keeps rewriting the remaining pieces.
                    Value = string.Format(Revit.DB.McLanguage.Get(Resources.UText.Ошибка_аргументов),func);
                    IsOk = false;
                }
                val_f = val_f.Replace(l, l0 + "∀");
            }
            // Adjacent markers point to malformed arguments, such as an empty <> pair or two bare
            // signs in a row.
            if (val_f.Contains("{less}{great}") | val_f.Contains("{great}{less}") |
                val_f.Contains("greatgreat") | val_f.Contains("lessless"))
            {
                Value = string.Format(Revit.DB.McLanguage.Get(Resources.UText.Ошибка_аргументов),func);
                IsOk = false;
            }
            // The ∀ tag marks where a piece ended. When a "." follows it, the chain continues as
            // "):<"; otherwise the tag simply disappears.
            val_f = val_f.Replace("{great}", ">").Replace("{less}", "<");
            val_f = val_f.Replace(")∀.", "):<");
            val_f = val_f.Replace(")∀>", ")");
            val_f = val_f.Replace(")∀", ")");
            return val_f;
        }


        /// <summary>
        /// Must run before evaluations that read the caches. It reloads levels, masses, linked
        /// masses and link instances from the active document and starts an empty object registry.
        /// The solid, face, curve and other geometry lists are left unchanged.
        /// </summary>
        public static void InitializeProcessor()
        {
            _Lst_Levels = McLevel.GetSortedLevels_Elevation(McDocument.ActiveDocument).ToList();
            _Lst_MassElements = McMassElement.GetMasses(McDocument.ActiveDocument).ToList();
            _Lst_MassLinkElements = McMassElement.GetLinkMasses(McDocument.ActiveDocument).ToList();
            _lst_RevitLinkInstance = McDocument.RevitLinkInstances.Get(McDocument.ActiveDocument).ToList();
            _Lst_Objects = new List<XObject>();
        }

        /// <summary>
        /// Pairs a key with a marker string made from the key's hash code between ● signs (♦ for
        /// process keys), so marker and key can be swapped either way in formula text.
        /// </summary>
        public class Token
        {
            public string Key { get; }
            public string Value { get; }
            public TokenSymbol Symbol { get; }
            public Token(TokenSymbol key)
            {
                Symbol = key;
                // Only dot2, dot and comma receive a key, and each key is a backslash-escaped
                // character.
                switch (key)
                {
                    case TokenSymbol.dot2: Key = @"\:";break;
                    case TokenSymbol.dot: Key = @"\.";break;
                    case TokenSymbol.comma: Key = @"\,";break;
                }
                Value = "●" + Key.GetHashCode() + "●";
            }
            public Token(TokenProcess key)
            {
                Key = key.ToString();
                Value = "♦" + Key.GetHashCode() + "♦";
            }
        }
        
        /// <summary>
        /// Marker for a processing step, built from the enum value's hash code; GetTokenEdit maps
        /// markers back to their steps.
        /// </summary>
        public class TokenEdit
        {
            public TokenProcess Key { get; }
            public string Value { get; }
            public TokenEdit(TokenProcess key)
            {
                Key = key;
                Value = "●" + Key.GetHashCode() + "●";
            }
        }
    }
}
