/*
 * Serves localized texts, looking each one up under a resource key equal to its property's name.
 * The ResourceManager is created on first use. Each lookup uses Culture, and while Culture is
 * null, ResourceManager falls back to the current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// Texts of the properties pane and its update tasks, read by name from the embedded
    /// resources.
    /// </summary>
    internal static class MechanicalStrings
    {
        private static System.Resources.ResourceManager resourceManager;

        /// <summary>
        /// The lazy creation takes no lock, so concurrent first reads may each create a manager,
        /// and the last assignment is kept.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager => resourceManager ?? (resourceManager = new System.Resources.ResourceManager("alleBex.Mechanical.Revit.PropertiesPanel.MechanicalStrings", typeof(MechanicalStrings).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // This returns null when no resource has the given name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Because nameof ties the key to the property name, renaming a property changes the key it
        /// looks up.
        /// </summary>
        internal static string AppError_CouldNotFlipConnector => GetString(nameof(AppError_CouldNotFlipConnector));

        internal static string PaneTitle_Properties => GetString(nameof(PaneTitle_Properties));

        internal static string PropertiesGridUpdateScope_AllTypes => GetString(nameof(PropertiesGridUpdateScope_AllTypes));

        internal static string PropertiesGridUpdateScope_Selection => GetString(nameof(PropertiesGridUpdateScope_Selection));

        internal static string TaskName_UpdateParameters => GetString(nameof(TaskName_UpdateParameters));

        internal static string TransactionName_UpdateParameter => GetString(nameof(TransactionName_UpdateParameter));
    }
}
