using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities.Forms;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// One destination row of the model data export: where (the exporter and its location) the
    /// items a filter applies to are published, and in which format.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ExportDestination : IStatusProvider
    {
        /// <summary>
        /// Rebuilt by the constructor rather than stored, since it holds a delegate bound to this
        /// instance.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker statusInfo;

        /// <summary>
        /// The problem the exporter reported for the location, or null.
        /// </summary>
        [NonSerialized]
        private string locationError;

        public ExportDestination()
        {
            statusInfo = new ChangeTracker(false, Validate);
        }

        /// <summary>
        /// The Id of the exporter (IModelDataExportDestination) the items go to.
        /// </summary>
        public string ExportDestinationId { get; set; }

        /// <summary>
        /// The location within the exporter (a folder, a register folder...), as the exporter's
        /// GetLocation gave it.
        /// </summary>
        public string ModelData { get; set; }

        /// <summary>
        /// The location as the exporter shows it; set by FinalizeAndUpdateModelData.
        /// </summary>
        [XmlIgnore]
        public string LocationDisplay { get; private set; }

        /// <summary>
        /// Limits the destination to the sheets and views that hold an element meeting it; null
        /// for every item.
        /// </summary>
        public SelectionFilter.SelectionFilter AppliesToSelectionFilter { get; set; }

        /// <summary>
        /// The name of the export format (a member of API.ModelDataExportFormat).
        /// </summary>
        public string OutputFormat { get; set; }

        public bool Enabled { get; set; } = true;

        [XmlIgnore]
        public ExportDestinationType DestinationType => string.IsNullOrEmpty(ExportDestinationId) ? ExportDestinationType.None : ExportDestinationType.File;

        [XmlIgnore]
        public ChangeTracker StatusInfo => statusInfo;

        /// <summary>
        /// The exporter of this row among the exporters found, when there is a document to export
        /// from.
        /// </summary>
        internal bool TryGetModelDataExporter(Document document, out IModelDataExportDestination exporter)
        {
            exporter = null;
            if (document == null || string.IsNullOrEmpty(ExportDestinationId))
            {
                return false;
            }

            exporter = ExportUtilityDialog.discoverExporters()
                .Select(type => (IModelDataExportDestination)Activator.CreateInstance(type))
                .FirstOrDefault(candidate => candidate.Id == ExportDestinationId);
            return exporter != null;
        }

        /// <summary>
        /// Asks the exporter how the location shows and what is wrong with it.
        /// </summary>
        internal void FinalizeAndUpdateModelData(IModelDataExportDestination exporter)
        {
            LocationDisplay = exporter.GetLocationDisplay(DocumentProvider.Document, ModelData, out locationError);
        }

        /// <summary>
        /// The format of the row, when its name is one of the export formats.
        /// </summary>
        internal bool TryGetFormat(out API.ModelDataExportFormat format) => Enum.TryParse(OutputFormat, out format);

        /// <summary>
        /// Whether the items of this view go to this destination: it is enabled, and it has no
        /// filter or an element of the view meets the filter.
        /// </summary>
        internal bool AppliesTo(View view)
        {
            if (!Enabled || view == null)
            {
                return false;
            }

            return AppliesToSelectionFilter == null
                || new FilteredElementCollector(view.Document, view.Id).WhereElementIsNotElementType().ToElements().Any(AppliesToSelectionFilter.IsMet);
        }

        private string Validate() => locationError;
    }
}
