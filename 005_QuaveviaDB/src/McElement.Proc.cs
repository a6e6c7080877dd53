using System;
using System.Collections.Generic;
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

        // The element's geometry: the host stand-in holds none yet (issue 7 writes these).
        public XYZ MidPoint() => throw new NotImplementedException();
        public Curve BaseCurve() => throw new NotImplementedException();
        public XYZ GetLocationPoint() => throw new NotImplementedException();
        public Solid GetSolid() => throw new NotImplementedException();
        public Solid GetSolid(GeometryVisibility visibility) => throw new NotImplementedException();
        public BoundingBoxXYZ GetBoundingBoxXYZ() => throw new NotImplementedException();
        public Outline ToOutline() => throw new NotImplementedException();
        public List<Curve> GetCurves() => throw new NotImplementedException();
    }
}
