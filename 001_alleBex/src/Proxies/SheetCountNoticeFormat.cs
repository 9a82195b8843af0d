/*
 * Returns the SheetsNotFoundFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SheetCountNoticeFormat
    {
        internal static string Get() => Properties.Resources.SheetsNotFoundFormat;
    }
}
