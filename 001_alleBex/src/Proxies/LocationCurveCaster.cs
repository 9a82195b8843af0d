/*
 * Views a Revit Location as a LocationCurve, giving null for any other kind of location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveCaster
    {
        internal static LocationCurve TryCastToLocationCurve(Location location) => location as LocationCurve;
    }
}
