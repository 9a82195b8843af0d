/*
 * Reads the Header point of an AnnotationPlacer.PlacementResult as an XYZ.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HollowHarbor
    {
        internal static XYZ Invoke(AnnotationPlacer.PlacementResult placement) => placement.Header;
    }
}
