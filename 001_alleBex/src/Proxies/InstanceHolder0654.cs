/*
 * Replaces the ViewPlacementInfos of an AnnotationBuilderBase with a dictionary that maps string
 * keys to AnnotationRecord arrays.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0654
    {
        internal static void Invoke(AnnotationBuilderBase builder, Dictionary<string, AnnotationRecord[]> placementInfos) => builder.ViewPlacementInfos = placementInfos;
    }
}
