/*
 * Runs the action once for each ElementId in list order, including duplicates.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder01612
    {
        internal static void Invoke(List<ElementId> ids, Action<ElementId> action) => ids.ForEach(action);
    }
}
