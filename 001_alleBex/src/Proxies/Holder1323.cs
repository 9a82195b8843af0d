/*
 * Both methods return the IDs of elements added in the change that triggered the updater, read
 * from UpdaterData.GetAddedElementIds.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1323
    {
        internal static ICollection<ElementId> Invoke(UpdaterData data) => data.GetAddedElementIds();

        internal static ICollection<ElementId> Call(UpdaterData data) => data.GetAddedElementIds();
    }
}
