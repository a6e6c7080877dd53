/*
 * Holds six independent double values behind plain get/set properties, along with two static
 * objects shared by every instance. The static constructor runs once, before the type is first
 * used. It first calls DatabaseRegInstance.SLV0fFIsptsZtjvFft17, then captures the active document
 * and builds fine-detail geometry options. If any of these steps throws, the runtime raises
 * TypeInitializationException and the type stays unusable afterwards.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System.Windows;
using Quavevia.Revit.UI;
using Daltatia.Instances;

namespace Daltatia.Listeners
{
    internal class FilterFieldListener
    {
        private double _Value1;
        private double _Value2;
        private double _Value3;
        private double _Value4;
        private double _Value5;
        private double _Value6;

        /// <summary>
        /// Typed as object, so readers must cast; these public fields can also be reassigned by any
        /// caller.
        /// </summary>
        public static object Document;
        public static object GeometryOptions;

        public double Value1
        {
            get => _Value1;
            set => _Value1 = value;
        }

        public double Value2
        {
            get => _Value2;
            set => _Value2 = value;
        }

        public double Value3
        {
            get => _Value3;
            set => _Value3 = value;
        }

        public double Value4
        {
            get => _Value4;
            set => _Value4 = value;
        }

        public double Value5
        {
            get => _Value5;
            set => _Value5 = value;
        }

        public double Value6
        {
            get => _Value6;
            set => _Value6 = value;
        }

        public FilterFieldListener()
        { }

        static FilterFieldListener()
        {
            DatabaseRegInstance.SLV0fFIsptsZtjvFft17();
            // Holds the document active at type initialization; it does not follow later changes
            // of the active document.
            Document = McDocument.ActiveDocument;
            // Fine detail level asks Revit for its most detailed geometry wherever these options
            // are used.
            GeometryOptions = new Options() { DetailLevel = ViewDetailLevel.Fine };
        }
    }
}
