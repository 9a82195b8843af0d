/*
 * Returns the Valid and Invalid string sets exposed by AnnotationBuilderBase.InvalidTitleBlocks.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Mesh2
    {
        internal static (HashSet<string> Valid, HashSet<string> Invalid) Invoke() => AnnotationBuilderBase.InvalidTitleBlocks;
    }
}
