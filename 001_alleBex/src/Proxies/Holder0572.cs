/*
 * Returns the SelectImportedFilterCaption string from the selection filter resources.
 */
namespace alleBex
{
    internal static class Holder0572
    {
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.SelectImportedFilterCaption;
    }
}
