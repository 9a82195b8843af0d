/*
 * Returns the SheetDisplayTitleFormat format string from the project's resources.
 */
namespace alleBex
{
    internal static class Holder0956
    {
        internal static string Invoke() => Properties.Resources.SheetDisplayTitleFormat;
    }
}
