/*
 * Rotates the given elements together about an axis line by an angle in radians. The call needs an
 * open transaction.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder373
    {
        internal static void Invoke(Document document, ICollection<ElementId> elementIds, Line axis, double angle) => ElementTransformUtils.RotateElements(document, elementIds, axis, angle);
    }
}
