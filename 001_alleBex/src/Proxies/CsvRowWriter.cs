/*
 * Gives the Name of a custom data entry.
 */
namespace alleBex
{
    internal static class CsvRowWriter
    {
        internal static string Invoke(CustomDataEntry entry) => entry.Name;
    }
}
