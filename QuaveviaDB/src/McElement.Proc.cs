using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public partial class McElement
    {
        public McElement(Element element) : this(element, element?.Document, false)
        {
        }

        /// <summary>
        /// The element's id as formulas write it: "12" for an element of the host, "5/12" for element 12 of
        /// the model that link instance 5 places.
        /// </summary>
        public string Id => LinkElement == null ? Element?.Id.ToString() : LinkElement.Id + "/" + Element.Id;

        public override string ToString() => Id;

        public bool IsValid() => McxElement.IsValid(this);

        public bool IsValidType() => McxElementType.IsValidType(this);

        public ElementType GetTypeElement() => McxElementType.GetTypeElement(Element);

        /// <summary>
        /// The middle of the element's base curve, else its location point, else the middle of its box.
        /// </summary>
        public XYZ MidPoint() => BaseCurve()?.MidPoint() ?? GetLocationPoint() ?? GetBoundingBoxXYZ()?.MidPoint();

        /// <summary>
        /// The curve that places the element (a wall's or a pipe's), or null.
        /// </summary>
        public Curve BaseCurve() => (Element.Location as LocationCurve)?.Curve;

        public XYZ GetLocationPoint() => (Element.Location as LocationPoint)?.Point;

        public Solid GetSolid() => GetSolid(GeometryVisibility.Visible);

        /// <summary>
        /// The element's solids joined into one (its void forms for Void); null when it has none.
        /// </summary>
        public Solid GetSolid(GeometryVisibility visibility) => Element.get_Geometry(new Options { IncludeNonVisibleObjects = visibility == GeometryVisibility.Void })
            .OfType<Solid>().Where(x => (x.Visibility == Visibility.Invisible) == (visibility == GeometryVisibility.Void)).ToList().Union();

        public BoundingBoxXYZ GetBoundingBoxXYZ() => Element.get_BoundingBox(null);

        public Outline ToOutline() => McxOutline.ToOutline(GetBoundingBoxXYZ());

        /// <summary>
        /// The element's base curve and the curves among its geometry.
        /// </summary>
        public List<Curve> GetCurves() => new[] { BaseCurve() }.Concat(Element.get_Geometry(new Options()).OfType<Curve>()).Where(x => x != null).ToList();
    }
}
