/*
 * Every text property passes its own name, via nameof, to GetString. GetString reads that name
 * under the shared Culture from a ResourceManager that is created on first use and reused
 * afterwards.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the find elements pane and of report files. They are read from the add-in's resources (AppStrings.resx beside this class).
    /// </summary>
    internal static class AppStrings
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The ?? assignment builds the manager only on the first read; the base name has to match
        /// the embedded resource, or lookups throw MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.AppStrings", typeof(AppStrings).Assembly));

        /// <summary>
        /// Null by default, in which case lookups use the current thread's UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Keys come from nameof, so renaming a property also renames the key it reads. The resx
        /// entry must be renamed with it, or the property returns null.
        /// </summary>
        internal static string AppMessageBoxCopyElementIdsToClipboard => GetString(nameof(AppMessageBoxCopyElementIdsToClipboard));

        internal static string AppMessageBoxElementsNotFoundInSelectionFilter => GetString(nameof(AppMessageBoxElementsNotFoundInSelectionFilter));

        internal static string DataInfo => GetString(nameof(DataInfo));

        internal static string ElementIdsCopiedToClipboard => GetString(nameof(ElementIdsCopiedToClipboard));

        internal static string ElementsNotFoundInActiveView => GetString(nameof(ElementsNotFoundInActiveView));

        internal static string ErrorHasOccurred => GetString(nameof(ErrorHasOccurred));

        internal static string FindElementsHint => GetString(nameof(FindElementsHint));

        internal static string FindElementsTitle => GetString(nameof(FindElementsTitle));

        /// <summary>
        /// ReportDataSources uses this text to name the key column of each profile table, so the
        /// column name follows the culture in effect when the table is built.
        /// </summary>
        internal static string ID => GetString(nameof(ID));

        internal static string LinkedElementsCannotBeSelected => GetString(nameof(LinkedElementsCannotBeSelected));

        internal static string NoElementsFound => GetString(nameof(NoElementsFound));

        internal static string None => GetString(nameof(None));

        internal static string RevitReport_FileType => GetString(nameof(RevitReport_FileType));

        internal static string SearchingForElements => GetString(nameof(SearchingForElements));

        internal static string SelectProfileAndRefresh => GetString(nameof(SelectProfileAndRefresh));
    }
}
