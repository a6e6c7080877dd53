/*
 * Wraps any object for display, computing a text label from its type.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System;

namespace Quavevia.Proc.Forms
{
    public class XComboType
    {
        public object Obj { get; set; } = null;
        public string Value { get; set; }


        public XComboType(object obj)
        {
            // An McElement is unwrapped, so Obj and the label refer to its Element. A null obj
            // reaches GetType below and throws.
            if (obj is McElement)
                obj = ((McElement)obj).Element;


            Obj = obj;

            string type = "";

            // A Type is labelled by its own FullName, not by the type of the Type object.
            if (obj is Type)
                type = ((Type)obj).FullName;
            else
                type = obj.GetType().ToString();



            // Elements get their built-in category appended, as "TypeName (Category)".
            if (obj is Element)
                type = type + " (" + McxElement.BuiltCategory((Element)obj).ToString() + ")";

            Value = type;
        }
    }
}
