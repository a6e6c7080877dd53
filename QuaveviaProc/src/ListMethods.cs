/*
 * Applies a list or LINQ style operation, picked by name, to a list of boxed values and returns a
 * list of objects. The name is the signature text before its first "(", and lst_other supplies the
 * arguments or the second operand. Add, AddRange, RemoveAt and Sort change lst_this in place and
 * return that same instance, while scalar results go through XElement.ToListObject.
 */
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc
{
    public class ListMethods
    {
        public static List<object> Get(List<object> lst_this, string fun_sign, List<object> lst_other = null)
        {
            // For "GetRange(1,2)" this yields "GetRange". The text inside the parentheses is
            // ignored here, and the arguments come from lst_other instead. A null fun_sign throws.
            string type_str = fun_sign.Split(new char[] { '(' })[0];
            MsdnMethodName methodname = MsdnMethodName.None;
            try
            {
                // Enum.Parse is case-sensitive here, so "count" fails. Any failure is swallowed
                // and leaves None, which matches no branch below, so lst_this comes back
                // unchanged.
                methodname = (MsdnMethodName)Enum.Parse(typeof(MsdnMethodName), type_str);
            }
            catch
            {

            }

            if (methodname == MsdnMethodName.Add |
                methodname == MsdnMethodName.AddRange)
            {
                if (lst_other != null) lst_this.AddRange(lst_other);
                return lst_this;
            }

            if(methodname == MsdnMethodName.Any)
            {
                return XElement.ToListObject(lst_this.Any());
            }


            if (methodname == MsdnMethodName.Concat)
            {
                if (lst_other != null) return lst_this.Concat(lst_other).ToList();
            }

            if (methodname == MsdnMethodName.Contains)
            {
                // Keeps the items of lst_this that also occur in lst_other, so the result is a
                // filtered list rather than a single flag.
                return lst_this.Where(x => lst_other.Contains(x)).ToList();

            }

            if (methodname == MsdnMethodName.Count)
            {
                return XElement.ToListObject(lst_this.Count);
            }

            if (methodname == MsdnMethodName.DefaultIfEmpty)
            {
                if (lst_other != null)
                {
                    if (!lst_this.Any()) return lst_other;
                }
                else
                {
                    return new List<object> { null };
                }
            }

            if (methodname == MsdnMethodName.Distinct)
            {
                // Each item is swapped for a comparable key before Distinct runs: a Revit element
                // for McxConverter.ToIdLink, an McElement for its Id, and an ElementId for its
                // IntegerValue. The keys are what is returned, so two ElementIds with value 5
                // become a single 5.
                return lst_this.Select(x => (x is Autodesk.Revit.DB.Element) ?
                McxConverter.ToIdLink((Autodesk.Revit.DB.Element)x) :
                (x is McElement) ?
                ((McElement)x).Id : (x is Autodesk.Revit.DB.ElementId) ?
                ((Autodesk.Revit.DB.ElementId)x).IntegerValue : x).Distinct().ToList();
            }

            if (methodname == MsdnMethodName.ElementAt)
            {
                int i = int.Parse(lst_other[0].ToString());
                return XElement.ToListObject(lst_this.ElementAt(i));
            }

            if (methodname == MsdnMethodName.ElementAtOrDefault)
            {
                int i = int.Parse(lst_other[0].ToString());
                var el = lst_this.ElementAtOrDefault(i);
                // A null item and an index past the end both return lst_other itself, which is the
                // argument list, not a default value.
                if (el == null)
                {
                    return lst_other;
                }
                else
                {
                    return XElement.ToListObject(el);
                }
            }

            if (methodname == MsdnMethodName.First)
            {
                return XElement.ToListObject(lst_this.First());
            }

            if (methodname == MsdnMethodName.Last)
            {
                return XElement.ToListObject(lst_this.Last());
            }

            if (methodname == MsdnMethodName.GetRange)
            {
                // The first argument is the start index and the second is the count, so [a,b,c,d]
                // with ("1","2") gives [b,c].
                int a = int.Parse(lst_other[0].ToString());
                int b = int.Parse(lst_other[1].ToString());
                return lst_this.GetRange(a, b);
            }

            if (methodname == MsdnMethodName.IndexOf)
            {
                return XElement.ToListObject(lst_other.Select(x => lst_this.IndexOf(x)).ToList());
                
            }

            if (methodname == MsdnMethodName.Intersect)
            {
                return XElement.ToListObject(lst_this.Intersect(lst_other));
            }

            if (methodname == MsdnMethodName.Prepend)
            {
                // lst_res is the same instance as lst_other. The caller's argument list therefore
                // gets lst_this's items appended after its own, and that list is what is returned.
                var lst_res = lst_other;
                lst_res.AddRange(lst_this);
                return lst_res;
            }

            if (methodname == MsdnMethodName.RemoveAt)
            {
                lst_this.RemoveAt(int.Parse(lst_other[0].ToString()));
                return lst_this;
            }

            if (methodname == MsdnMethodName.Skip)
            {
                return lst_this.Skip(int.Parse(lst_other[0].ToString())).ToList();
            }

            if (methodname == MsdnMethodName.Sort)
            {
                lst_this.Sort();
                return lst_this;
            }

            if (methodname == MsdnMethodName.Sum)
            {
                // Each item is unboxed as double, so a boxed int or a string throws
                // InvalidCastException.
                return XElement.ToListObject(lst_this.Sum(x => (double)x));
            }

            if (methodname == MsdnMethodName.Take)
            {
                return lst_this.Take(int.Parse(lst_other[0].ToString())).ToList();
            }
            return lst_this;
        }
    }


}
