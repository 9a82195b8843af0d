/*
 * Reads the ParallelMEPParts array of ElementBand entries held by a ParallelMepPicker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0118
    {
        internal static ElementBand[] GetParallelMEPParts(ParallelMepPicker picker) => picker.ParallelMEPParts;
    }
}
