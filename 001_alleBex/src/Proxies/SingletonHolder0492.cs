/*
 * Creates a new, empty list of element intersections on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0492
    {
        internal static List<ElementIntersection> Invoke() => new List<ElementIntersection>();
    }
}
