/*
 * Returns the SheetSpoolDisplayName string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0403
    {
        internal static string Get() => Properties.Resources.SheetSpoolDisplayName;
    }
}
