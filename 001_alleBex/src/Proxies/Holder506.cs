/*
 * Returns the instance's geometry with the instance transform applied, in model coordinates.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder506
    {
        internal static GeometryElement Invoke(GeometryInstance instance) => instance.GetInstanceGeometry();
    }
}
