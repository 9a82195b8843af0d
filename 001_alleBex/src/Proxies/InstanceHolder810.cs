/*
 * Returns the saved splitter position stored in split container data.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder810
    {
        internal static int GetSplitterPosition(SplitContainerControlData data) => data.SplitterPosition;
    }
}
