using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The options page of the AutoCAD formats (DWG, DXF) of the model data export: it shows the
    /// export options its data context gives.
    /// </summary>
    internal sealed class ExportUtilityAutoCadExporterOptionsControl : XtraUserControl
    {
        /// <summary>
        /// What the page shows: a factory of the AutoCAD export options, read each time it is
        /// called.
        /// </summary>
        public object DataContext { get; set; }
    }
}
