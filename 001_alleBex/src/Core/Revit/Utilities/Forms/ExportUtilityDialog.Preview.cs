/*
 * Builds the rows the export dialog shows, working from Revit views. CreateSourceItem turns one
 * view into a row for the source grid. BuildPreviewItems reads the grid's rows, the source
 * filters, the destinations and the timestamp check boxes. It then pairs every printable,
 * non-template view with an output name and the destinations that view goes to.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.DevEx;
using alleBex.DevEx.Forms;
using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using Document = Autodesk.Revit.DB.Document;
using View = Autodesk.Revit.DB.View;
using static alleBex.Core.Revit.Utilities.Modules.Levels.ConstructionHelper;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Returns one item for every qualifying view, not only the chosen ones. A view that is
        /// neither selected nor meeting a filter keeps null Destinations, while a chosen view with
        /// no applicable destination gets an empty array.
        /// </summary>
        private PreviewItem[] BuildPreviewItems()
        {
            // Form state is read once here so every view's lambda reuses the same arrays. Only
            // ExportDestination entries with a non-null ExportDestinationId count. The prefix
            // joins the current culture's short date and short time with no separator, and it is
            // empty when both boxes are unchecked.
            var selection = new
            {
                selectedSourceItems = this.SourceItemsGridView.GetDataRows<SourceItem>().Select(i => i.Source).ToArray(),
                sourceFilters = this.SourceFilters.Where(f => f is ExportSourceFilter).ToArray(),
                destinations = this.Destinations.Where(o => o is ExportDestination && (o as ExportDestination).ExportDestinationId != null).ToArray(),
                appendTimestamp = (this.AppendDateCheckEdit.Checked ? DateTime.Now.ToShortDateString() : "") +
                                (this.AppendTimeCheckEdit.Checked ? DateTime.Now.ToShortTimeString()   : ""),
            };

            // Only views that are printable, not templates and able to be printed get an entry.
            // Each name is the prefix, the sheet number, "_" and the view name. With no prefix,
            // sheet "A101" and view "Plan" give "A101_Plan". A view selected among the sources or
            // meeting a source filter goes to each destination that applies to it.
            return this.AllPrintableViews.Where(live_view => live_view.CanBePrinted && !live_view.IsTemplate && live_view.CanBePrinted)
                                            .Select(live_view => new PreviewItem
                                            {
                                                OutputName = string.Concat(selection.appendTimestamp, live_view.GetParameterValueOrDefault<string>("Sheet Number"), "_", live_view.GetParameterValueOrDefault<string>("View Name")),
                                                ExportView = live_view,
                                                Destinations = selection.selectedSourceItems.Contains(live_view.ToSource()) || selection.sourceFilters.Any(f => f.IsMet(live_view))
                                                    ? selection.destinations.Where(d => d.AppliesTo(live_view)).ToArray()
                                                    : null,
                                            })
                                            .ToArray();
        }

        /// <summary>
        /// SubType shows the scale as a ratio, so Scale 100 gives "1/100". Number takes the Name of
        /// a ViewSheet, and any other view gets StringHolder.Text.
        /// </summary>
        private static SourceItem CreateSourceItem(View source_view) => new SourceItem
        {
            Source    = source_view.ToSource()               ,
            Name      = source_view.Name                     ,
            Type      = source_view.Category.Name           ,
            SubType   = $"1/{source_view.Scale}"             ,
            Number    = source_view switch
            {
                ViewSheet value => value.Name,
                _               => StringHolder.Text
            },
        };
    }
}
