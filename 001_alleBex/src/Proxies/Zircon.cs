/*
 * Returns the area of a planar face.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Zircon
    {
        internal static double Invoke(PlanarFace face) => face.Area;
    }
}
