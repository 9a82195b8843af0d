/*
 * Returns the XYZ point that a ParallelMepPicker exposes as GeometryWeightedCenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0223
    {
        internal static XYZ GetGeometryWeightedCenter(ParallelMepPicker picker) => picker.GeometryWeightedCenter;
    }
}
