using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder024
    {
        /// <summary>
        /// Shows or hides the export and import option on the action.
        /// </summary>
        internal static void Invoke(ConfigurationFormAction action, bool value) => action.ExportImportVisible = value;
    }
}
