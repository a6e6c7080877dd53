using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    /// <summary>
    /// Обработка концентраторов
    /// Также смотрите класс Quavevia.Proc.HubElement
    /// Реализует в Revit параметр McHubId, где форматируемая строка: "Наименование системы:id концентратора;"
    /// Можно обработать правила Quavevia.HostsHome.RuleHubToId по поиску концентраторов в другим типах Host
    /// и определять принадлежность приборов способом указанным в документации к правилу. 
    /// </summary>
    public static class HubXElement
    {
        public static List<HubElement> GetHubs(Element el)
        {
            // Every ';' piece becomes an entry, empty ones too, so "A:1;" gives two entries and
            // the second is invalid.
            var value = el.LookupParameter("McHubId").GetAsValueString("").Split(';').ToList();
            var list = new List<HubElement>();
            foreach (var v in value)
            {
                list.Add(new HubElement(el, v));
            }
            return list;
        }

        public static HubElement GetHub(Element el, string name)
        {
            var value = GetHubs(el);
            // The name match is exact and case-sensitive. The result is null when the element has
            // no entry for this system.
            return value.FirstOrDefault(x => x.Name == name);
        }
        public static void SetHub(Element el, string name, McElement hub_el)
        {
            var value = GetHubs(el);
            // Only the first entry with this name is replaced.
            var hub = value.FirstOrDefault(x => x.Name == name);
            if (hub != null) hub.Hub_Nested = hub_el;
            else
            {
                hub = new HubElement(el.ToMc(),hub_el, name);
                value.Add(hub);
            }      
            // Every named entry is written back, so links for other systems are kept.
            var print = value.Where(x => x.Name != null).Select(x => $"{x.Name}:{x.Hub_Nested}");
            el.LookupParameter("McHubId").Set(string.Join(";", print));
        }
        public static void McHubIdParameterCreate(bool IsUseTransaction)
        {
            var pGroup = BuiltInParameterGroup.INVALID;
            var guid = McString.GetGuid("McHubId", SpecTypeId.String.Text);
            // The parameter is created only when the active document has no shared parameter with
            // this GUID.
            if (!McDocument.ActiveDocument.GetParametersShared().FirstOrDefault(x=>x.GuidValue == guid).IsValid())
            {
                var param = new McParameter("McHubId", BuiltInCategory.INVALID, SpecTypeId.String.Text, true, pGroup, false, "")
                {
                    HideWhenNoValue = true,
                    VariesAcrossGroups = true
                };
                // It is bound to every category that accepts bound parameters.
                McParameter.Create(new List<McParameter> { param }, McxBuiltInCategory.AllowsBoundParametersCategories(), IsUseTransaction);
            }
        }
    }
}
