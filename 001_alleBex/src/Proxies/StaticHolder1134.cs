/*
 * Reads the origin point of a Revit transform; the three methods are interchangeable, and each
 * returns the transform's Origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1134
    {
        internal static XYZ Call(Transform transform) => transform.Origin;

        internal static XYZ Apply(Transform transform) => transform.Origin;

        internal static XYZ Invoke(Transform transform) => transform.Origin;
    }
}
