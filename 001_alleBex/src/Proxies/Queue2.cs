/*
 * Reads an element's Location; Call and Invoke match, and point or curve data needs a cast to
 * LocationPoint or LocationCurve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Queue2
    {
        internal static Location Call(Element element) => element.Location;

        internal static Location Invoke(Element element) => element.Location;
    }
}
