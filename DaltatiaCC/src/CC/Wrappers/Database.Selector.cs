using Autodesk.Revit.DB;

namespace Daltatia.CC.Wrappers
{
  internal partial class Database
  {
    internal class Selector
    {
      /// <summary>
      /// The solid whose volume is compared: the solid itself, as the host gives its volume.
      /// </summary>
      internal static Solid ComputeVolume(Solid e) => e;
    }
  }
}
