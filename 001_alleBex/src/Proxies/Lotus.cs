/*
 * Returns the ViewPlacementInfos dictionary of an annotation builder, keyed by string.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Lotus
    {
        internal static Dictionary<string, AnnotationRecord[]> Invoke(AnnotationBuilderBase builder) => builder.ViewPlacementInfos;
    }
}
