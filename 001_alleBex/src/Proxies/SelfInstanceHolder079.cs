/*
 * Invoke and Call both assign the given name to the Name of a SheetInfo.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder079
    {
        internal static void Invoke(SheetInfo sheetInfo, string name) => sheetInfo.Name = name;

        internal static void Call(SheetInfo sheetInfo, string name) => sheetInfo.Name = name;
    }
}
