/*
 * Returns the set of warning texts that an annotation placer has already shown.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0884
    {
        internal static HashSet<string> Call(AnnotationPlacer placer) => placer.ShownWarnings;
    }
}
