/*
 * Copies elements within one document, offset by the line's direction multiplied by the distance.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementCopier
    {
        /// <summary>
        /// A direction of (0,1,0) and a distance of 3 give an offset of (0,3,0); the IDs of the new
        /// copies come back.
        /// </summary>
        internal static ICollection<ElementId> CopyAlongLine(Document document, ICollection<ElementId> elementIds, Line line, double distance) => ElementTransformUtils.CopyElements(document, elementIds, line.Direction.Multiply(distance));
    }
}
