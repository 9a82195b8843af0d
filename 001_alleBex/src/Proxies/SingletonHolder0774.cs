/*
 * Builds a new Revit XYZ from three coordinates. Invoke and Call are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0774
    {
        internal static XYZ Invoke(double x, double y, double z) => new XYZ(x, y, z);

        internal static XYZ Call(double x, double y, double z) => new XYZ(x, y, z);
    }
}
