/*
 * Creates an empty dictionary of annotation record lists whose string keys are compared with the
 * given comparer, such as a case-insensitive one.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder492
    {
        internal static Dictionary<string, List<AnnotationRecord>> Invoke(StringComparer comparer) => new Dictionary<string, List<AnnotationRecord>>(comparer);
    }
}
