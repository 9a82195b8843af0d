/*
 * Both methods return the plane that the planar patch lies on, read from its Plane property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder643
    {
        internal static Plane Call(PlanarPatch patch) => patch.Plane;

        internal static Plane Invoke(PlanarPatch patch) => patch.Plane;
    }
}
