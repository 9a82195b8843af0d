/*
 * Call and Invoke test two geometry objects with ==, which uses any equality operator
 * GeometryObject declares and otherwise compares reference identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1268
    {
        internal static bool Call(GeometryObject left, GeometryObject right) => left == right;

        internal static bool Invoke(GeometryObject left, GeometryObject right) => left == right;
    }
}
