using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxElement
    {
        public static McElement ToMc(this Element el) => new McElement(el);

        public static McElement ToMc(this Element el, RevitLinkInstance link) => new McElement(el, link);

        /// <summary>
        /// The element of the active document an id text names ("12", or "5/12" for element 12 of the model
        /// link instance 5 places); a text that names none gives an McElement that is not valid.
        /// </summary>
        public static McElement ToMc(this string id)
        {
            var ids = (id ?? "").Trim().Split('/');
            if (ids.Length > 2 || !ids.All(x => int.TryParse(x, out _)))
                return new McElement(null, null, false);
            var el = McDocument.ActiveDocument.GetElement(new ElementId(int.Parse(ids[0])));
            if (ids.Length == 1)
                return new McElement(el, null, false);
            var link = el as RevitLinkInstance;
            return new McElement(link?.GetLinkDocument()?.GetElement(new ElementId(int.Parse(ids[1]))), link);
        }

        /// <summary>
        /// The valid elements of a list text ("12•5/12").
        /// </summary>
        public static List<McElement> ToMcList(string ids) => McxMath.ToListText(ids).Select(x => x.ToMc()).Where(IsValid).ToList();

        public static ElementType GetTypeElement(this Element el) => McxElementType.GetTypeElement(el);

        /// <summary>
        /// An element can be changed when it stands in the host's model, not in a linked one.
        /// </summary>
        public static bool IsEditable(this Element el) => el.Document != null && !el.Document.IsLinked;

        public static string GetTypeName(this Element el) => el.GetTypeElement()?.Name ?? "";

        public static string Mark(this Element el) => Value(el, BuiltInParameter.ALL_MODEL_MARK);

        public static string Comments(this Element el) => Value(el, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);

        public static string MarkType(this Element el) => Value(TypeOf(el), BuiltInParameter.ALL_MODEL_TYPE_MARK);

        public static string CommentsType(this Element el) => Value(TypeOf(el), BuiltInParameter.ALL_MODEL_TYPE_COMMENTS);

        public static string DescriptionType(this Element el) => Value(TypeOf(el), BuiltInParameter.ALL_MODEL_DESCRIPTION);

        public static string ModelType(this Element el) => Value(TypeOf(el), BuiltInParameter.ALL_MODEL_MODEL);

        public static Element ToElement(this ElementId id) => McDocument.ActiveDocument.GetElement(id);

        public static Element ToElement(this ElementId id, Document doc) => doc.GetElement(id);

        /// <summary>
        /// The element's type; a type is its own.
        /// </summary>
        private static Element TypeOf(Element el) => el as ElementType ?? el.GetTypeElement();

        private static string Value(Element el, BuiltInParameter bip) => el?.get_Parameter(bip)?.AsString() ?? "";
    }
}
