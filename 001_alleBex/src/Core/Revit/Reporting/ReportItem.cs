using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// One report: its layout file and the data profiles and reporting tables that feed it, with
    /// the aliases and relations of those sources.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportItem : IStatusProvider
    {
        [NonSerialized]
        private readonly ChangeTracker statusInfo;

        public ReportItem()
        {
            statusInfo = new ChangeTracker(true, Validate);
        }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The description as the grid shows it; it is stored as typed.
        /// </summary>
        [XmlIgnore]
        public string DescriptionDisplay
        {
            get => Description ?? string.Empty;
            set => Description = value;
        }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        /// <summary>
        /// The data profile whose rows are the report's main data.
        /// </summary>
        public string ProfileName { get; set; }

        public string[] AdditionalProfiles { get; set; } = Array.Empty<string>();

        public string[] DataTables { get; set; } = Array.Empty<string>();

        public string ReportFilePath { get; set; }

        /// <summary>
        /// The report asks for its parameter values before it is shown.
        /// </summary>
        public bool ShowParameterPrompt { get; set; }

        /// <summary>
        /// The most rows of each source the designer gets, so large models open quickly; zero
        /// gives all rows.
        /// </summary>
        public int DataRowsInDesignModeLimit { get; set; }

        public ReportItemRelationships Relationships { get; set; } = new ReportItemRelationships();

        [XmlIgnore]
        public ChangeTracker StatusInfo => statusInfo;

        [XmlIgnore]
        internal bool ReportFileExists => !string.IsNullOrEmpty(ReportFilePath) && File.Exists(ReportFilePath);

        /// <summary>
        /// The main profile and the additional ones.
        /// </summary>
        [XmlIgnore]
        internal string[] ProfileNames => new[] { ProfileName }.Concat(AdditionalProfiles ?? Array.Empty<string>()).ToArray();

        /// <summary>
        /// The profiles the report's saved aliases name.
        /// </summary>
        [XmlIgnore]
        internal string[] LinkedProfileNames => (Relationships?.profiles ?? Array.Empty<DataSourceAlias>()).Select(alias => alias.SourceName).ToArray();

        [XmlIgnore]
        internal string[] DataTableNames => DataTables ?? Array.Empty<string>();

        /// <summary>
        /// Null when the report has a name and a profile; otherwise what is missing.
        /// </summary>
        internal string Validate()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return Labels.ReportNameRequired;
            }

            return string.IsNullOrEmpty(ProfileName) ? ApplicationStrings.ReportProfile_ProfileNotSpecified : null;
        }

        /// <summary>
        /// Fills the report's layout with the data of its sources from the active document and
        /// shows it: in the designer (with the designer's row limit) or in the preview. A report
        /// whose layout file does not exist yet starts empty and is saved to that file first.
        /// </summary>
        internal void GenerateReport(bool openDesigner)
        {
            DataSet dataSet = ReportDataSources.BuildDataSet(DocumentProvider.ActiveDocument, this, openDesigner ? DataRowsInDesignModeLimit : 0);
            XtraReport report = ReportFileExists ? XtraReport.FromFile(ReportFilePath, true) : new XtraReport();
            report.DataSource = dataSet;
            report.DataMember = dataSet.Tables.Count > 0 ? dataSet.Tables[0].TableName : null;
            report.RequestParameters = ShowParameterPrompt;
            if (openDesigner)
            {
                if (!ReportFileExists)
                {
                    report.SaveLayout(ReportFilePath);
                }

                using (ReportDesignTool tool = new ReportDesignTool(report))
                {
                    tool.ShowDesignerDialog();
                }
            }
            else
            {
                using (ReportPrintTool tool = new ReportPrintTool(report))
                {
                    tool.ShowPreviewDialog();
                }
            }
        }
    }
}
