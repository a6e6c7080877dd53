// Stand-in for the host's BuiltInCategory (RevitAPI): the categories the code names.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericModel,
        OST_MechanicalEquipment,
        OST_Casework,
    }
}
