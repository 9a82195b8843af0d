using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Reporting.Forms;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The reports of a document and the folder new report layouts are saved in.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportsConfigurationData : ConfigurationDataBase
    {
        public string DefaultFolder { get; set; }

        public ReportItem[] Reports { get; set; } = Array.Empty<ReportItem>();

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("A41E7D03-2C96-4B5F-8E3A-6D1F0B92C754");

        internal override string RevitFieldName => "Reports";

        internal override ICommandInfo GetCommandInfo() => new ReportsConfigurationDialog();

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new ReportsConfigurationData());

        /// <summary>
        /// Null when there is a folder and every report is complete; otherwise the first problem.
        /// </summary>
        internal string Validate()
        {
            if (string.IsNullOrEmpty(DefaultFolder))
            {
                return Labels.ReportFolderRequired;
            }

            return Reports.Select(report => report.Validate()).FirstOrDefault(message => message != null);
        }
    }
}
