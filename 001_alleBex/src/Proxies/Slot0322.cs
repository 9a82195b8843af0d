/*
 * Returns the Assembly held by the metadata object.
 */
using System.Reflection;

namespace alleBex
{
    internal static class Slot0322
    {
        internal static Assembly Invoke(AssemblyMetadata metadata) => metadata.Assembly;
    }
}
