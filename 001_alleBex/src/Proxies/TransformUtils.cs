/*
 * Moves and rotates Revit elements by forwarding to ElementTransformUtils; as Revit model edits,
 * each call needs an open transaction on the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransformUtils
    {
        /// <summary>
        /// Revit takes the angle in radians about the given line as axis; translations are in
        /// internal feet.
        /// </summary>
        internal static void RotateElements(Document document, ICollection<ElementId> elementIds, Line axis, double angle) => ElementTransformUtils.RotateElements(document, elementIds, axis, angle);

        internal static void MoveElements(Document document, ICollection<ElementId> elementIds, XYZ translation) => ElementTransformUtils.MoveElements(document, elementIds, translation);

        internal static void MoveElement(Document document, ElementId elementId, XYZ translation) => ElementTransformUtils.MoveElement(document, elementId, translation);

        /// <summary>
        /// MoveBy and RotateAbout take the document and id from the element itself, so callers pass
        /// only the element.
        /// </summary>
        internal static void MoveBy(Element element, XYZ translation) => ElementTransformUtils.MoveElement(element.Document, element.Id, translation);

        internal static void RotateAbout(Element element, Line axis, double angle) => ElementTransformUtils.RotateElement(element.Document, element.Id, axis, angle);
    }
}
