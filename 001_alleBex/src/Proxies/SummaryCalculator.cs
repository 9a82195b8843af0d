/*
 * Returns the resource string Properties.Resources.PackageSheetTitle, read again on each call.
 */
namespace alleBex
{
    internal static class SummaryCalculator
    {
        internal static string Invoke() => Properties.Resources.PackageSheetTitle;
    }
}
