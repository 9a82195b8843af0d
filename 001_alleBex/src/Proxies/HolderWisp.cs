/*
 * Returns the ConfirmCopyFilterFormat string from the selection filter project's resources.
 */
namespace alleBex
{
    internal static class HolderWisp
    {
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.ConfirmCopyFilterFormat;
    }
}
