/*
 * Sets the column descriptor's IsComputed flag to the given value.
 */
namespace alleBex
{
    internal static class Slot0242
    {
        internal static void Invoke(ColumnDescriptor descriptor, bool value) => descriptor.IsComputed = value;
    }
}
