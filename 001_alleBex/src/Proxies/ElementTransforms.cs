/*
 * Moves an element by a vector or rotates it about an axis line through ElementTransformUtils; the
 * angle is in radians, so Math.PI / 2 turns a quarter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTransforms
    {
        internal static void Move(Element element, XYZ translation) => ElementTransformUtils.MoveElement(element.Document, element.Id, translation);

        internal static void Rotate(Element element, Line axis, double angle) => ElementTransformUtils.RotateElement(element.Document, element.Id, axis, angle);
    }
}
