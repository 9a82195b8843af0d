/*
 * Exposes the reporting table dialogs' localized texts as properties. Each property looks up its
 * text by its own name in one resource set, which is loaded from the assembly the first time it is
 * needed and then reused. Culture picks the language for every lookup made after it is set. The
 * nested Locale.Message class reads from the same resource set.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the reporting table dialogs: import, column and read-only messages. They are read from the add-in's resources (Resources.resx beside this class).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, and then holds the one manager used by
        /// every lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name must match the embedded resources' name; if it does not, lookups fail when
        /// they are made.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Reporting.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// When this is null, ResourceManager uses the current thread's UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Returns null when the resources have no text of this name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// nameof makes the property name the resource key, so renaming a property changes which
        /// text it reads. The text is looked up again on each read, so a change of Culture applies
        /// at once.
        /// </summary>
        internal static string Append => GetString(nameof(Append));

        internal static string AtRow => GetString(nameof(AtRow));

        internal static string ColumnAlreadyExists => GetString(nameof(ColumnAlreadyExists));

        internal static string ColumnsWithDifferentDataType => GetString(nameof(ColumnsWithDifferentDataType));

        internal static string ContinueQuestion => GetString(nameof(ContinueQuestion));

        internal static string DuplicateValueMessage => GetString(nameof(DuplicateValueMessage));

        internal static string EnterMetadata => GetString(nameof(EnterMetadata));

        internal static string ExcludedColumns => GetString(nameof(ExcludedColumns));

        internal static string ExistingColumnsNotInExcel => GetString(nameof(ExistingColumnsNotInExcel));

        internal static string ExistingDataRemoved => GetString(nameof(ExistingDataRemoved));

        internal static string ExpressionFormat => GetString(nameof(ExpressionFormat));

        internal static string ImportCancelled => GetString(nameof(ImportCancelled));

        internal static string ImportModeQuestion => GetString(nameof(ImportModeQuestion));

        internal static string ImportedRows => GetString(nameof(ImportedRows));

        internal static string ImportingFrom => GetString(nameof(ImportingFrom));

        internal static string NoColumnsInTable => GetString(nameof(NoColumnsInTable));

        internal static string NoRowSelectedMessage => GetString(nameof(NoRowSelectedMessage));

        internal static string Number => GetString(nameof(Number));

        internal static string ReadOnly => GetString(nameof(ReadOnly));

        internal static string ReadOnlyModeWarning => GetString(nameof(ReadOnlyModeWarning));

        internal static string Replace => GetString(nameof(Replace));

        internal static string RowsToImport => GetString(nameof(RowsToImport));

        internal static string SelectColumnToRemove => GetString(nameof(SelectColumnToRemove));

        internal static string Text => GetString(nameof(Text));

        internal static string WholeNumber => GetString(nameof(WholeNumber));

        internal static string YesNo => GetString(nameof(YesNo));

        /// <summary>
        /// The texts grouped by locale section.
        /// </summary>
        internal static class Locale
        {
            internal static class Message
            {
                /// <summary>
                /// nameof gives only the last name, so this key is the plain SelectAtLeastOneTable
                /// and the nesting does not change it.
                /// </summary>
                internal static string SelectAtLeastOneTable => GetString(nameof(SelectAtLeastOneTable));
            }
        }
    }
}
