/*
 * Assigns the Action in an AnnotationBuilderBase's CloseSheetOnGenerationComplete; Call and Invoke
 * match, and each replaces the stored action rather than adding another.
 */
using System;

namespace alleBex
{
    internal static class Hollow3
    {
        internal static void Call(AnnotationBuilderBase builder, Action action) => builder.CloseSheetOnGenerationComplete = action;

        internal static void Invoke(AnnotationBuilderBase builder, Action action) => builder.CloseSheetOnGenerationComplete = action;
    }
}
