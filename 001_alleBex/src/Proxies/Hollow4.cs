/*
 * Creates a new, empty list of Revit XYZ points.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Hollow4
    {
        internal static List<XYZ> Invoke() => new List<XYZ>();
    }
}
