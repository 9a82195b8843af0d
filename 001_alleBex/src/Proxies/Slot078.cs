/*
 * Creates a Revit UV bounding box; the arguments come in the order minimum U, minimum V, maximum
 * U, maximum V.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot078
    {
        internal static BoundingBoxUV Invoke(double minU, double minV, double maxU, double maxV) => new BoundingBoxUV(minU, minV, maxU, maxV);
    }
}
