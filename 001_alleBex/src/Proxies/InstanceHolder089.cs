/*
 * Reads the position point out of an annotation placement result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder089
    {
        internal static XYZ Invoke(AnnotationPlacer.PlacementResult placement) => placement.Position;
    }
}
