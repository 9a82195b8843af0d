/*
 * Returns the InsulationThickness of an InsulatedSegment as a double value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0687
    {
        internal static double Call(InsulatedSegment segment) => segment.InsulationThickness;
    }
}
