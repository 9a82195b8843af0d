/*
 * Gives the numeric Id of a custom data entry.
 */
namespace alleBex
{
    internal static class CustomDataIdReader
    {
        internal static int Invoke(CustomDataEntry entry) => entry.Id;
    }
}
