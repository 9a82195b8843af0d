/*
 * Returns the ids of elements an updater call reports as modified.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder852
    {
        internal static ICollection<ElementId> Invoke(UpdaterData data) => data.GetModifiedElementIds();
    }
}
