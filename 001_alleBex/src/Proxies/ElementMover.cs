/*
 * Copies or moves an element by a translation through ElementTransformUtils, or sets a
 * point-located element's position outright; CopyElement returns the ids of the copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementMover
    {
        internal static ICollection<ElementId> CopyElement(Element element, XYZ translation) => ElementTransformUtils.CopyElement(element.Document, element.Id, translation);

        internal static void MoveElement(Element element, XYZ translation) => ElementTransformUtils.MoveElement(element.Document, element.Id, translation);

        /// <summary>
        /// Sets an absolute position, not an offset; the cast throws when Location is not a
        /// LocationPoint.
        /// </summary>
        internal static void MoveTo(Element element, XYZ location) => ((LocationPoint)element.Location).Point = location;
    }
}
