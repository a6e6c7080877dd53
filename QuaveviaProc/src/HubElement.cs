using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Proc;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    /// <summary>
    /// Класс по работе с концентратором
    /// Он хранит ссылки на который приборы подключены к данному концентратору. Обрабатывает в том числе и вложенные концентраторы.
    /// То есть в нем хранятся все отображения между приборами и концентраторами.1 прибор может быть подключен только к 1 концентратору.
    /// </summary>
    public class HubElement
    {
        /// <summary>
        /// Яввляется ли концентратор вложенным в другой концентратор. 
        /// </summary>
        /// <value>Концентратор подключен к другому концентратору</value>
        public McElement Hub_Nested { get; set; }
        public McElement Hub { get; set; }
        public bool IsValid { get; set; }
        /// <summary>
        /// Наименование системы концентратора
        /// </summary>
        public string Name { get; }

        /// <param name="hub_this">Хост концентратора</param>
        /// <param name="mcelem">Концентратор</param>
        /// <param name="name">Наименование системы концентратора, в строке только 1 система</param>
        public HubElement(McElement hub_this, McElement mcelem, string name)
        {
            Hub = hub_this; Hub_Nested = mcelem; Name = name;
        }
        public HubElement(Element hub_this, McElement mcelem, string name)
        {
            Hub = hub_this.ToMc(); Hub_Nested = mcelem; Name = name;
        }
        /// <summary>
        /// Отображения концентратор подключенных к концентратору
        /// </summary>
        /// <param name="hub_this"></param>
        /// <param name="vals"></param>
        public HubElement(Element hub_this, string vals)
        {
            // An entry with no ':' (such as the empty piece after a trailing ';') throws at val[1]
            // and lands in the catch, leaving IsValid false.
            try
            {           
                // The entry reads as "system:hub id". Only the first two pieces are used, so any
                // text after a second ':' is ignored.
                var val = vals.Split(':').ToList();
                Hub = hub_this.ToMc();
                // Name is set only after the hub id converts, so a failed entry keeps a null Name.
                Hub_Nested = val[1].ToMc();
                Name = val[0];
                IsValid = Hub_Nested.IsValid();
            }
            catch
            {
                IsValid = false;
            }
        }
        
    }
}
