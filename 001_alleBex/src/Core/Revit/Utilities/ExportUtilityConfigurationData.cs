using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Utilities.Forms;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The model data export stored with a document: which sheets and views are exported (source
    /// filters), where they are published and in which format (destinations), how the files are
    /// named, and the export options of each format.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ExportUtilityConfigurationData : ConfigurationDataBase
    {
        public ExportSourceFilter[] SourceFilters { get; set; } = Array.Empty<ExportSourceFilter>();

        public ExportDestination[] Destinations { get; set; } = Array.Empty<ExportDestination>();

        /// <summary>
        /// The title block type parameter whose value names an exported sheet; empty for the sheet
        /// number and name.
        /// </summary>
        public string SheetNameParameter { get; set; }

        /// <summary>
        /// The view parameter whose value names an exported view; empty for the view name.
        /// </summary>
        public string ViewNameParameter { get; set; }

        /// <summary>
        /// The output names begin with the date (short date format) of the export.
        /// </summary>
        public bool AppendDate { get; set; }

        /// <summary>
        /// The output names begin with the time (short time format) of the export, after the date.
        /// </summary>
        public bool AppendTime { get; set; }

        public ModelDataExportOptions<DWGExportOptions> DWGOptions { get; set; }

        public ModelDataExportOptions<DXFExportOptions> DXFOptions { get; set; }

        public ModelDataExportOptions<DWFExportOptions> DWFOptions { get; set; }

        public ModelDataExportOptions<IFCExportOptions> IFCOptions { get; set; }

        public ModelDataExportOptions<NavisworksExportOptions> NWCOptions { get; set; }

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("3B0E6C52-9A1D-4F7E-8C24-6D5A1F0B9E73");

        internal override string RevitFieldName => "ModelDataExportConfiguration";

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new ExportUtilityConfigurationData());

        internal override ICommandInfo GetCommandInfo() => new ExportUtilityDialog();

        /// <summary>
        /// Exports the view in the format into the folder (the temporary folder when null) and
        /// returns the full path of the file written. The view type tells sheets, named after
        /// their title block, from other views.
        /// </summary>
        internal string GetExportFileNameFromView(View view, ViewType viewType, API.ModelDataExportFormat exportFormat, string folder)
        {
            Document document = view.Document;
            folder = string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder;
            Directory.CreateDirectory(folder);

            string name = TextTools.ReplaceInvalidChars(GetOutputName(view, viewType, DateTime.Now), "");
            string path = Path.Combine(folder, string.Concat(name, ".", exportFormat.ToString().ToLowerInvariant()));
            bool exported;
            switch (exportFormat)
            {
                case API.ModelDataExportFormat.DWG:
                    exported = document.Export(folder, name, new List<ElementId> { view.Id }, (DWGOptions ?? new ModelDataExportOptions<DWGExportOptions>()).Deserialize());
                    break;
                case API.ModelDataExportFormat.DXF:
                    exported = document.Export(folder, name, new List<ElementId> { view.Id }, (DXFOptions ?? new ModelDataExportOptions<DXFExportOptions>()).Deserialize());
                    break;
                case API.ModelDataExportFormat.DWF:
                    var views = new ViewSet();
                    views.Insert(view);
                    exported = document.Export(folder, name, views, (DWFOptions ?? new ModelDataExportOptions<DWFExportOptions>()).Deserialize());
                    break;
                case API.ModelDataExportFormat.IFC:
                    exported = document.Export(folder, name, (IFCOptions ?? new ModelDataExportOptions<IFCExportOptions>()).Deserialize());
                    break;
                case API.ModelDataExportFormat.NWC:
                    document.Export(folder, name, (NWCOptions ?? new ModelDataExportOptions<NavisworksExportOptions>()).Deserialize());
                    exported = File.Exists(path);
                    break;
                default:
                    exported = document.Export(folder, new List<ElementId> { view.Id }, new PDFExportOptions { FileName = name });
                    break;
            }

            if (!exported)
            {
                throw new IOException(string.Format(Resources.ExportFailedFormat, view.Name, exportFormat));
            }

            return path;
        }

        /// <summary>
        /// The name of the output of a view: the date and time when asked for, then the value of
        /// the naming parameter when one is set and has a value, else the sheet number, "_" and the
        /// view name.
        /// </summary>
        internal string GetOutputName(View view, ViewType viewType, DateTime now)
        {
            string prefix = (AppendDate ? now.ToShortDateString() : "") + (AppendTime ? now.ToShortTimeString() : "");
            bool isSheet = viewType == ViewType.DrawingSheet;
            string parameterName = isSheet ? SheetNameParameter : ViewNameParameter;
            Element named = isSheet ? GetTitleBlockType(view) : view;
            string value = string.IsNullOrEmpty(parameterName) || named == null ? null : named.GetParameterText(parameterName);
            if (!string.IsNullOrEmpty(value))
            {
                return prefix + value;
            }

            return string.Concat(prefix, (view as ViewSheet)?.SheetNumber, "_", view.Name);
        }

        /// <summary>
        /// The type of the (first) title block placed on the sheet, or null.
        /// </summary>
        private static Element GetTitleBlockType(View sheet) => RevitExtensions2.GetTitleBlock(sheet as ViewSheet)?.Symbol;
    }
}
