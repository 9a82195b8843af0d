/*
 * Creates an elevation view at the given index of an elevation marker, using the plan view id;
 * this changes the document, so it needs an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElevationViewFactory
    {
        internal static ViewSection Call(ElevationMarker marker, Document document, ElementId planId, int index) => marker.CreateElevation(document, planId, index);
    }
}
