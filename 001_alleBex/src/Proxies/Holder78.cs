/*
 * Returns the annotation builder's PlacementErrorMessages list of strings.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder78
    {
        internal static List<string> Invoke(AnnotationBuilderBase builder) => builder.PlacementErrorMessages;
    }
}
