/*
 * Returns builder.CloseSheetOnGenerationComplete as an Action that the caller can run later.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder494
    {
        internal static Action Invoke(AnnotationBuilderBase builder) => builder.CloseSheetOnGenerationComplete;
    }
}
