/*
 * Returns the PointExportDialogTitle string from ExtensionResources.
 */
namespace alleBex
{
    internal static class Holder0682
    {
        internal static string Invoke() => ExtensionResources.PointExportDialogTitle;
    }
}
