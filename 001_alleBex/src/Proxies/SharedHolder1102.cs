/*
 * Returns the SheetSpoolButtonText string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder1102
    {
        internal static string Get() => Properties.Resources.SheetSpoolButtonText;
    }
}
