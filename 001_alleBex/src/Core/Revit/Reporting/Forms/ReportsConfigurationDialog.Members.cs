using System;
using System.IO;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed partial class ReportsConfigurationDialog
    {
        /// <summary>
        /// Whether the chosen path names a report file: a file name with the report extension
        /// (the one the file dialogs filter on and new reports are given).
        /// </summary>
        private static bool IsValidReportFile(string fileName)
        {
            return !string.IsNullOrWhiteSpace(Path.GetFileName(fileName))
                && fileName.EndsWith(StringResource.ReadString(105304), StringComparison.OrdinalIgnoreCase);
        }
    }
}
