/*
 * Returns the array of element intersection tests held by a duct segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0607
    {
        internal static ElementIntersection[] Invoke(DuctSegment segment) => segment.IntersectionTests;
    }
}
