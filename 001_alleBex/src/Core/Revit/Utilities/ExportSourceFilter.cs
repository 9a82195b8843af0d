using System;
using System.ComponentModel;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// One source filter of the model data export: the sheets and views that meet an enabled
    /// filter are the ones offered for export.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ExportSourceFilter
    {
        /// <summary>
        /// The filter over the sheet and view categories.
        /// </summary>
        public SelectionFilter.SelectionFilter SelectionFilter { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Whether the view meets this filter; a disabled filter or one without a filter meets
        /// nothing.
        /// </summary>
        internal bool IsMet(View view) => Enabled && SelectionFilter != null && view != null && SelectionFilter.IsMet(view);
    }
}
