/*
 * Describes a callable list method for display: its name, its argument and result kinds, its
 * examples and a documentation link. Argument wraps one argument kind, and MsdnExample bundles a
 * formula with its summary and result text. MsdnMethod collects these and builds the link once, at
 * construction. Its two constructors do the same work and differ only in taking one argument kind
 * or a list of them.
 */
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc
{
    public class Argument
    {
        public MsdnArgumentType ArgType { get; }

        public Argument(MsdnArgumentType argtype)
        {
            ArgType = argtype;
        }
    }

    public class MsdnExample
    {
        public string Formula { get; }

        public string Summary { get; }

        public string Resulrt { get; }

        public MsdnExample(string formula, string summary, string result)
        {
            Formula = formula;
            Summary = summary;
            Resulrt = result;
        }
    }

    public class MsdnMethod
    {
        public MsdnMethodName MethodName { get; }

        /// <summary>
        /// тип выводимого аргумента функции
        /// </summary>
        public MsdnArgumentType ResultType { get; }

        /// <summary>
        /// подпись
        /// </summary>
        public List<Argument> Signature { get; set; } 

        /// <summary>
        /// доки
        /// </summary>
        public MsdnApi API { get; }

        /// <summary>
        /// ссылка на доки
        /// </summary>
        public string URL { get; }

        public List<MsdnExample> Examples { get; }

        public MsdnMethod(MsdnArgumentType result, MsdnMethodName methodName, List<MsdnArgumentType> signature,
            MsdnApi api,
            string summary_rus,
            List<MsdnExample> examples, string postfix = "")
        {
            this.MethodName = methodName;
            this.ResultType = result;
            this.Signature = new List<Argument>();
            this.Signature.AddRange(signature.Select(x => new Argument(x)).ToList());
            this.API = api;
            this.Examples = examples;
            McLanguageItem mcLanguageItem = new McLanguageItem(McLanguage.ActiveLanguage);
            // Replacing "__" before "_" matters: system_collections_generic_list__1 becomes
            // system.collections.generic.list-1, whereas the reverse order would turn the double
            // underscore into two dots. The method name is lowercased, the culture comes from the
            // language active at construction time, and postfix is appended last.
            URL = $"https://docs.microsoft.com/{mcLanguageItem.CultureName}/dotnet/api/{api.ToString().Replace("__", "-").Replace("_", ".")}.{methodName.ToString().ToLower()}?view=netframework-4.8{postfix}";
        }

        public MsdnMethod(MsdnArgumentType result, MsdnMethodName methodName, MsdnArgumentType signature,
            MsdnApi api,
            string summary_rus,
            List<MsdnExample> examples, string postfix = "")
        {
            this.MethodName = methodName;
            this.ResultType = result;
            // A None kind still produces one Argument entry, so a signature built by this
            // constructor always has exactly one element.
            this.Signature = new List<Argument> { new Argument(signature) };
            this.API = api;
            this.Examples = examples;
            McLanguageItem mcLanguageItem = new McLanguageItem(McLanguage.ActiveLanguage);
            URL = $"https://docs.microsoft.com/{mcLanguageItem.CultureName}/dotnet/api/{api.ToString().Replace("__", "-").Replace("_", ".")}.{methodName.ToString().ToLower()}?view=netframework-4.8{postfix}";
        }
    }
}
