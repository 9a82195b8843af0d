using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder012
    {
        internal static PlanarFaceSelector eca1be15dda8420c2373091f2099d2567d0(ParallelMepPicker picker) => picker.FaceFinder;
    }
}
