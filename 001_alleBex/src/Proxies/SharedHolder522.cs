/*
 * Returns the SheetMultipleLevelsText string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder522
    {
        internal static string GetSheetMultipleLevelsText() => Properties.Resources.SheetMultipleLevelsText;
    }
}
