/*
 * Builds a Revit plane from a normal and an origin through three methods with identical bodies.
 * The normal comes first, so swapping the arguments yields a different plane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder756
    {
        internal static Plane Call(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);

        internal static Plane Create(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);

        internal static Plane Invoke(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);
    }
}
