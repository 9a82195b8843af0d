/*
 * Compares two BranchRouteBuilder.CachedValueType values with the != operator, so AreEqual gives
 * true exactly when they differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ColorEqualityHelper
    {
        internal static bool AreEqual(BranchRouteBuilder.CachedValueType left, BranchRouteBuilder.CachedValueType right) => left != right;
    }
}
