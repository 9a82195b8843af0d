/*
 * Both methods return the Reference of a Revit Point, so either name gives the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ResourceLocator
    {
        internal static Reference Call(Point point) => point.Reference;

        internal static Reference Invoke(Point point) => point.Reference;
    }
}
