/*
 * Casts a Location to LocationCurve; a point-based location throws InvalidCastException, while a
 * null passes through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveCaster2
    {
        internal static LocationCurve CastToLocationCurve(Location location) => (LocationCurve)location;
    }
}
