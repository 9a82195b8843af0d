/*
 * Returns the IsOrdered flag of a column descriptor, as stored.
 */
namespace alleBex
{
    internal static class InstanceHolder813
    {
        internal static bool Invoke(ColumnDescriptor descriptor) => descriptor.IsOrdered;
    }
}
