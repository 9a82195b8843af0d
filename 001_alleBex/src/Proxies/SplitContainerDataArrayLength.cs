/*
 * Returns the element count of a split container data array as a long.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SplitContainerDataArrayLength
    {
        internal static long GetLength(SplitContainerControlData[] data) => data.LongLength;
    }
}
