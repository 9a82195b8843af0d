/*
 * Appends an annotation record to the end of a list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Discount
    {
        internal static void Call(List<AnnotationRecord> records, AnnotationRecord record) => records.Add(record);
    }
}
