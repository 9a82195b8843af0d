/*
 * Sets the plane of a run layout; the layout keeps the plane object it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneAssigner
    {
        internal static void Invoke(RunLayout layout, Plane plane) => layout.Plane = plane;
    }
}
