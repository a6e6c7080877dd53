using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// The evaluator's core. The steps of lst_post run one after another, each turning the current
        /// value (a text, or a list of texts joined by "•") into the next; value starts as the element's id.
        /// A step reads its parameters from the element the current item names, or from mcelem when the
        /// item names none; "[{this}...]" reads them from mcelem_this. result holds the value a step starts
        /// from, as "{0}" reads it. A step that fails throws, with NLogU naming the step.
        /// </summary>
        internal static string PostValue(McElement mcelem_this, McElement mcelem, string value, List<string> lst_post, ref List<string> result, McFormulaSettings settings)
        {
            string ValueX = value;
            // The value each open "<var_start n>" found, given back at its "<var_end n>".
            Stack<string> var_values = new Stack<string>();
            for (int i = 0; i < lst_post.Count; i++)
            {
                if (Settings._break_process) break;
                string sign = ToTokens(lst_post[i]);
                NLogU.Set("PV:" + sign);
                result = new List<string> { ValueX };
                List<string> items = ValueX == "" ? new List<string>() : ToListText(ValueX);
                TokenProcess token = Calculate.GetTokenEdit(sign).Key;
                // "Format(pattern)" is the text step "pattern".
                if (IsSubAtom(sign, SubAtom.Format)) sign = GetArguments(sign, SubAtom.Format);
                // A unit word as the picker gives it, "ToMm", is the unit step "ToMm()".
                if (sign.StartsWith("To") && MathUnitConvertToParser("." + sign + "()") != "." + sign + "()") sign += "()";
                // So are "M2", "M3", "M" ("m2"...) and a string word, "PadLeft(5)" the property path "<PadLeft((Int32)5)>".
                if (new[] { SubAtom.M2, SubAtom.M3, SubAtom.M }.Any(x => sign == x.ToString())) sign = sign.ToLower();
                if (StringWords.Any(x => IsWord(sign, x))) sign = "<" + ToStringPath(sign) + ">";

                if (sign.StartsWith("<var_start "))
                {
                    var_values.Push(ValueX);
                }
                else if (sign.StartsWith("<var_end "))
                {
                    _lst_McElementExtVar.First()._lst_variables_values["{" + sign.Substring(9, sign.Length - 10) + "}"] = ValueX;
                    ValueX = var_values.Pop();
                }
                else if (token == TokenProcess.breaker) Return_R();
                else if (token == TokenProcess.return_p) Return_P(mcelem, ValueX);
                else if (token == TokenProcess.return_p1) Return_P1(ValueX);
                else if (token == TokenProcess.lookup) Return_LookUp(ToElements(ValueX));
                else if (IsSubAtom(sign, SubAtom.Where))
                {
                    string condition = GetArguments(sign, SubAtom.Where);
                    ValueX = items.Where(x => IsTrue(mcelem_this, mcelem, x, condition, settings)).JoinList();
                }
                else if (IsSubAtom(sign, SubAtom.Select))
                {
                    string select = GetArguments(sign, SubAtom.Select);
                    ValueX = items.Select(x => PostItem(mcelem_this, mcelem, x, select, settings)).JoinList();
                }
                else if (IsSubAtom(sign, SubAtom.OrderByDescending) | IsSubAtom(sign, SubAtom.OrderBy))
                {
                    // Each key runs on every item; numbers compare as numbers, else as texts. The ThenBy steps
                    // that follow order the items that the earlier keys leave equal.
                    Func<string, SubAtom, Func<int, IComparable>> key = (step, by) =>
                    {
                        List<string> keys = items.Select(x => PostItem(mcelem_this, mcelem, x, GetArguments(step, by), settings)).ToList();
                        bool numbers = keys.All(x => IsParseDouble(x, out _));
                        return n => numbers ? (IComparable)ParseWin(keys[n]) : keys[n];
                    };
                    IEnumerable<int> indices = Enumerable.Range(0, items.Count);
                    IOrderedEnumerable<int> order = IsSubAtom(sign, SubAtom.OrderByDescending) ?
                        indices.OrderByDescending(key(sign, SubAtom.OrderByDescending)) : indices.OrderBy(key(sign, SubAtom.OrderBy));
                    while (i + 1 < lst_post.Count && (IsSubAtom(lst_post[i + 1], SubAtom.ThenBy) | IsSubAtom(lst_post[i + 1], SubAtom.ThenByDescending)))
                    {
                        string then = lst_post[++i];
                        order = IsSubAtom(then, SubAtom.ThenBy) ? order.ThenBy(key(then, SubAtom.ThenBy)) : order.ThenByDescending(key(then, SubAtom.ThenByDescending));
                    }
                    ValueX = order.Select(n => items[n]).JoinList();
                }
                else if (IsSubAtom(sign, SubAtom.If))
                {
                    // If(condition,then,else): commas inside brackets belong to the parts.
                    List<string> parts = RegexSubFunction(GetArguments(sign, SubAtom.If), ",").Split(',')
                        .Select(x => RegexSubReset(x, ",")).ToList();
                    ValueX = items.Select(x => IsTrue(mcelem_this, mcelem, x, parts[0], settings) ?
                        PostItem(mcelem_this, mcelem, x, parts.Count > 1 ? parts[1] : x, settings) :
                        parts.Count > 2 ? PostItem(mcelem_this, mcelem, x, parts[2], settings) : "").JoinList();
                }
                else if (sign == SubAtom.Foreach.ToString())
                {
                    // The steps up to EndForeach run on each item by itself.
                    List<string> steps = lst_post.Skip(i + 1).TakeWhile(x => x != SubAtom.EndForeach.ToString()).ToList();
                    i += steps.Count + 1;
                    IsForeachItem = true;
                    ValueX = items.Select(x =>
                    {
                        List<string> item_result = new List<string>();
                        return PostValue(mcelem_this, x.ToMc().IsValid() ? x.ToMc() : mcelem, x, steps, ref item_result, settings);
                    }).JoinList();
                    IsForeachItem = false;
                }
                else if (IsSubAtom(sign, SubAtom.CultureInfo))
                {
                    // The culture the next format step formats numbers with, e.g. "CultureInfo(de-DE)".
                    _CultureInfo = GetArguments(sign, SubAtom.CultureInfo);
                }
                else if (IsEqualVariable(sign) && (_lst_McElementExtVar.First()._lst_variables_values.ContainsKey(sign) ||
                    _lst_McElementExtVar.First()._lst_functions_values.ContainsKey(sign)))
                {
                    ValueX = Functions.Base.GetVarOrFun(mcelem_this, sign, ValueX, ref result, settings);
                }
                else if (IsSubAtom(sign, SubAtomE.Id))
                {
                    ValueX = ToElements(GetSignature(sign, SubAtomE.Id, result, ValueX), ",").Select(x => x.Id).JoinList();
                }
                else if (sign == SubAtomE.DependentElements.ToString() | sign == SubAtomE.NestedElements.ToString())
                {
                    ValueX = ToElements(ValueX).SelectMany(x => sign == SubAtomE.NestedElements.ToString() ?
                        new FilteredElementCollector(x.Element.Document).OfType<FamilyInstance>().Where(y => y.Host == x.Element).Select(y => y.Id) :
                        x.Element.GetDependentElements(null)).Select(x => x.ToString()).JoinList();
                }
                else if (new[] { SubAtomE.Host, SubAtomE.UniqueId, SubAtomE.Room, SubAtomE.ToRoom, SubAtomE.FromRoom, SubAtomE.Space, SubAtomE.LinkId }
                    .Any(x => sign == x.ToString()))
                {
                    // The element's property of the same name in the host's API, read as a property path; LinkId is
                    // the link instance that places the element.
                    ValueX = GetFormulaValue(mcelem_this, ValueX, "<" + (sign == SubAtomE.LinkId.ToString() ? "LinkElement" : sign) + ">", ValueType.Text, result);
                }
                else if (new[] { SubAtomE.LevelBy, SubAtomE.GetMassBy, SubAtomE.GetMassLinkBy }.Any(x => IsWord(sign, x)))
                {
                    // LevelBy(point;face;shift): the level at or below the element's point (Start, End, Location, Middle
                    // when left out), set to the height of its face (Side, Top, Bottom) and moved by the shift in feet;
                    // the lowest level when it is below them all. GetMassBy, GetMassLinkBy: the masses that hold it.
                    SubAtomE word = (SubAtomE)Enum.Parse(typeof(SubAtomE), sign.Split('(')[0]);
                    List<string> args = GetWordArguments(sign, word, result, ValueX);
                    ValueX = ToElements(ValueX).SelectMany(x =>
                    {
                        XYZ pt = GetPointBySubFaceType(x, GetPointBy(x, GetWordArgument(args, 0, ByPointType.Middle)),
                            GetWordArgument(args, 1, BySft.Invalid), args.Count > 2 && args[2] != "" ? ParseWin(args[2]) : 0);
                        if (word == SubAtomE.LevelBy)
                            return new[] { (Calculate._Lst_Levels.LastOrDefault(l => l.Elevation <= pt.Z) ?? Calculate._Lst_Levels.First()).Id.ToString() };
                        return (word == SubAtomE.GetMassBy ? Calculate._Lst_MassElements : Calculate._Lst_MassLinkElements).Where(m => IsIntersectBy(pt, m.GetSolid())).Select(m => m.Id);
                    }).JoinList();
                }
                else if (IsSubAtom(sign, SubAtomE.GetElementsBy) | IsSubAtom(sign, SubAtomE.GetLinkElementsBy))
                {
                    // GetElementsBy(category;by;offset): the other elements of the category (of the loaded linked models
                    // for GetLinkElementsBy) that meet each element, their outlines tested first: by Solid (the default),
                    // by the element's Curves (lengthened at each end by the offset when one is given) or by BoundingBox.
                    bool isLink = IsSubAtom(sign, SubAtomE.GetLinkElementsBy);
                    List<string> args = GetWordArguments(sign, isLink ? SubAtomE.GetLinkElementsBy : SubAtomE.GetElementsBy, result, ValueX);
                    BuiltInCategory bic = McParse.GetBuiltInCategory(args[0]);
                    ByTo by = GetWordArgument(args, 1, ByTo.Solid);
                    if (bic == BuiltInCategory.INVALID || !new[] { ByTo.Solid, ByTo.Curves, ByTo.BoundingBox }.Contains(by))
                        throw new ArgumentException(string.Format(McLanguage.Get(Resources.UText.Ошибка_аргументов), sign));
                    List<McElement> els = (isLink ? Calculate._lst_RevitLinkInstance.Where(l => l.GetLinkDocument() != null)
                        .SelectMany(l => new FilteredElementCollector(l.GetLinkDocument()).OfCategory(bic).WhereElementIsNotElementType().Select(y => y.ToMc(l))) :
                        new FilteredElementCollector(McDocument.ActiveDocument).OfCategory(bic).WhereElementIsNotElementType().Select(y => y.ToMc())).ToList();
                    ValueX = ToElements(ValueX).SelectMany(x =>
                    {
                        List<McElement> others = Exclude(els, x);
                        if (by == ByTo.Curves)
                        {
                            CurveIntersectionFilter curves = new CurveIntersectionFilter { els = others, offset = args.Count > 2 ? ParseWin(args[2]) : 0 };
                            return args.Count > 2 ? curves.GetIdsIntersectingOffsetCurves(x) : curves.GetIdsIntersectingCurves(x);
                        }
                        return others.Where(t => IsGetElementsByOutlineIntersect(t.ToOutline(), x.ToOutline(), true) &&
                            (by == ByTo.BoundingBox || IsIntersectBy(t.GetSolid(), x.GetSolid()))).Select(t => t.Id);
                    }).JoinList();
                }
                else if (IsSolidStep(sign, true))
                {
                    // A run of construction steps builds one shape for each element.
                    List<string> construction = lst_post.Skip(i).TakeWhile(x => IsSolidStep(x, false)).ToList();
                    i += construction.Count - 1;
                    ValueX = ToElements(ValueX).Select(x => XElement.Id(CreateSolidBy(x, construction))).JoinList();
                }
                else if (Enum.IsDefined(typeof(SubAtomProp), sign) && sign != SubAtomProp.Invalid.ToString() || Equal(sign, SubAtomProp.Type))
                {
                    ValueX = GetTypeValue(mcelem_this, sign, ValueX);
                }
                else if (Enum.IsDefined(typeof(MsdnMethodName), sign.Split('(')[0]) && sign.Split('(')[0] != MsdnMethodName.None.ToString())
                {
                    MsdnMethodName method = (MsdnMethodName)Enum.Parse(typeof(MsdnMethodName), sign.Split('(')[0]);
                    // A sum needs numbers; the other list operations take the texts as they are.
                    List<object> args = sign.Contains("(") ? XElement.ToListObject(GetSignature(sign).Split(',')) : null;
                    List<object> objs = items.Select(x => method == MsdnMethodName.Sum ? ParseWin(x) : (object)x).ToList();
                    ValueX = ListMethods.Get(objs, sign, args).Select(x => x is double ? ParseRvt((double)x) : XElement.Id(x)).JoinList();
                }
                else if (sign == SubAtom.Min.ToString() | sign == SubAtom.Max.ToString())
                {
                    List<double> numbers = items.Select(x => ParseWin(x)).ToList();
                    ValueX = ParseRvt(sign == SubAtom.Min.ToString() ? numbers.Min() : numbers.Max());
                }
                else if (sign == SubAtom.Reverse.ToString())
                {
                    ValueX = Enumerable.Reverse(items).JoinList();
                }
                else if (IsSubAtom(sign, SubAtom.Split))
                {
                    // Each item split on the separator: "Split(,)".
                    ValueX = items.SelectMany(x => x.Split(new[] { GetArguments(sign, SubAtom.Split) }, StringSplitOptions.None)).JoinList();
                }
                else if (IsItemWord(sign, out SubAtom word))
                {
                    string args = sign.Contains("(") ? GetArguments(sign, word) : "";
                    ValueX = items.Select(x => GetItemWord(word, x, args)).JoinList();
                }
                else if (sign.StartsWith("Math."))
                {
                    ValueX = items.Select(x =>
                    {
                        IsMathValue(GetXResult(GetVarResult(GetVariesReplace(sign), new List<string> { x }), x), out object math);
                        return math is double ? ParseRvt((double)math) : XElement.Id(math);
                    }).JoinList();
                }
                else if (!sign.Contains(".") && MathUnitConvertToParser("." + sign) != "." + sign)
                {
                    // A unit step: "mm" or "ToMm()" turns feet into millimetres, "ft" millimetres into feet.
                    ValueX = items.Select(x => ParseRvt(ToFeetOrMm(x + "." + sign))).JoinList();
                }
                else if (IsContainsParameter(sign))
                {
                    ValueX = items.Select(x =>
                    {
                        object obj = IsXObject(x) || x.ToMc().IsValid() ? (object)x : mcelem;
                        return GetFormulaValue(mcelem_this, obj, sign, ValueType.Text, new List<string> { x });
                    }).JoinList();
                }
                else if (IsContainsProperty(sign))
                {
                    // A property path works on the whole list, as GetValueProperty walks it.
                    ValueX = GetFormulaValue(mcelem_this, ValueX, sign, ValueType.Text, result);
                }
                else
                {
                    // Text: variables put in, "{0}" formatted with the current value, "{x}" the value itself.
                    ValueType type = items.Count > 0 && items.All(x => IsParseDouble(x, out _)) ? ValueType.Double : ValueType.Text;
                    ValueX = GetXResult(GetFormat(sign, result, type), ValueX);
                }
                if (settings.IsLogger) NLogU.SetLogger(sign + " = " + ValueX);
            }
            result = new List<string> { ValueX };
            return ValueX;
        }

        /// <summary>
        /// The formula editor's placeholders, as a whole step or as an item of a property path, become the
        /// tokens that the evaluator acts on: "##" the parameter or property picker, "###" the member
        /// picker, "####" the lookup and "#r" the stop.
        /// </summary>
        private static string ToTokens(string sign)
        {
            return Regex.Replace(sign, @"(?<=^|[<.])(#{2,4}|#r)(?=$|[>.])", x => Calculate.GetTokenEditValue(
                x.Value == "####" ? TokenProcess.lookup : x.Value == "###" ? TokenProcess.return_p1 :
                x.Value == "##" ? TokenProcess.return_p : TokenProcess.breaker));
        }

        private static bool IsSubAtom(string sign, Enum type)
        {
            return sign.StartsWith(type + "(") && sign.EndsWith(")");
        }

        /// <summary>
        /// The word bare ("ToInt") or with its arguments ("Round(2)").
        /// </summary>
        private static bool IsWord(string sign, Enum word)
        {
            return sign == word.ToString() || IsSubAtom(sign, word);
        }

        /// <summary>
        /// The text inside "Type(...)", brackets nested in it kept.
        /// </summary>
        private static string GetArguments(string sign, Enum type)
        {
            return sign.Substring(type.ToString().Length + 1, sign.Length - type.ToString().Length - 2);
        }

        /// <summary>
        /// A formula inside a step (a Where condition's side, a Select, an If's part) runs on one item; its
        /// own steps are split on ':' outside brackets. "{x}.Name" is the property path "&lt;{x}.Name&gt;".
        /// </summary>
        private static string PostItem(McElement mcelem_this, McElement mcelem, string item, string formula, McFormulaSettings settings)
        {
            formula = formula.Trim();
            if (formula.StartsWith("{x}.")) formula = "<" + formula + ">";
            if (formula.Length > 1 && formula.StartsWith("\"") && formula.EndsWith("\"")) return formula.Trim('"');
            McElement mcitem = item.ToMc();
            List<string> result = new List<string>();
            return PostValue(mcelem_this, mcitem.IsValid() ? mcitem : mcelem, item,
                RegexSubFunction(formula).Split(':').Select(x => RegexSubReset(x)).ToList(), ref result, settings);
        }

        /// <summary>
        /// A condition: parts joined by "|" (any) or "&amp;" (all); each part compares its left side, run on
        /// the item (the item itself when empty), with its right side, run on mcelem_this, by "==", "!=",
        /// "great" (&gt;), "less" (&lt;), "great=", "less=" (numbers, units allowed, or else texts), or by
        /// Contains, StartsWith, EndsWith, Equals.
        /// </summary>
        private static bool IsTrue(McElement mcelem_this, McElement mcelem, string item, string condition, McFormulaSettings settings)
        {
            if (IsOr(condition)) return GetAndOr(condition).Any(x => IsTrue(mcelem_this, mcelem, item, x, settings));
            if (IsAnd(condition)) return And(condition).All(x => IsTrue(mcelem_this, mcelem, item, x, settings));
            condition = condition.Trim();
            string op = new[] { "Contains(", "StartsWith(", "EndsWith(", "Equals(" }
                .FirstOrDefault(x => condition.EndsWith(")") && condition.Contains(x));
            int index = op == null ? -1 : condition.LastIndexOf(op);
            string right = op == null ? null : condition.Substring(index + op.Length, condition.Length - index - op.Length - 1);
            if (op == null)
            {
                op = new[] { "==", "!=", "great=", "less=", "great", "less" }.FirstOrDefault(x => condition.Contains(x))
                    ?? throw new ArgumentException(string.Format(McLanguage.Get(Resources.UText.Ошибка_аргументов), condition));
                index = condition.IndexOf(op);
                right = condition.Substring(index + op.Length);
            }
            string left = condition.Substring(0, index).TrimEnd('.');
            left = left.Trim() == "" ? item : PostItem(mcelem_this, mcelem, item, left, settings);
            right = PostItem(mcelem_this, mcelem_this, mcelem_this.Id, right, settings);
            double a = 0, b = 0;
            bool numbers = false;
            try { a = ToFeetOrMm(left); b = ToFeetOrMm(right); numbers = true; } catch { }
            int compare = numbers ? a.CompareTo(b) : string.CompareOrdinal(left, right);
            switch (op)
            {
                case "Contains(": return left.Contains(right);
                case "StartsWith(": return left.StartsWith(right);
                case "EndsWith(": return left.EndsWith(right);
                case "Equals(": return left.Equals(right);
                case "==": return compare == 0;
                case "!=": return compare != 0;
                case "great=": return compare >= 0;
                case "less=": return compare <= 0;
                case "great": return compare > 0;
                default: return compare < 0;
            }
        }

        private static readonly SubAtom[] ItemWords = { SubAtom.ToDouble, SubAtom.ToInt, SubAtom.Round, SubAtom.Truncate, SubAtom.TruncateTo,
            SubAtom.ToString, SubAtom.ToDot, SubAtom.ToComma, SubAtom.ToRvt, SubAtom.ToWin, SubAtom.RegexMatch };

        /// <summary>
        /// A word that turns each item by itself.
        /// </summary>
        private static bool IsItemWord(string sign, out SubAtom word)
        {
            word = ItemWords.Where(x => IsWord(sign, x)).DefaultIfEmpty(SubAtom.Invalid).First();
            return word != SubAtom.Invalid;
        }

        /// <summary>
        /// The item turned by the word: a number (ToDouble, ToInt, Round(digits), Truncate, TruncateTo(digits),
        /// ToString(format)), its decimal separator (ToDot, ToComma, ToRvt the host's, ToWin the culture's),
        /// or the part of it a pattern matches (RegexMatch(pattern)).
        /// </summary>
        private static string GetItemWord(SubAtom word, string x, string args)
        {
            switch (word)
            {
                case SubAtom.ToDouble: return ParseRvt(ParseWin(x));
                case SubAtom.ToInt: return Convert.ToInt32(ParseWin(x)).ToString();
                case SubAtom.Round: return ParseRvt(Math.Round(ParseWin(x), args == "" ? 0 : int.Parse(args)));
                case SubAtom.Truncate: return ParseRvt(Math.Truncate(ParseWin(x)));
                case SubAtom.TruncateTo: return ParseRvt(TruncateTo(ParseWin(x), int.Parse(args)));
                case SubAtom.ToString: return args == "" ? x : ParseWin(x).ToString(args);
                case SubAtom.ToDot: return x.Replace(",", ".");
                case SubAtom.ToComma: return x.Replace(".", ",");
                case SubAtom.ToRvt: return x.ToRvt();
                case SubAtom.ToWin: return McString.ToWin(x);
                default: return Regex.Match(x, args).Value;
            }
        }

        /// <summary>
        /// A relation word's arguments, separated by ';' ("" when it has none).
        /// </summary>
        private static List<string> GetWordArguments(string sign, SubAtomE word, List<string> result, string ValueX)
        {
            return (sign.Contains("(") ? GetSignature(sign, word, result, ValueX) : "").Split(';').ToList();
        }

        /// <summary>
        /// The argument at n named as a member of T, or none when it is left out; a name T lacks is an error.
        /// </summary>
        private static T GetWordArgument<T>(List<string> args, int n, T none)
        {
            return args.Count > n && args[n] != "" ? (T)Enum.Parse(typeof(T), args[n]) : none;
        }

        private static readonly SubAtom[] StringWords = { SubAtom.ToUpper, SubAtom.ToLower, SubAtom.Trim, SubAtom.TrimStart, SubAtom.TrimEnd,
            SubAtom.PadLeft, SubAtom.PadRight, SubAtom.Substring, SubAtom.Replace, SubAtom.StartsWith, SubAtom.EndsWith,
            SubAtom.IsNullOrEmpty, SubAtom.IsNullOrWhiteSpace, SubAtom.LastIndexOf };

        /// <summary>
        /// The string method a word names, as a property path writes it: a number where the method takes an Int32
        /// is cast to it, "Substring(1)" gives "Substring((Int32)1)".
        /// </summary>
        private static string ToStringPath(string sign)
        {
            string name = sign.Split('(')[0];
            string[] args = sign.Contains("(") ? GetArguments(sign, (SubAtom)Enum.Parse(typeof(SubAtom), name)).Split(',') : new string[0];
            List<System.Reflection.ParameterInfo[]> methods = typeof(string).GetMethods().Where(x => x.Name == name)
                .Select(x => x.GetParameters()).Where(x => x.Length == args.Length).ToList();
            return name + "(" + string.Join(",", args.Select((x, n) => int.TryParse(x, out _) &&
                methods.Any(m => m[n].ParameterType == typeof(int)) ? "(Int32)" + x : x)) + ")";
        }

        /// <summary>
        /// CreateSolidBy's construction steps; a run of them starts with one that takes the element's shape.
        /// </summary>
        private static bool IsSolidStep(string sign, bool isFirst)
        {
            string[] sources = { "Solid", "Solid(Void)", "BaseCurve", "BoundingBox", "Faces.Top", "Faces.Side", "Faces.Bottom" };
            string[] steps = { "StartPoint", "EndPoint", "MidPoint", "ToBoundingBox", "Top", "Bottom", "Middle", "ToSolid",
                "Offset(", "TransformZ(", "Rotate(", "ToLine(", "ToSolid(", "ToCurveLoop(", "Scale(", "ToDirectShape", "ToCurveElement" };
            return sources.Contains(sign) || !isFirst && steps.Any(x => x.EndsWith("(") ? sign.StartsWith(x) : sign == x);
        }

        /// <summary>
        /// The type steps: "Type" its name, "TypeId", "Mark", "Comments"... (xType), "Type.Contains(a)" and
        /// "Type.a|b" keep the elements of those types; "WorksetId" and "Workset" the element's workset.
        /// </summary>
        private static string GetTypeValue(McElement mcelem_this, string sign, string ValueX)
        {
            if (Contains(sign, SubAtomProp.Type)) return xType.Contains(sign, ValueX, mcelem_this, GetType(ValueX), false);
            if (Equal(sign, SubAtomProp.Type)) return xType.Equal(sign, ValueX, mcelem_this, GetType(ValueX), false);
            switch ((SubAtomProp)Enum.Parse(typeof(SubAtomProp), sign))
            {
                case SubAtomProp.Type: return xType.Name(ValueX);
                case SubAtomProp.TypeId: return xType.Id(ValueX);
                case SubAtomProp.Mark: return xType.Mark(ValueX);
                case SubAtomProp.MarkType: return xType.MarkType(ValueX);
                case SubAtomProp.Comments: return xType.Comments(ValueX);
                case SubAtomProp.CommentsType: return xType.CommentsType(ValueX);
                case SubAtomProp.DescriptionType: return xType.DescriptionType(ValueX);
                case SubAtomProp.ModelType: return xType.ModelType(ValueX);
                case SubAtomProp.WorksetId: return ToElements(ValueX).Select(x => WorkSetID(x.Element)).JoinList();
                case SubAtomProp.Workset: return ToElements(ValueX).Select(x => WorkSetName(x.Element)).JoinList();
                default: return ToElements(ValueX).Select(x => ExtensionParameterValue(x, sign)).JoinList();
            }
        }
    }
}
