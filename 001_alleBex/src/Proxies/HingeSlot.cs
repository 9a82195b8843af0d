/*
 * Reads the UserSelectedReferences array of Revit references held by a ParallelMepPicker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HingeSlot
    {
        internal static Reference[] GetUserSelectedReferences(ParallelMepPicker picker) => picker.UserSelectedReferences;
    }
}
