/*
 * Returns the FamilyItem held as DataItem on a PlacementTask.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class LinkBroker
    {
        internal static FamilyItem Invoke(PlacementTask task) => task.DataItem;
    }
}
