/*
 * Reads the XYZ point of a Revit intersection result. The five methods are identical forwarders,
 * so any of them gives the same point for the same result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder182
    {
        internal static XYZ Invoke(IntersectionResult result) => result.XYZPoint;

        internal static XYZ Call(IntersectionResult result) => result.XYZPoint;

        internal static XYZ Get(IntersectionResult result) => result.XYZPoint;

        internal static XYZ GetXyzPoint(IntersectionResult result) => result.XYZPoint;

        internal static XYZ ResultPoint(IntersectionResult result) => result.XYZPoint;
    }
}
