/*
 * Handles the point grid's toolbar and navigator actions: exporting selected rows to a workbook,
 * prompting for a coordinate system value before running an action over the selected points,
 * removing points, filling new rows and checking point numbers. Actions on selected points go
 * through IterateFiltered, which collects the selected rows, checks them with a predicate, runs an
 * action on each and refreshes the grid. Small context objects carry the manager, the worksheet
 * and the current output row into the delegates passed to LINQ and ForEach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Points.Forms
{
    internal sealed partial class PointManager : ValidatableForm
    {
        private void ExportClickHandler(object sender, ItemClickEventArgs eventArgs)
        {
            ExportContext context = new ExportContext();
            context.manager = this;

            // Export stops before any file dialog opens if points are pending or the export
            // targets fail validation.
            if (HasPendingPoints(true, true) || !ValidateExportTargets()) { return; }

            if (CanEditPoints)
            {
                MessageDialogs.ShowSuppressibleMessage(this, ExportPointsButton.Caption,
                    "Exported points are marked as exported.", ExportPointsButton.Caption, null, null, true,
                    MessageDialogs.DialogIcon.Information);
            }

            string name = string.Format("Points {0}", Text);

            // If the save dialog is cancelled or fails, the method returns before anything is
            // written or any row is marked exported.
            if (!FileDialogHelper.SaveWorkbook(this, name, out LateBoundSession session,
                    out LateBoundItem workbook, out context.worksheet, string.Empty)) { return; }

            GridColumnReadOnlyCollection columnCollection = GridView.VisibleColumns;

            // Only named columns are exported, sorted by their index. Header and data cells both
            // walk the same tuples array, so every data column lines up under its header.
            IEnumerable<GridColumn> orderedColumns = columnCollection.Where(DelegateCache.Instance.IsNamedColumn)
                .OrderBy(DelegateCache.Instance.GetColumnIndex);

            ColumnIndex<GridColumn, int>[] tuples = orderedColumns
                .Select<GridColumn, ColumnIndex<GridColumn, int>>(DelegateCache.Instance.PairColumnWithOffset)
                .ToArray();

            // Selected rows are kept in selection order and pass through the two context filters
            // before export.
            int[] rowHandles = GridView.GetSelectedRows()
                .Where(context.IsRowVisible)
                .Where(context.IsColumnReadOnly)
                .ToArray();

            tuples.ForEach(context.WriteHeaderCell);

            // Data rows start at row 1, after the header cells that WriteHeaderCell has already
            // written.
            context.row = 1;

            foreach (int rowHandle in rowHandles)
            {
                RowContext rowContext = new RowContext();
                rowContext.context = context;
                rowContext.rowHandle = rowHandle;

                (GridView.GetRow(rowContext.rowHandle) as PointManagerData)?.MarkExported();

                tuples.ForEach(rowContext.WriteDataCell);

                // Advances the output row, so each exported point gets its own worksheet row.
                rowContext.context.row++;
            }

            context.worksheet.Name = Text;

            workbook.SaveAs(workbook.FullName, FileFormats.SaveFormat.Default, "");

            FileDialogHelper.CloseWorkbook(session, workbook, false);

            // Runs after the workbook is closed, so the form reflects the rows just marked
            // exported.
            RefreshExportState();
        }

        private void AddClickHandler(object sender, ItemClickEventArgs eventArgs)
        {
            AddPointContext context = new AddPointContext();
            context.Manager = this;

            ComboBoxEdit editor = new ComboBoxEdit();

            FamilySymbol symbol = LayoutPointHelper.FindFamilySymbol(ColorizerSettingsKey.ActiveDocument,
                StringResource.ReadString(88852), out string message);

            if (symbol != null)
            {
                editor.Properties.Items.AddRange(LayoutPointHelper.GetParameterNames(symbol)
                    .OrderBy(DelegateCache.Instance.ReturnLabel));
            }

            // The prompt starts from the value ResolveNumber returns for an empty string.
            string systemName = ResolveNumber(string.Empty);

            // Keeps asking until the entry passes IsBlankName. An empty result, including a
            // cancel, returns without changing anything.
            while (true)
            {
                XtraInputBoxArgs args = new XtraInputBoxArgs(this, "Value:",
                    eventArgs.Item.Caption, systemName);

                args.Editor = editor;
                args.Showing += DelegateCache.Instance.ShowMessage;

                systemName = XtraInputBox.Show(args) as string ?? "";

                if (string.IsNullOrEmpty(systemName)) { return; }

                if (LayoutPointHelper.IsBlankName(systemName)) { break; }

                Dialogs.ShowError(string.Format("Invalid {0}.", systemName), string.Empty);
            }

            CoordinateSystemName = systemName;

            context.pointDataList = new List<PointManagerData>();

            // The new CoordinateSystemName is already set when the selected points are validated
            // and added.
            IterateFiltered(context.ValidatePoints, context.AddPoint);

            context.pointDataList.ForEach(DelegateCache.Instance.SetPointParameter);
        }

        private void NavigatorClickHandler(object sender, NavigatorButtonClickEventArgs eventArgs)
        {
            if (eventArgs.Button.ButtonType != NavigatorButtonType.Remove) { return; }

            // Marking the event handled stops the navigator's own removal. The selected rows go
            // through ApplyPointChange instead.
            eventArgs.Handled = true;

            IterateFiltered(DelegateCache.Instance.ValidatePoints, ApplyPointChange);
        }

        private void IterateFiltered(Predicate<PointManagerData[]> predicate,
            Action<PointManagerData> action)
        {
            PointManagerData[] dataList = ControlExtensions.GetSelectedItems<PointManagerData>(GridView).ToArray();

            // With nothing selected, only an error is shown. Neither the predicate nor the action
            // runs.
            if (dataList.IsNullOrEmpty())
            {
                Dialogs.ShowError("No rows are selected.", string.Empty);

                return;
            }

            // A failing predicate aborts before any row is changed, so the action runs on either
            // all selected rows or none.
            if (!predicate(dataList)) { return; }

            dataList.ForEach(action);

            CoordinatesGridControl.Refresh();
        }

        private void CreationHandler(object sender, InitNewRowEventArgs eventArgs)
        {
            NewRowContext context = new NewRowContext();
            context.Manager = this;

            // A new row takes its next number and its level from the last point that satisfies
            // HasBasePoint. With no such point, the number is resolved from an empty string and
            // the level is empty.
            PointManagerData dataSample = PointDataList.LastOrDefault(DelegateCache.Instance.HasBasePoint);

            context.row = GridView.GetRow(eventArgs.RowHandle) as PointManagerData;
            context.row.Number = ResolveNumber(dataSample != null ? dataSample.Number : string.Empty);

            string level = dataSample != null ? dataSample.Level : null;

            if (level == null)
            {
                level = "";
            }

            context.row.Level = level;
            context.row.CoordinateSystemName = CoordinateSystemName;

            // Registers a row validator so the new row is checked like the existing points.
            context.row.Validators.Add(context.GetRowLabel);
        }

        private string GetName(PointManagerData point)
        {
            NameContext context = new NameContext();
            context.point = point;

            // A number that is empty or only whitespace is invalid. For example, "  " trims to ""
            // and gives the invalid message.
            if (string.IsNullOrEmpty(context.point.Number.TrimEnd()))
            {
                return string.Format("Invalid {0}.", NumberGridColumn.Caption);
            }

            // Returns null, meaning valid, when no point matched by IsSamePoint has a matching
            // number. Otherwise it reports a duplicate.
            if (!PointDataList.Where(context.IsSamePoint).Any(context.MatchesNumber))
            {
                return null;
            }

            return string.Format("Duplicate {0}.", NumberGridColumn.Caption);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
