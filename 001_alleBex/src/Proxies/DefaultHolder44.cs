/*
 * Looks up the annotation records grouped under a name; on a miss, false comes back and records is
 * set to null.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class DefaultHolder44
    {
        internal static bool Call(Dictionary<string, List<AnnotationRecord>> groups, string name, ref List<AnnotationRecord> records) => groups.TryGetValue(name, out records);
    }
}
