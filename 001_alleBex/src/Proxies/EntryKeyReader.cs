/*
 * Returns the integer Id of a custom data entry.
 */
namespace alleBex
{
    internal static class EntryKeyReader
    {
        internal static int Invoke(CustomDataEntry entry) => entry.Id;
    }
}
