/*
 * Compares two geometry objects with the != operator that applies to GeometryObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LengthComparer
    {
        /// <summary>
        /// Get, Invoke, IsLongerThan, Call and Create all return the same result, which is true
        /// when the two objects are unequal. No length is measured in any of them.
        /// </summary>
        internal static bool Get(GeometryObject left, GeometryObject right) => left != right;

        internal static bool Invoke(GeometryObject left, GeometryObject right) => left != right;

        internal static bool IsLongerThan(GeometryObject left, GeometryObject right) => left != right;

        internal static bool Call(GeometryObject left, GeometryObject right) => left != right;

        internal static bool Create(GeometryObject left, GeometryObject right) => left != right;
    }
}
