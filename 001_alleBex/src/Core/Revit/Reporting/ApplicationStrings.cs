/*
 * Resolves each text by passing the property's own name to GetString. GetString reads the lazily
 * built ResourceManager under the shared Culture, falling back to the thread's UI culture while
 * Culture is null.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the reports configuration: file filters, folder prompts and report issues. They are read from the add-in's resources (ApplicationStrings.resx beside this class).
    /// </summary>
    internal static class ApplicationStrings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.ApplicationStrings", typeof(ApplicationStrings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// The key is the property name through nameof, so a rename has to be matched in the resx
        /// entry.
        /// </summary>
        internal static string FileDialog_FilterFormat => GetString(nameof(FileDialog_FilterFormat));

        /// <summary>
        /// ReportItem.Validate returns this text when a report has a name but an empty ProfileName.
        /// </summary>
        internal static string ReportProfile_ProfileNotSpecified => GetString(nameof(ReportProfile_ProfileNotSpecified));

        internal static string Reports_Dialog_DefaultFolder_Description => GetString(nameof(Reports_Dialog_DefaultFolder_Description));

        internal static string Reports_Issue_NotAvailable => GetString(nameof(Reports_Issue_NotAvailable));

        internal static string Reports_Issue_NotFound => GetString(nameof(Reports_Issue_NotFound));

        internal static string Reports_Message_NoFileName => GetString(nameof(Reports_Message_NoFileName));

        internal static string Reports_Relationships_Edit => GetString(nameof(Reports_Relationships_Edit));
    }
}
