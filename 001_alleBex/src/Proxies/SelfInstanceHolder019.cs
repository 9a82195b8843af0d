/*
 * Creates a new, empty list of AnnotationRecord items on every call.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder019
    {
        internal static List<AnnotationRecord> Invoke() => new List<AnnotationRecord>();
    }
}
