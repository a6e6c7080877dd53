/*
 * A generic ordered-dictionary contract: Add returns the index of the new entry, Insert places an
 * entry at a position, and the typed index indexer hides the untyped one.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using static Quavevia.Revit.DB.ReflectEnum;
using Revit = Autodesk.Revit.DB;
using static System.Math;
using Quavevia.Revit.DB;

namespace Quavevia.Proc.McParser
{
    public interface IOrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IOrderedDictionary
    {
        int Add(TKey key, TValue value);
        void Insert(int index, TKey key, TValue value);

        new TValue this[int index] { get; set; }
    }
}
