/*
 * Creates a new, empty memory stream that grows as it is written.
 */
using System.IO;

namespace alleBex
{
    internal static class InstanceHolder764
    {
        internal static MemoryStream Invoke() => new MemoryStream();
    }
}
