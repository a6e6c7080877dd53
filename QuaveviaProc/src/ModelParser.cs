/*
 * Two small enums: an atom kind, text or parameter, and a model scope.
 */
using Quavevia.Revit.DB;
using static Quavevia.Revit.DB.ReflectEnum;
using Revit = Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    internal enum AtomType { Text, Parameter }
    internal enum ModelType { Current, Link, CurrentLink }
}
