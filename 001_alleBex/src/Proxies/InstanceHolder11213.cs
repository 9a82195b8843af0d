/*
 * Creates a sketch plane from a reference. Because this changes the model, it needs an open
 * transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11213
    {
        internal static SketchPlane Invoke(Document document, Reference reference) => SketchPlane.Create(document, reference);
    }
}
