namespace Quavevia.Revit.DB
{
    public static class ReflectEnum
    {
    }
}
