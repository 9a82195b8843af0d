/*
 * Returns the XYZ Point stored in an element point record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementPointLocator
    {
        internal static XYZ Call(ElementPoint point) => point.Point;
    }
}
