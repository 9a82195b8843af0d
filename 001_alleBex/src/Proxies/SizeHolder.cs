using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SizeHolder
    {
        internal static Line Invoke(InsulationGeometry geometry) => geometry.Line;
    }
}
