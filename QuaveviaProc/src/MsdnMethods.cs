/*
 * Builds the catalogue of list methods that can be offered, one MsdnMethod per operation. Each
 * entry is tagged with its result kind, its argument kinds and the API whose documentation
 * describes it. The set of names matches the branches ListMethods.Get handles, and a name with no
 * branch there falls through to returning the list unchanged.
 */
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc
{
    public static class MsdnMethods
    {
        /// <summary>
        /// Every call builds a new list and new MsdnMethod objects. Links are therefore recomputed
        /// from the language active at that moment, and changing the returned list does not affect
        /// later calls.
        /// </summary>
        public static List<MsdnMethod> Get()
        {
            // The first group is documented under the generic List type and the second under
            // Enumerable. Only IndexOf passes a postfix, an anchor that picks one overload on its
            // page. Argument kinds mirror what ListMethods.Get reads from lst_other: GetRange
            // takes two Int values, start and count, and None marks an operation with no argument.
            // Only Add supplies an example list, and it is empty; every other entry passes null,
            // so Examples can be null.
            return new List<MsdnMethod>
            {
            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Add, MsdnArgumentType.T,
            MsdnApi.system_collections_generic_list__1,
            "Добавляет объект в конец коллекции List<T>",
            new List<MsdnExample>{ }),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.AddRange, MsdnArgumentType.ListT,
            MsdnApi.system_collections_generic_list__1,"",null),

            new MsdnMethod(MsdnArgumentType.Bool, MsdnMethodName.Contains, MsdnArgumentType.ListT,
            MsdnApi.system_collections_generic_list__1,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.GetRange, 
            new List<MsdnArgumentType>{ MsdnArgumentType.Int, MsdnArgumentType.Int },
            MsdnApi.system_collections_generic_list__1,"",null),

            new MsdnMethod(MsdnArgumentType.Int, MsdnMethodName.IndexOf, MsdnArgumentType.T,
            MsdnApi.system_collections_generic_list__1,"",null, "#System_Collections_Generic_List_1_IndexOf__0_System_Int32_"),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.RemoveAt, MsdnArgumentType.Int,
            MsdnApi.system_collections_generic_list__1,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Sort, MsdnArgumentType.None,
            MsdnApi.system_collections_generic_list__1,"",null),



            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.DefaultIfEmpty, MsdnArgumentType.ListT,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Concat, MsdnArgumentType.ListT,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.Int, MsdnMethodName.Count, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Distinct, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.T, MsdnMethodName.ElementAt, MsdnArgumentType.Int,
            MsdnApi.system_linq_enumerable,"",null),
            
            new MsdnMethod(MsdnArgumentType.T, MsdnMethodName.ElementAtOrDefault, MsdnArgumentType.Int,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.T, MsdnMethodName.First, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.T, MsdnMethodName.Last, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Skip, MsdnArgumentType.Int,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.Int, MsdnMethodName.Sum, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Take, MsdnArgumentType.Int,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Prepend, MsdnArgumentType.T,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.ListT, MsdnMethodName.Intersect, MsdnArgumentType.ListT,
            MsdnApi.system_linq_enumerable,"",null),

            new MsdnMethod(MsdnArgumentType.Bool, MsdnMethodName.Any, MsdnArgumentType.None,
            MsdnApi.system_linq_enumerable,"",null),

            };
        }
    }
}
