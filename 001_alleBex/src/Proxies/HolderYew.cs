/*
 * Returns the ids of elements deleted in the change that the current updater run is handling.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderYew
    {
        internal static ICollection<ElementId> Invoke(UpdaterData data) => data.GetDeletedElementIds();
    }
}
