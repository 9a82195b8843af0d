using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder0537
    {
        /// <summary>
        /// Returns the expanded form of the sleeve family file path as the definition provides it.
        /// </summary>
        internal static string Get(SleevePlacementDefinition definition) => definition.SleeveFamilyFilePathExpanded;
    }
}
