/*
 * Returns the number of SheetInfo entries as a long, through the array's LongLength.
 */
namespace alleBex
{
    internal static class ThirdItemArrayLength
    {
        internal static long GetLength(SheetInfo[] packages) => packages.LongLength;
    }
}
