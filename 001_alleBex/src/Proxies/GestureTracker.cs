/*
 * Moves one element in the document by the given translation vector; this needs an open
 * transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GestureTracker
    {
        internal static void Invoke(Document document, ElementId elementId, XYZ translation) => ElementTransformUtils.MoveElement(document, elementId, translation);
    }
}
