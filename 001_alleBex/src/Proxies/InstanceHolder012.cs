/*
 * Reads the PlanarFaceSelector that a ParallelMepPicker exposes as its FaceFinder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder012
    {
        internal static PlanarFaceSelector GetFaceFinder(ParallelMepPicker picker) => picker.FaceFinder;
    }
}
