/*
 * Sets the header point of a placement result; Get and Invoke both perform this write and return
 * nothing.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1127
    {
        internal static void Get(AnnotationPlacer.PlacementResult placement, XYZ header) => placement.Header = header;

        internal static void Invoke(AnnotationPlacer.PlacementResult placement, XYZ header) => placement.Header = header;
    }
}
