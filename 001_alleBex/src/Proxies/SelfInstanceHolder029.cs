/*
 * Adds a named list of annotation records to the group dictionary. Dictionary.Add throws
 * ArgumentException if the name is already present.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder029
    {
        internal static void Call(Dictionary<string, List<AnnotationRecord>> groups, string name, List<AnnotationRecord> records) => groups.Add(name, records);
    }
}
