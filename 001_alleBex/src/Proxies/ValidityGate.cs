/*
 * Tests a route result: true only when the result, its Point and its PointReference are all
 * non-null, checked left to right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ValidityGate
    {
        internal static bool IsValid(FabricationRouter.RouteResult result) => result != null && result.Point != null && result.PointReference != null;
    }
}
