/*
 * Builds a Revit rotation Transform about an axis through the origin, by an angle in radians;
 * Create and Invoke are identical. For example, the Z axis with an angle of π/2 maps (1,0,0) to
 * (0,1,0).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder172
    {
        internal static Transform Create(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);

        internal static Transform Invoke(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
    }
}
