/*
 * Returns the Name of the given selection filter updater rule.
 */
namespace alleBex
{
    internal static class SingletonHolder0343
    {
        internal static string Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule rule) => rule.Name;
    }
}
