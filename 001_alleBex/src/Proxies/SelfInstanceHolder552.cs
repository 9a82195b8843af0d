/*
 * Returns the Name string of a split container's configuration data.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder552
    {
        internal static string GetName(SplitContainerControlData data) => data.Name;
    }
}
