/*
 * Creates a reference plane in the given view from a bubble end, a free end and a cut vector; this
 * needs an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Publisher
    {
        internal static ReferencePlane Invoke(Autodesk.Revit.Creation.Document creation, XYZ bubbleEnd, XYZ freeEnd, XYZ cutVector, View view) => creation.NewReferencePlane(bubbleEnd, freeEnd, cutVector, view);
    }
}
