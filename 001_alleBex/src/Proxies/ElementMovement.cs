/*
 * Moves an element by the line's Direction times distance, so direction (1,0,0) with distance 2
 * shifts it by (2,0,0).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementMovement
    {
        internal static void MoveAlong(Element element, Line line, double distance) => ElementTransformUtils.MoveElement(element.Document, element.Id, line.Direction.Multiply(distance));
    }
}
