/*
 * Moves an element by a translation vector within its own document; Revit requires an open
 * transaction for the move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MoveHolder
    {
        internal static void Execute(Element element, XYZ translation) => ElementTransformUtils.MoveElement(element.Document, element.Id, translation);
    }
}
