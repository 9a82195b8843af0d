/*
 * Gives the Center of a PlanarPatch as a UV point. Both methods read the same property and return
 * the same value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Cusp
    {
        internal static UV Call(PlanarPatch patch) => patch.Center;

        internal static UV Invoke(PlanarPatch patch) => patch.Center;
    }
}
