/*
 * Returns how many keys the placement info dictionary holds.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SharedHolder492
    {
        internal static int Get(Dictionary<string, AnnotationRecord[]> placementInfos) => placementInfos.Count;
    }
}
