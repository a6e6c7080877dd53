/*
 * Builds and applies formula-driven parameters on Revit elements. SmartParameterGroup collects
 * SmartParameter objects for one element. For project information they come from the filters
 * returned by SmartParameterUtils; otherwise they come from string parameters whose names start
 * with '&' on the instance and its type. The group orders them by the index parsed from each
 * text's "{n}:" prefix. A SmartParameter splits its stored text into Formula, Index, Forall, Nlog
 * and AutoRefresh, and SetCalculate evaluates it through Calculate and writes the result into the
 * parameter named without the '&'. Construction errors end up as text in Formula with IsValid set
 * to false.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Quavevia.Proc;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace Quavevia.Proc
{
    /// <summary>
    /// Carries only the IsLogger switch given to its constructor.
    /// </summary>
    internal class McFormulaSettings
    {
        public bool IsLogger { get; set; }
        public McFormulaSettings(bool islogger)
        {
            IsLogger = islogger;
        }
    }

    /// <summary>
    /// Pairs an element with a formula string; both start unset.
    /// </summary>
    internal class McFormula
    {

        public Element Element { get; set; }

        public string Formula { get; set; }

        public McFormula()
        {

        }
    }

    /// <summary>
    /// Pairs an AtomType value with a piece of text.
    /// </summary>
    internal class McAtom
    {
        public AtomType Type { get; set; }
        public string Text { get; set; }
        public McAtom()
        {
        }
    }
    /// <summary>
    /// Built once in the constructor, so later parameter changes on the element are not picked up
    /// unless a new group is created.
    /// </summary>
    public class SmartParameterGroup
    {
        public Element Element
        {
            get;
        }
        public IEnumerable<SmartParameter> SmartParameters { get; }
        public SmartParameterGroup(Element el)
        {
            this.Element = el;
            SmartParameters = Get(el);
        }
        private IEnumerable<SmartParameter> Get(Element el)
        {
            List<SmartParameter> pars = new List<SmartParameter>();
            // Project information is handled apart: each smart parameter filter yields one entry,
            // bound to an element the filter matches rather than to the project information
            // itself.
            if (el is ProjectInfo)
            {
                foreach (SmartParameterFilter item in SmartParameterUtils.GetSmartParameterFilters(el.Document))
                {
                    IEnumerable<McElement> els = item.Filter.GetElements();
                    // Filters that match no elements are skipped, and only the first matched
                    // element is used.
                    if (els.Count() > 0)
                    {
                        // The formula is taken from the filter's parameter and rebound to the
                        // matched element; globalParameter keeps a link back to the source
                        // parameter.
                        SmartParameter sp = SmartParameterUtils.Get(item.Parameter);
                        SmartParameter newsp = new SmartParameter(els.First(), sp.Formula);
                        newsp.ParameterName = sp.ParameterName;
                        newsp.globalParameter = item.Parameter;
                        pars.Add(newsp);
                    }
                }
            }
            else
            {
                // Only parameters whose name starts with '&' and that store strings count; other
                // storage types are ignored.
                foreach (Parameter par in el.GetOrderedParameters().Where(x => x.Definition.Name.First() == '&'))
                {
                    if (par.StorageType == StorageType.String)
                        pars.Add(new SmartParameter(el.ToMc(), par));
                }
                // Type parameters are added after the instance ones, so an element contributes
                // both sets when it has a type.
                if (el.GetTypeElement() != null)
                    foreach (Parameter par in el.GetTypeElement().GetOrderedParameters().Where(x => x.Definition.Name.First() == '&'))
                    {
                        if (par.StorageType == StorageType.String)
                            pars.Add(new SmartParameter(el.ToMc(), par));
                    }
            }
            // OrderBy is stable, so entries with equal Index keep instance-before-type order;
            // texts without an index prefix get 0 and sort before positive indices. The sort is
            // deferred and runs again on each enumeration of SmartParameters.
            return pars.OrderBy(x => x.Index);
        }

    }
    public partial class SmartParameter
    {
        /// <summary>
        /// Parsed from the "{n}:" prefix; stays 0 when there is no prefix or n is not an integer.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Set to true when the prefix contains '+'; nothing here resets it.
        /// </summary>
        public bool Forall { get; set; }
        public bool IsValid { get; set; }
        /// <summary>
        /// Set when the prefix contains "&lt;log&gt;".
        /// </summary>
        public bool Nlog { get; set; }
        /// <summary>
        /// Set when the text starts with "{a}:".
        /// </summary>
        public bool AutoRefresh { get; set; }
        /// <summary>
        /// Stays null when the Parameter constructor finds no '&amp;' parameter, and SetCalculate
        /// then does nothing.
        /// </summary>
        public McElement McElement { get; }

        /// <summary>
        /// The '&amp;' parameter holding the formula text; null for instances built from a formula
        /// string.
        /// </summary>
        public Parameter parameter { get; set; }
        public GlobalParameter globalParameter { get; set; }
        /// <summary>
        /// Raw stored text, prefixes included, while Formula holds the text with the prefixes
        /// removed.
        /// </summary>
        public string Value { get; set; } = "";
        public string ParameterName { get; set; } = "";
        public string FilterName { get; set; } = "";
        public string Formula { get; set; } = "";



        /// <summary>
        /// A parameter named without '&amp;' is resolved to its '&amp;' partner, first on the
        /// instance and then on a valid type, so passing "Mark" looks for "&amp;Mark"; a parameter
        /// already starting with '&amp;' is used as is.
        /// </summary>
        public SmartParameter(McElement el, Parameter par)
        {
            try
            {
                globalParameter = null;
                NLogU.Set("SMP01");
                Parameter sharedparameter = null;
                if (!par.Definition.Name.StartsWith("&"))
                {
                    NLogU.Set("SMP02");
                    sharedparameter = el.Element.LookupParameter("&" + par.Definition.Name);
                    NLogU.Set("SMP03");
                    if (sharedparameter == null)
                    {
                        NLogU.Set("SMP04");
                        if (el.IsValidType())
                        {
                            NLogU.Set("SMP05");
                            sharedparameter = el.GetTypeElement().LookupParameter("&" + par.Definition.Name);
                        }
                    }
                }
                else
                    sharedparameter = par;
                NLogU.Set("SMP06");
                // With no '&' parameter found, the object stays invalid and name, element and
                // formula keep their defaults.
                if (sharedparameter == null)
                    IsValid = false;
                else
                {
                    NLogU.Set("SMP07");
                    par = sharedparameter;
                    parameter = par;
                    IsValid = true;
                    ParameterName = par.Definition.Name;
                    McElement = el;
                    Index = 0;
                    NLogU.Set("SMP08");
                    Nlog = false;
                    Value = "";
                    string val = "";
                    // A missing or empty value marks the object invalid, but parsing still runs,
                    // which leaves Formula empty and Index 0.
                    if (par.HasValue)
                    {

                        val = par.AsString();
                        Value = val;
                        if (val == "" || val == string.Empty)
                            IsValid = false;
                    }
                    else IsValid = false;
                    NLogU.Set("SMP09");
                    Get(val, out string fo, out bool hlog, out int hindex);
                    NLogU.Set("SMP10");
                    Nlog = hlog;
                    Index = hindex;
                    Formula = fo;
                }
            }
            catch (Exception ex)
            {
                // Any exception is turned into Formula text made of the message and NLogU.Get(),
                // so callers see the error instead of throwing.
                Formula = ex.Message + ":" + NLogU.Get();
                IsValid = false;
            }
        }

        /// <summary>
        /// Splits a stored text into its prefixes and formula, e.g. "{a}:{3+&lt;log&gt;}:X" gives
        /// AutoRefresh, Forall and Nlog true, Index 3 and Formula "X".
        /// </summary>
        private void Get(string value, out string Formula, out bool Nlog, out int Index)
        {
            Formula = value;
            Nlog = false;
            Index = 0;
            try
            {
                NLogU.Set("SMPG01");
                if (value != null && value.Length > 0)
                {
                    NLogU.Set("SMPG02");
                    // The "{a}:" marker is removed first so that an index block may follow it.
                    if (value.StartsWith("{a}:"))
                    {
                        AutoRefresh = true;
                        value = value.Substring(4);
                    }
                    NLogU.Set("SMPG03");
                    // The text must start with '{' and contain "}:" for an index block to be read.
                    if (value[0] == '{' & value.Contains("}:"))
                    {
                        NLogU.Set("SMPG04");
                        // The piece between "{" and "}:" is the index text, e.g. "3+<log>" from
                        // "{3+<log>}:X".
                        string smtindex = value.Split("{", "}:")[1];
                        NLogU.Set("SMPG05");
                        // Replace removes every copy of the block from the text, not only the
                        // leading one.
                        Formula = value.Replace("{" + smtindex + "}:", "");

                        if (smtindex.Contains('+'))
                        {
                            Forall = true;
                            smtindex = smtindex.Replace("+", "");
                        }
                        if (smtindex.Contains("<log>"))
                        {
                            Nlog = true;
                            smtindex = smtindex.Replace("<log>", "");
                        }
                        NLogU.Set("SMPG06");
                        try
                        {
                            // After '+' and "<log>" are stripped the rest must parse as an
                            // integer; otherwise Index silently stays 0.
                            Index = int.Parse(smtindex);
                        }
                        catch
                        {

                        }

                    }


                }

            }
            catch (Exception ex)
            {
                Formula = ex.Message + ":" + NLogU.Get();
                IsValid = false;
            }
        }
        /// <summary>
        /// An element that fails McxElement.IsValid is swapped for the active document's project
        /// information, so the formula always has an element.
        /// </summary>
        public SmartParameter(McElement el, string formula)
        {
            try
            {

                NLogU.Set("SMP101");
                if (!Quavevia.Revit.DB.McxElement.IsValid(el))
                    el = McDocument.ActiveDocument.ProjectInformation.ToMc();
                NLogU.Set("SMP102");
                globalParameter = null;
                parameter = null;
                IsValid = formula != "" & formula != string.Empty & formula != null;
                try
                {
                    // Value is trimmed, but Get receives the untrimmed text, so " {2}:X" has no
                    // index because its first character is a space.
                    Value = formula.Trim();
                }
                catch
                {
                    Value = "";
                }
                McElement = el;
                Index = 0;
                NLogU.Set("SMP103");
                Nlog = false;
                // Prefix parsing runs only for a non-empty formula; otherwise Formula keeps its
                // empty default.
                if (IsValid)
                {
                    NLogU.Set("SMP104");
                    Get(formula, out string fo, out bool hlog, out int hindex);
                    NLogU.Set("SMP105");
                    Nlog = hlog;
                    Index = hindex;
                    Formula = fo;
                    NLogU.Set("SMP106");
                }
            }
            catch (Exception ex)
            {
                Formula = ex.Message + ":" + NLogU.Get();
                IsValid = false;
            }
        }

        /// <summary>
        /// Always binds to the active document's project information and parses the text without a
        /// validity check.
        /// </summary>
        public SmartParameter(string formula)
        {
            globalParameter = null;
            parameter = null;
            IsValid = formula != "" & formula != string.Empty & formula != null;
            Value = formula.Trim();
            McElement = McDocument.ActiveDocument.ProjectInformation.ToMc();
            Index = 0;
            Nlog = false;
            Get(formula, out string fo, out bool hlog, out int hindex);
            Nlog = hlog;
            Index = hindex;
            Formula = fo;
        }



        /// <summary>
        /// Each call builds a new Calculate from this object's current state.
        /// </summary>
        public Quavevia.Proc.Calculate GetCalculate()
        {
            return new Quavevia.Proc.Calculate(this);
        }


        /// <summary>
        /// Targets the parameter named by ParameterName, whose leading '&amp;' is removed in the
        /// overload.
        /// </summary>
        public bool SetCalculate()
        {
            return SetCalculate(ParameterName);
        }

        /// <summary>
        /// Returns true only when Settings._break_process is set and the element is editable.
        /// Conversion and write errors are swallowed, so false does not mean the write succeeded.
        /// </summary>
        public bool SetCalculate(string name_par)
        {
            bool isbreak = false;
            // Nothing happens, and false is returned, when there is no element or it is not
            // editable.
            if (McElement != null && McElement.Element.IsEditable())
            {
                // IsForeachItem is cleared before each evaluation so a previous run's state does
                // not carry over.
                Properties.IsForeachItem = false;
                if (IsValid)
                {
                    // The formula is evaluated even when no target name is given.
                    Calculate calc = new Calculate(this);

                    if (name_par != "")
                    {
                        // "&Area" writes into "Area", the parameter the formula belongs to.
                        if (name_par.StartsWith("&"))
                            name_par = name_par.Remove(0, 1);

                        BuiltInParameter bipar = BuiltInParameter.INVALID;
                        try
                        {
                            // Enum.IsDefined matches the exact member name, so a name spelled like
                            // a BuiltInParameter member is resolved as that built-in parameter
                            // before a lookup by name.
                            if (Enum.IsDefined(typeof(Autodesk.Revit.DB.BuiltInParameter), name_par))
                                bipar = (Autodesk.Revit.DB.BuiltInParameter)Enum.Parse(typeof(Autodesk.Revit.DB.BuiltInParameter), name_par);
                        }
                        catch { }
                        Parameter doc_par = null;
                        if (bipar != BuiltInParameter.INVALID)
                            doc_par = McElement.Element.get_Parameter(bipar);
                        if (doc_par == null)
                            doc_par = (McElement).Element.LookupParameter(name_par);

                        // A write happens only when the target exists, is writable and
                        // calc.IsSetValueInFormula is false.
                        if (doc_par != null && !doc_par.IsReadOnly & !calc.IsSetValueInFormula)
                        {

                            if (doc_par.StorageType == StorageType.String)
                            {
                                // An empty result clears the string instead of storing "".
                                if (calc.Value == "")
                                {
                                    try
                                    {
                                        doc_par.ClearValueX();
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        doc_par.Set(calc.Value);
                                    }
                                    catch
                                    {

                                    }
                                }

                            }
                            else if (doc_par.StorageType == StorageType.Double)
                            {
                                try
                                {
                                    // First attempt swaps the Windows separator for the Revit one,
                                    // then parses with double.Parse in the current culture.
                                    if (!doc_par.IsReadOnly)
                                        doc_par.Set(double.Parse(calc.Value.Replace(McConstant.Win_Separator, McConstant.Rvt_Separator)));
                                }
                                catch
                                {
                                    if (!doc_par.IsReadOnly)
                                    {

                                        // Fallback order depends on the text: with a '.', "1.5" is
                                        // tried as "1,5" and then as "1.5"; without one, commas
                                        // are turned into dots first.
                                        if (calc.Value.Contains('.'))
                                        {
                                            try
                                            {
                                                doc_par.Set(double.Parse(calc.Value.Replace('.', ',')));
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    doc_par.Set(double.Parse(calc.Value.Replace(',', '.')));
                                                }
                                                catch
                                                {
                                                    // When no form parses, the parameter is given
                                                    // "-10000000" through SetValueString.
                                                    doc_par.SetValueString("-10000000");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {

                                                doc_par.Set(double.Parse(calc.Value.Replace(',', '.')));
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    doc_par.Set(double.Parse(calc.Value.Replace('.', ',')));
                                                }
                                                catch
                                                {
                                                    doc_par.SetValueString("-10000000");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (doc_par.StorageType == StorageType.Integer)
                            {
                                try
                                {
                                    // int.Parse rejects decimal text such as "2.0", which falls
                                    // through to the "-10000000" value.
                                    doc_par.Set(int.Parse(calc.Value));
                                }
                                catch
                                {
                                    try
                                    {
                                        doc_par.SetValueString("-10000000");
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else if (doc_par.StorageType == StorageType.ElementId & doc_par.IsKeySchedule())
                            {
                                Element key = doc_par.GetKeyId(calc.Value);
                                if (key != null)
                                    doc_par.Set(key.Id);
                                else doc_par.Set(ElementId.InvalidElementId);
                            }
                            else
                            {
                                try
                                {
                                    // Any other storage type receives the text through
                                    // SetValueString, and failures are ignored.
                                    doc_par.SetValueString(calc.Value);
                                }
                                catch
                                {

                                }
                            }

                        }
                    }
                }
                // The break flag is only read on the editable path and is returned so the caller
                // can stop its loop.
                if (Settings._break_process)
                {
                    isbreak = true;
                }
            }
            return isbreak;
        }
    }

}
