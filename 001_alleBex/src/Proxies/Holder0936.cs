/*
 * Gets a Revit reference to the sketch plane's underlying plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0936
    {
        internal static Reference Invoke(SketchPlane sketchPlane) => sketchPlane.GetPlaneReference();
    }
}
