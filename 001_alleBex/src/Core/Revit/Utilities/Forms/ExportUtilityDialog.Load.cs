/*
 * When the dialog loads, OnDialogLoad binds four grids (source filters, source items, destinations
 * and preview) to their collections. It maps each grid's columns to properties of that grid's row
 * type through a fluent column binder. The source-items and preview grids then get the same view
 * settings: grouping allowed, editing off and footer hidden. The destination tab's enabled state,
 * together with the run button, depends on whether any destinations exist when the form loads.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Extensions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Services.ModelDataExporting;
using alleBex.Core.Revit.Utilities.Data;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.ViewModels;
using alleBex.Extensions.Framework.UI.Controls.NumericUpDown;
using alleBex.Extensions.Framework.UI.Forms;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
    {
        #region Event handlers
        private void OnDialogLoad(object sender, EventArgs e)
        {
            // The source-filter grid has two columns, bound to SelectionFilter and Enabled, and
            // receives no further view settings in this handler.
            InstanceHolder1179.SetDataSource(SourceFiltersGridControl, SourceFilters);
            GridColumnHelpers.ToColumnBinder<ExportSourceFilter>(SourceFiltersGridView, null, true, null, true, true)
                .MapColumnExpression(SourceFilterGridColumn, f => f.SelectionFilter)
                .MapColumnExpression(SourceFilterEnabledGridColumn, f => f.Enabled);
            InstanceHolder1179.SetDataSource(SourceItemsGridControl, SourceItems);
            // The binder calls chain on one object, so each column mapping and each view option is
            // applied in the written order before ConfigureGridView runs last.
            GridColumnHelpers.ToColumnBinder<SourceItem>(SourceItemsGridView, null, true, null, true, true)
                .MapColumnExpression(SourceItemsTypeGridColumn, x => x.Type)
                .MapColumnExpression(SourceItemsSubTypeGridColumn, x => x.SubType)
                .MapColumnExpression(SourceItemsNameGridColumn, x => x.Name)
                .MapColumnExpression(SourceItemsNumberGridColumn, x => x.Number)
                .DimReadOnlyColumns()
                .ShowDuplicateButtons()
                .ConfigureGridView();
            // Only the type column is passed here, and grouping is then allowed on the view, so
            // the two calls go together for this grid.
            Holder0285.ClearColumnGrouping(SourceItemsTypeGridColumn);
            GridViewHelper.AllowGrouping(SourceItemsGridView, DefaultBoolean.True);
            GridViewHelper.AllowEdit(SourceItemsGridView, DefaultBoolean.False);
            GridViewHelper.ShowFooter(SourceItemsGridView, false);
            InstanceHolder1179.SetDataSource(DestinationsGridControl, Destinations);
            GridColumnHelpers.ToColumnBinder<ExportDestination>(DestinationsGridView, null, true, null, true, true)
                .MapColumnExpression(DestinationGridColumn, f => f.ExportDestinationId)
                .MapColumnExpression(DestinationLocationGridColumn, f => f.LocationDisplay)
                .MapColumnExpression(DestinationFilterGridColumn, f => f.AppliesToSelectionFilter)
                .MapColumnExpression(DestinationFormatGridColumn, f => f.OutputFormat)
                .MapColumnExpression(DestinationEnabledGridColumn, f => f.Enabled);
            // Destinations.Any() is read once, at load. If the collection is empty, false is
            // passed for the tab and RunButton, and nothing in this handler re-evaluates it later.
            DestinationTabPage.ControlsEnabled(Destinations.Any(), RunButton);
            InstanceHolder1179.SetDataSource(PreviewGridControl, PreviewItems);
            // The preview grid adds OutputName and Destinations to the four columns the
            // source-items grid shows, and it sets Destinations through explicit accessors.
            GridColumnHelpers.ToColumnBinder<PreviewItem>(PreviewGridView, null, true, null, true, true)
                .MapColumnExpression(PreviewTypeGridColumn, x => x.Type)
                .MapColumnExpression(PreviewSubTypeGridColumn, x => x.SubType)
                .MapColumnExpression(PreviewNameGridColumn, x => x.Name)
                .MapColumnExpression(PreviewNumberGridColumn, x => x.Number)
                .MapColumnExpression(PreviewOutputNameGridColumn, x => x.OutputName)
                .MapColumnAccessors(PreviewDestinationsGridColumn, x => x.Destinations, (i, s) => i.Destinations = null)
                .DimReadOnlyColumns()
                .ShowDuplicateButtons();
            // The preview grid repeats the source-items grouping, read-only and footer setup on
            // its own type column and view.
            Holder0285.ClearColumnGrouping(PreviewTypeGridColumn);
            GridViewHelper.AllowGrouping(PreviewGridView, DefaultBoolean.True);
            GridViewHelper.AllowEdit(PreviewGridView, DefaultBoolean.False);
            GridViewHelper.ShowFooter(PreviewGridView, false);
        }
        #endregion
    }
}
