/*
 * Returns the SelectImportedFilterTitle string from the selection filter's resources.
 */
namespace alleBex
{
    internal static class JuniperDelta
    {
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.SelectImportedFilterTitle;
    }
}
