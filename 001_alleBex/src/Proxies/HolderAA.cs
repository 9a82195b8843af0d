/*
 * Returns the Properties.Resources.PackageValidationFailedFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderAA
    {
        internal static string Call() => Properties.Resources.PackageValidationFailedFormat;
    }
}
