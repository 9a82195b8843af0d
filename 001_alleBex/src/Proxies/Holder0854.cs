/*
 * Rotates one element in the document about the axis line by the given angle in radians.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0854
    {
        internal static void Invoke(Document document, ElementId elementId, Line axis, double angle) => ElementTransformUtils.RotateElement(document, elementId, axis, angle);
    }
}
