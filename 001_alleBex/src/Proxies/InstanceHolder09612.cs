/*
 * Returns a run layout's orientation as a pair of Revit XYZ values, in tuple order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder09612
    {
        internal static (XYZ, XYZ) Invoke(RunLayout layout) => layout.Orientation;
    }
}
