/*
 * Sets whether the given ColumnDescriptor is ordered by writing its IsOrdered flag.
 */
namespace alleBex
{
    internal static class ColumnOptionSetter
    {
        internal static void Invoke(ColumnDescriptor descriptor, bool value) => descriptor.IsOrdered = value;
    }
}
