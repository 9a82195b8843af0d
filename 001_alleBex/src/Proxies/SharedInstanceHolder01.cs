/*
 * Both methods return the instance's Transform, which maps its symbol geometry into the containing
 * coordinates.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder01
    {
        internal static Transform Call(GeometryInstance instance) => instance.Transform;

        internal static Transform Invoke(GeometryInstance instance) => instance.Transform;
    }
}
