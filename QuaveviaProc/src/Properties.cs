/*
 * Checks and takes apart formula text by its bracket structure. CheckBrackets runs the Where,
 * Select and If checks in that order, and each one may rewrite the text through ref before a
 * stack-based balance test runs on what is left. It returns an empty string on success or a
 * localized message on failure. The Get*Brackets helpers pull out balanced call substrings with
 * .NET balancing groups under a half-second timeout, and give back an empty list if the timeout is
 * hit. The rest converts between decimal separators and appends objects to the shared
 * lst_obj_all_formula list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Quavevia.Proc.Resources;
using Quavevia.Revit.DB;
using Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// Only characters that are keys of brackets or members of closingBrackets take part, and
        /// all others are skipped. For example, "(a[b])" gives true, "(]" gives false at the first
        /// mismatch, and "((" gives false because the stack is not empty at the end.
        /// </summary>
        public static bool AreBracketsProper(string value)
        {
            bool result;
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 0)
            {
                result = true;
            }
            else
            {
                Stack<char> stack = new Stack<char>();
                foreach (char c in value)
                {
                    if (brackets.ContainsKey(c))
                    {
                        stack.Push(c);
                    }
                    else if (closingBrackets.Contains(c))
                    {
                        // A closer with no opener, or one that does not match the closer the top
                        // opener maps to in brackets, ends the scan at once.
                        if ((stack.Count == 0) || (brackets[stack.Peek()] != c))
                        {
                            return false;
                        }
                        stack.Pop();
                    }
                }
                result = stack.Count == 0;
            }
            return result;
        }

        internal static string CheckBrackets(string text)
        {
            string result;
            try
            {
                // The order matters because each check may rewrite text. They strip '<' and '>'
                // inside matched Where, Select and If calls, so those characters never reach the
                // final AreBracketsProper test.
                if (!Properties.WhereBrackets(ref text))
                {
                    result = McLanguage.Get(UText.в_формуле_отсутствует);
                }
                else if (!Properties.SelectBrackets(ref text))
                {
                    result = McLanguage.Get(UText.в_формуле_отсутствует);
                }
                else if (!Properties.IfBrackets(ref text))
                {
                    result = McLanguage.Get(UText.в_формуле_отсутствует);
                }
                else if (text == null)
                {
                    result = McLanguage.Get(UText.в_формуле_отсутствует);
                }
                else
                {
                    result = Properties.AreBracketsProper(text) ? "" : McLanguage.Get(UText.в_формуле_отсутствует);
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }

        internal static bool WhereBrackets(ref string sign)
        {
            bool result;
            // The non-short-circuit | evaluates both Contains calls. The quick exit needs
            // ":Where(" or ".Where(", while the count below counts every "Where(" occurrence.
            if (!(sign.Contains(":Where(") | sign.Contains(".Where(")))
            {
                result = true;
            }
            else
            {
                int cnt = new Regex("Where\\(").Matches(sign).Count;
                // The Level group is pushed on each '(' and popped on each ')', and (?(Level)(?!))
                // fails while any push is unmatched. A match therefore runs from "Where(" to its
                // own closing parenthesis, so "a.Where(f(x)>1).Count" gives "Where(f(x)>1)".
                string text = "Where\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
                try
                {
                    Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                    List<string> inBrackets = (from Match x in regex.Matches(sign)
                                               select x.Value).ToList<string>();
                    foreach (string text2 in inBrackets)
                    {
                        // string.Replace rewrites every occurrence of the matched text, not only
                        // the one found at that position.
                        sign = sign.Replace(text2, text2.Replace(">", "").Replace("<", ""));
                    }
                    // True only when each "Where(" starts a balanced match. For "x.Where(a>(b)"
                    // the count is 1 but there are no matches, so the result is false.
                    result = inBrackets.Count == cnt;
                }
                catch (RegexMatchTimeoutException)
                {
                    result = false;
                }
            }
            return result;
        }

        internal static bool SelectBrackets(ref string sign)
        {
            bool result;
            if (!(sign.Contains(":Select(") | sign.Contains(".Select(")))
            {
                result = true;
            }
            else
            {
                // Works the same way as WhereBrackets, but for Select calls.
                int cnt = new Regex("Select\\(").Matches(sign).Count;
                string text = "Select\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
                try
                {
                    Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                    List<string> inBrackets = (from Match x in regex.Matches(sign)
                                               select x.Value).ToList<string>();
                    foreach (string text2 in inBrackets)
                    {
                        sign = sign.Replace(text2, text2.Replace(">", "").Replace("<", ""));
                    }
                    result = inBrackets.Count == cnt;
                }
                catch (RegexMatchTimeoutException)
                {
                    result = false;
                }
            }
            return result;
        }

        internal static bool IfBrackets(ref string sign)
        {
            bool result;
            // The quick test here looks for ":If(" or " If(", with a space rather than a dot
            // before If.
            if (!(sign.Contains(":If(") | sign.Contains(" If(")))
            {
                result = true;
            }
            else
            {
                int cnt = new Regex("If\\(").Matches(sign).Count;
                string text = "If\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
                try
                {
                    Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                    List<string> inBrackets = (from Match x in regex.Matches(sign)
                                               select x.Value).ToList<string>();
                    foreach (string text2 in inBrackets)
                    {
                        sign = sign.Replace(text2, text2.Replace(">", "").Replace("<", ""));
                    }
                    result = inBrackets.Count == cnt;
                }
                catch (RegexMatchTimeoutException)
                {
                    result = false;
                }
            }
            return result;
        }

        internal static List<string> GetXBrackets(string sign, string func)
        {
            // func is put into the pattern without escaping, so any regex metacharacters in it
            // take effect as regex syntax.
            string text = func + "\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                // The outer query is an identity projection, so the result is just the list of
                // matched values in order of appearance.
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                // A timeout gives an empty list, which callers cannot tell apart from text that
                // has no such call.
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetWhereBrackets(string sign)
        {
            string pattern = "Where\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(pattern, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetOrderByDescendingBrackets(string sign)
        {
            string text = "OrderByDescending\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetOrderByBrackets(string sign)
        {
            // "OrderBy\(" does not match inside "OrderByDescending(" because a '(' must come
            // straight after "OrderBy". The two helpers therefore return separate sets of calls.
            string text = "OrderBy\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetSelectBrackets(string sign)
        {
            string text = "Select\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(text, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetIfBrackets(string sign)
        {
            string pattern = "If\\(([^()]+|(?<Level>\\()|(?<-Level>\\)))+(?(Level)(?!))\\)";
            List<string> result;
            try
            {
                Regex regex = new Regex(pattern, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static List<string> GetAngleBrackets(string sign)
        {
            // Same balancing technique with '<' and '>' as the delimiters. For example, "<a<b>>"
            // gives the single match "<a<b>>".
            string pattern = "\\<([^<>]+|(?<Level>\\<)|(?<-Level>\\>))+(?(Level)(?!))\\>";
            List<string> result;
            try
            {
                Regex regex = new Regex(pattern, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                result = (from x in (from Match x in regex.Matches(sign)
                                      select x.Value).ToList<string>()
                          select x).ToList<string>();
            }
            catch (RegexMatchTimeoutException)
            {
                result = new List<string>();
            }
            return result;
        }

        internal static IEnumerable<string> GetSubStrings(string input, string start, string end)
        {
            // Both delimiters are escaped, and the lazy (.*?) stops at the first end after each
            // start. For example, start "[" and end "]" on "[a][b]" yield "a" and then "b". This
            // regex has no timeout.
            Regex r = new Regex(Regex.Escape(start) + "(.*?)" + Regex.Escape(end));
            MatchCollection matches = r.Matches(input);
            // As an iterator, the method builds the regex and runs the match only when enumeration
            // begins, not when it is called.
            foreach (object obj in matches)
            {
                Match match = (Match)obj;
                yield return match.Groups[1].Value;
            }
            yield break;
        }

        private static string ToDoubleRvt(string val)
        {
            // Replaces every occurrence of the Windows separator character with the Revit one.
            return val.Replace(McConstant.Win_Separator.ToString(), McConstant.Rvt_Separator.ToString());
        }

        private static string ToDoubleWin(string val)
        {
            return val.Replace(McConstant.Rvt_Separator.ToString(), McConstant.Win_Separator.ToString());
        }

        internal static bool IsParseDouble(string value, out double dbl)
        {
            // Revit separators are switched to the Windows one before parsing. double.TryParse
            // uses the current culture, and it sets dbl to 0 when parsing fails.
            return double.TryParse(ToDoubleWin(value), out dbl);
        }

        internal static void AddObjectForDialog(string ValueX)
        {
            try
            {
                // objs is a lazy sequence that is enumerated twice, once by Count and once by
                // AddRange, so GetObjects runs for each item both times.
                IEnumerable<object> objs = XElement.ToListObject(ValueX).SelectMany((object x) => GetObjects(x));
                if (objs.Count() > 0)
                {
                    // Results build up in the shared static list across calls, and nothing here
                    // clears it.
                    lst_obj_all_formula.AddRange(objs);
                }
            }
            catch
            {
            }
        }
    }
}
