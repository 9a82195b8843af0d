/*
 * Exposes the workbook sheets file filter format from the resources.
 */
namespace alleBex
{
    internal static class FileTypeFilter
    {
        internal static string WorkbookSheets => Properties.Resources.WorkbookSheetsFileFilterFormat;
    }
}
