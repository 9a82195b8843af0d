/*
 * Builds a translation transform from a vector. With origin (10, 0, 0), the point (1, 2, 3) maps
 * to (11, 2, 3).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07913
    {
        internal static Transform Invoke(XYZ origin) => Transform.CreateTranslation(origin);
    }
}
