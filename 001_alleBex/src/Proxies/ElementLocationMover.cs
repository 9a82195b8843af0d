/*
 * Moves an element's Location by an offset vector and returns the bool that Revit gives back for
 * the move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementLocationMover
    {
        internal static bool Move(Element element, XYZ offset) => element.Location.Move(offset);
    }
}
