// Stand-in for the host's StorageType (RevitAPI): how a parameter holds its value.
namespace Autodesk.Revit.DB
{
    public enum StorageType { Integer = 1, Double = 2, String = 3, ElementId = 4 }
}
