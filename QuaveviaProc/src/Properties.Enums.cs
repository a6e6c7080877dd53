/*
 * Declares the keyword sets used by Properties as nested enums: point positions, face sides,
 * targets, directions, element property names, operations and constants. It also holds a private
 * filter that returns the Ids of candidate elements whose solid meets any curve of a given
 * element. That filter first narrows the candidates by outline overlap before building solids. Its
 * results are deferred LINQ queries, so the els and offset fields are read when the result is
 * enumerated.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// ByPointType
        /// </summary>
        internal enum ByPointType
        {
            /// <summary>
            /// Values are numbered from 0 in declaration order here and in the other enums, so
            /// inserting a member mid-list changes the numbers of all later members.
            /// </summary>
            Start,
            End,
            Location,
            Middle,
            Invalid
        }
        /// <summary>
        /// BySft
        /// </summary>
        internal enum BySft
        {
            /// <summary>
            /// Side, top and bottom match the FacesSide, FacesTop and FacesBottom entries further
            /// down.
            /// </summary>
            Side,
            Top,
            Bottom,
            Invalid
        }

        /// <summary>
        /// ByTo
        /// </summary>
        internal enum ByTo
        {
            /// <summary>
            /// Invalid sits among the other members, so new members are appended after FromRoom
            /// rather than before Invalid.
            /// </summary>
            Type,
            Category,
            Solid,
            Curves,
            BaseCurve,
            Family,
            Row,
            Room,
            BoundingBox,
            Face,
            Invalid,
            Point,
            RayNormal,
            Boundary,
            Space,
            Area,
            ToRoom,
            FromRoom,
        }

        /// <summary>
        /// DirectionType
        /// </summary>
        internal enum DirectionType
        {
            /// <summary>
            /// Three axes on one line plus Normal, in the order X, Y, Z, Normal.
            /// </summary>
            X,Y,Z,
            Normal
        }

        /// <summary>
        /// ExtensionParameter
        /// </summary>
        internal enum ExtensionParameter
        {
            /// <summary>
            /// Both BuilthInCategory and BuiltInCategory are members with different values.
            /// </summary>
            Name,
            Id,
            ElementId,
            Level,
            Family,
            Category,
            BuilthInCategory,
            Group,
            Invalid,
            Class,
            Type,
            TypeId,
            FamilyId,
            ModelType,
            Comments,
            CommentsType,
            Mark,
            MarkType,
            GroupId,
            GroupBaseId,
            BuiltInCategory,
            DescriptionType,
            LevelId,
            WorksetId,
            Workset,


            /// <summary>
            /// Measured quantities follow the general element properties.
            /// </summary>
            Value,
            Volume,
            SurfaceArea,
            Area,

            /// <summary>
            /// Geometry members: solids, then faces split by side, then curves and curve loops.
            /// </summary>
            Solid,
            Solids,
            Faces,
            FacesTop,
            FacesSide,
            FacesBottom,

            Curves,
            BaseCurve,
            BaseCurveLoop,
            HoleCurveLoops,

            Symbol,
            SymbolId,


            /// <summary>
            /// Elevation, height and bounding-box members, followed by location and room relations.
            /// </summary>
            ElevTop,
            ElevBottom,
            ElevMiddle,
            Height,
            BoundingBoxMin,
            BoundingBoxMax,
            BoundingBoxMid,

            LocationPoint,
            LocationRotation,
            SolidCentroid,

            Room,
            Space,
            ToRoom,
            FromRoom

        }

        internal enum ReplacerText
        {
            /// <summary>
            /// Two members only: Type and This.
            /// </summary>
            Type,
            This,
        }

        /// <summary>
        /// SubAtom
        /// </summary>
        internal enum SubAtom
        {
            Count,
            First,
            Last,
            Split,
            Sum,
            Distinct,
            OrderBy,
            OrderByDescending,
            ThenBy,
            ThenByDescending,
            Contains,
            Min,
            Max,
            Where,
            ToDouble,
            ToString,
            Take,
            Skip,
            ElementAt,
            Reverse,
            Invalid,

            /// <summary>
            /// Separator and unit conversion members share lines; each name on a shared line is
            /// still a separate member.
            /// </summary>
            ToDot,
            ToComma,
            ToRvt,
            ToWin,
            ToM3, ToM2, ToMm, ToM,
            M2, M3, M,
            ToFt, ToFt2, ToFt3,

            Round, UnitSymbolType, UnitType, DisplayUnitType,

            ToInt,

            Add,

            Select,
            Replace,
            Parameter,

            ListTo,
            ToList,
            List,
            Separator,
            Format,
            Ampersand,
            Suppress,
            StartsWith,
            EndsWith,
            IsNullOrEmpty,
            IsNullOrWhiteSpace,

            PadLeft, PadRight, Substring,

            ToLower, ToUpper,

            Trim, TrimEnd, TrimStart,

            Math,

            ToDegrees, ToRadians,

            LastIndexOf, IndexOf,

            If,
            Foreach, EndForeach,

            RegexMatch,

            Truncate, TruncateTo,
            CultureInfo,
            size_lookup,
        }

        internal enum SubAtomE
        {
            /// <summary>
            /// Members whose names point to other elements, such as host, nested, dependent, linked
            /// and room or space relations.
            /// </summary>
            Id, Host, NestedElements, DependentElements,
            GetElementsBy, GetLinkElementsBy,
            Invalid,
            LevelBy, Room, ToRoom,FromRoom,
            Rooms, Space,
            UniqueId,
            LinkId,
            SetParameter,
            GetMassLinkBy, GetMassBy
        }
        /// <summary>
        /// SubAtomProp
        /// </summary>
        internal enum SubAtomProp
        {
            /// <summary>
            /// Invalid comes first here, so it is the default value (0) of this enum.
            /// </summary>
            Invalid, Class, Category, Type, TypeId, Family, FamilyId, ModelType, Comments, CommentsType,
            Mark,
            MarkType,
            Group, GroupId, GroupBaseId, BuiltInCategory, Name, DescriptionType, Level, LevelId, WorksetId, Workset,
            PluginPathUtils, PluginName
        }

        internal enum SubConstant
        {
            /// <summary>
            /// Invalid is first, so it is this enum's default value; the lowercase members are kept
            /// as spelled.
            /// </summary>
            Invalid, none, separator, empty, log, comma, dot
        }

        internal enum TypeDialogItems
        {
            /// <summary>
            /// Four kinds of item, numbered 0 to 3.
            /// </summary>
            Property,
            Parameter,
            McProperty,
            Enum
        }
        internal enum TypeObject
        {
            /// <summary>
            /// Two kinds only, Element and Object.
            /// </summary>
            Element, Object
        }

        private sealed partial class CurveIntersectionFilter
        {
            /// <summary>
            /// Candidate elements; must be set before a result is enumerated, since the queries
            /// read it lazily.
            /// </summary>
            internal IEnumerable<McElement> els;
            /// <summary>
            /// Distance applied to each curve of the probe element in
            /// GetIdsIntersectingOffsetCurves; the other method does not use it.
            /// </summary>
            internal double offset;

            /// <summary>
            /// A candidate passes when its outline overlaps or contains the probe's outline, its
            /// solid is valid, and at least one probe curve, turned into a line and shifted by
            /// offset, intersects that solid.
            /// </summary>
            internal IEnumerable<string> GetIdsIntersectingOffsetCurves(McElement x)
            {
                return from t in (from t in els
                         where McxOutline.IsIntersectOrContains(t.ToOutline(), x.ToOutline())
                         select t)
                       let sol = t.GetSolid()
                       where McxSolid.IsValid(sol) && (from z in x.GetCurves()
                             where McxIntersecting.IsIntersecting(sol, z.ToLine().Offset(offset))
                             select z).FirstOrDefault() != null
                       select t into a
                       select a.Id;
            }

            /// <summary>
            /// Same as the offset variant but tests each probe curve as it is, without conversion
            /// to a line or any offset.
            /// </summary>
            internal IEnumerable<string> GetIdsIntersectingCurves(McElement x)
            {
                return from t in (from t in els
                         where McxOutline.IsIntersectOrContains(t.ToOutline(), x.ToOutline())
                         select t)
                       let sol = t.GetSolid()
                       where McxSolid.IsValid(sol) && (from z in x.GetCurves()
                             where McxIntersecting.IsIntersecting(sol, z)
                             select z).FirstOrDefault() != null
                       select t into a
                       select a.Id;
            }
        }
    }
}
