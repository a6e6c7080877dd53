// Stand-in for the host's BuiltInCategory (RevitAPI): the categories the code names.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericModel,
        OST_MechanicalEquipment,
        OST_Casework,
        OST_Doors,
        OST_Windows,
        OST_SWallRectOpening,
        OST_ArcWallRectOpening,
        OST_CeilingOpening,
        OST_FloorOpening,
        OST_ColumnOpening,
        OST_StructuralFramingOpening,
        OST_RoofOpening,
        OST_ShaftOpening,
        OST_Mass,
        OST_Walls,
    }
}
