/*
 * Returns the PackageSheetTransactionFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder1072
    {
        internal static string Get() => Properties.Resources.PackageSheetTransactionFormat;
    }
}
