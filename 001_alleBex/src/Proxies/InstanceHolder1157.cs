/*
 * Sets the position point of a placement result; Get and Invoke both perform this same write.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1157
    {
        internal static void Get(AnnotationPlacer.PlacementResult placement, XYZ position) => placement.Position = position;

        internal static void Invoke(AnnotationPlacer.PlacementResult placement, XYZ position) => placement.Position = position;
    }
}
