using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    public class SmartParameterUtils
    {
        /// <summary>
        /// Returns null unless the value holds at least one ';' and the name contains "quavevia_";
        /// any exception also gives null.
        /// </summary>
        public static SmartParameter Get(GlobalParameter gp)
        {
            string value = gp.AsValueString();
            var lst = value.Split(";");

            if (lst.Count() < 2)
            {
                return null;
            }
            try
            {
                var PName = gp.Name.Split("quavevia_")[1];


                if (PName != null)
                {
                    // Drops the filter name and its ';': "Walls;A+B;C" leaves "A+B;C".
                    value = value.Substring(lst[0].Count() + 1);
                    return new(McDocument.ActiveDocument.ProjectInformation.ToMc(), value)
                    {
                        globalParameter = gp,
                        ParameterName = PName,
                        FilterName = lst[0]
                    };
                }
            }
            catch { }
            return null;
        }


        /// <summary>
        /// Отдает список ParameterFilterElement 
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IEnumerable<ParameterFilterElement> GetFilters(Document doc)
        {
            var filters = doc.GetParameterFilterElements();
            var gps = doc.GetGlobalParameterElements().Where(x =>  Utils.IsNameQuavevia(x.Name)).ToList();
            var lst_sp = gps.Select(x => Get(x)).Where(x => x != null).ToList();

            // The prefix is removed before comparing, as in GetSmartParameterFilters, so filter
            // "quavevia_Walls" matches FilterName "Walls". Evaluated lazily each time the result
            // is enumerated.
            return filters.Where(x => 
            {
                var n = lst_sp.FirstOrDefault(y => y.FilterName == x.Name.Replace("quavevia_", ""));
                if (n != null)
                    return true;
                return false;
            });

        }


        /// <summary>
        /// Отдает список SmartParameterFilter на основании умных параметров
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IEnumerable<SmartParameterFilter> GetSmartParameterFilters(Document doc)
        {
            var filters = doc.GetParameterFilterElements();
            var gps = doc.GetGlobalParameterElements().Where(x => Utils.IsNameQuavevia(x.Name)).ToList();
            var lst_sp = gps.Select(x => Get(x)).Where(x => x != null).ToList();

            List<SmartParameterFilter> lst = new();
            foreach (var gp in lst_sp)
            {
                // A failure skips just this parameter.
                try
                {
                    // The prefix is removed before comparing here, so filter "quavevia_Walls"
                    // matches FilterName "Walls".
                    var filter = filters.FirstOrDefault(x => x.Name.Replace("quavevia_", "") == gp.FilterName);
                    // With no matching filter, the stored filter text is kept as the formula
                    // instead.
                    if (filter != null)
                        lst.Add(new(gp.globalParameter, filter));
                    else
                        lst.Add(new(gp.globalParameter, gp.FilterName));
                }
                catch { }
            }
            return lst;
        }

    }
}
