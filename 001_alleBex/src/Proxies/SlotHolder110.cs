/*
 * Applies the given factory to an annotation record and returns the viewport placement it builds.
 */
using System;

namespace alleBex
{
    internal static class SlotHolder110
    {
        internal static ViewportPlacement Call(Func<AnnotationRecord, ViewportPlacement> factory, AnnotationRecord record) => factory(record);
    }
}
