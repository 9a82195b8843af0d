/*
 * Loads the point grid's coordinate offset, host-derived names and descriptions, and export flow
 * for the point manager form. Whenever the origin changes, the offset is rebuilt from the chosen
 * origin and the project elevation. Grid focus moves and selection-scope changes are guarded
 * against unsaved changes and invalid coordinate cells. Export checks for invalid rows, extends
 * the selection to rows that share a host, and writes the active records with retries. It then
 * clears the change flags and, for a survey-point origin, also exports the active view to DWG in
 * the same folder.
 */
#region Namespaces

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using alleBex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Talnelia.Monitoring;
using Autodesk.Revit.DB;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.Extensions;
using alleBex.Extensions;

#endregion

namespace alleBex.Core.Revit.Points.Forms;

internal sealed partial class PointManager
{
    bool IsSurveyPointOrigin => CoordinateSystemData.Origin == OriginPoint.SurveyPoint;

    /// <summary>
    /// The offset is the negated origin position plus an optional Z term. For example, with
    /// ProjectBasePoint at (10,5,0), elevation included and ProjectElevation 3, the offset is
    /// (-10,-5,3). With a survey point at (sx,sy,sz), the elevation sign flips, giving
    /// (-sx,-sy,-sz-3).
    /// </summary>
    void UpdateCoordinatesFromOrigin()
    {
        var origin = (OriginPoint)this.Settings().Origin;
        var originPosition = origin switch
        {
            OriginPoint.InternalOrigin => XYZ.Zero,
            OriginPoint.ProjectBasePoint => ProjectBasePoint.Position,
            OriginPoint.SurveyPoint => SurveyPoint,
            _ => throw new ArgumentOutOfRangeException(nameof(origin))
        };

        // Reset first so that repeated calls do not accumulate earlier offsets.
        CoordinateOffset = XYZ.Zero;

        if (this.Settings().IncludeElevation)
        {
            CoordinateOffset = CoordinateOffset.Add(XYZ.BasisZ.Multiply(
                ((OriginPoint)this.Settings().Origin is OriginPoint.SurveyPoint ? -1 : 1) * ProjectElevation));
        }

        CoordinateOffset = CoordinateOffset.Add(originPosition.Negate());

        // Before any data source exists, only the offset is updated.
        if (Points is not { } dataSource)
        {
            return;
        }

        // Only visible rows are re-assigned; hidden rows keep their current owner until a later
        // call.
        dataSource.Where(x => x.IsVisible).ForEach(AssignOwner);
    }

    /// <summary>
    /// Only rows flagged IsReady are touched. Each enabled setting overwrites Number or Description
    /// with the text of the configured parameter on the row's host element.
    /// </summary>
    void WriteParameterValues()
    {
        foreach (var pointData in Points.Where(x => x.IsReady))
        {
            if (this.Settings().ReadNameFromParameter)
            {
                pointData.Number = RevitExtensions2.GetParameterText(
                    DocumentProvider.Document.GetElement(pointData.Host),
                    this.Settings().NameParameter,
                    null,
                    ParameterScope.InternalScope,
                    true);
            }
            if (this.Settings().ReadDescriptionFromParameter)
            {
                pointData.Description = RevitExtensions2.GetParameterText(
                    DocumentProvider.Document.GetElement(pointData.Host),
                    this.Settings().DescriptionParameter,
                    null,
                    ParameterScope.InternalScope,
                    true);
            }
        }
    }

    /// <summary>
    /// With no unsaved changes the scope change goes through untouched. Otherwise, confirming
    /// abandons the changes and applies the new value directly, while declining cancels and keeps
    /// the current scope.
    /// </summary>
    void OnSelectionScopeChanging(object sender, ChangingEventArgs e)
    {
        if (SelectionScopeBarEditItem.EditValue != e.NewValue)
        {
            if (HasChanges)
            {
                if (Dialogs.AskAbandonChanges(null, StringHolder.Text))
                {
                    SelectionScopeBarEditItem.EditValue = e.NewValue;
                    return;
                }
                e.Cancel = true;
            }
        }
    }

    void OnGridFocusedRowChanging(object sender, CancelEventArgs e)
    {
        var pointManagerData = GridView.GetFocusedRow() as PointManagerData;

        if (pointManagerData is null)
        {
            return;
        }

        // A pending check/uncheck operation blocks the focus move.
        if (pointManagerData.CheckUncheckOperation() is true)
        {
            e.Cancel = true;
        }

        // A row with invalid data cannot lose focus while the X, Y or Z column is focused, so the
        // bad coordinate must be corrected first.
        if (pointManagerData.IsInvalidDataCell)
        {
            var (xGridColumn, yGridColumn, zGridColumn) = (this.XGridColumn, this.YGridColumn, this.ZGridColumn);

            if (GridView.FocusedColumn is var focusedColumn &&
                focusedColumn.IsAnyOf(xGridColumn,
                    yGridColumn,
                    zGridColumn))
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// When isStdGridView is false, every point is checked; otherwise only the rows the grid view
    /// returns are checked. In both cases standard rows and rows with a negative grid handle are
    /// ignored.
    /// </summary>
    bool HasPendingPoints(bool showMessage, bool isStdGridView = false)
    {
        var onlyStdGridView = isStdGridView switch
        {
            false => Points,
            _ => GridView.GetDataRows<PointManagerData>()
        };

        var existInvalidDataCells = onlyStdGridView.Where(x => x is { IsStdRow: false, GridHandle: >= 0 }).Any(x =>
        {
            return x is { IsInvalidDataCell: true };
        });
        if (existInvalidDataCells && showMessage is true)
        {
            Dialogs.ShowError(Resources.pointsFilled, StringHolder.Text);
        }
        return existInvalidDataCells;
    }

    bool ValidateExportTargets()
    {
        // Rows whose host fails IsValid are excluded, so they never pull in other rows.
        var selectedHosts = GridView.GetDataRows<PointManagerData>()
            .Select(x => x.Host)
            .Where(x => x.IsValid())
            .ToArrayOrNew();
        // Each point's list index is mapped to a grid row handle. For example, if host H owns rows
        // 2 and 5 and only row 2 is selected, row 5 is reported.
        var missingRows = Points
            .Select((data, index) => (data, index))
            .Where(x => !GridView.IsRowSelected(GridView.GetRowHandle(x.index)))
            .Where(x => selectedHosts.Contains(x.data.Host))
            .ToArray();
        if (missingRows.Any())
        {
            if (Dialogs.ConfirmLocalized(Resources.selectPointsOfSameHost, ExportPointsButton.Caption))
            {
                missingRows.ForEach(x => GridView.SelectRow(GridView.GetRowHandle(x.index)));
                // Pumps pending messages so the grid applies the new selection before export reads
                // it.
                Application.DoEvents();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    void OnExportPointsClick(object sender, ItemClickEventArgs e)
    {
        if (HasPendingPoints(true, true) || !ValidateExportTargets())
        {
            return;
        }

        var pointsToExport = new List<PointRecord>();
        // Collects a record for each point yielded by the filter, limited to groups that contain
        // an active point.
        IterateFiltered(points => points.Any(x => x.Active is true), point => pointsToExport.Add(new PointRecord(point)));

        if (CanEditPoints)
        {
            if (GridView.GetDataRows<PointManagerData>().Any(x => x.Active is true))
            {
                // This is only a suppressible warning, and export continues afterwards.
                MessageDialogs.ShowSuppressibleMessage(this, ExportPointsButton.Caption, Resources.noSurveyPoint,
                    ExportPointsButton.Caption, null, null, false, MessageDialogs.DialogIcon.Warning);
            }
        }

        // Records with an empty filtered data value are dropped; if none remain, nothing is
        // written.
        pointsToExport = pointsToExport.
            Where(x => x.DataValueWithoutCharsRegexFilter.IsNotEmpty()).
            ToList();
        if (pointsToExport.Any())
        {
            // Writing is attempted up to 3 times with 500 as the delay argument, and each error
            // message is shown in a dialog.
            if (RetryHelper.TryExecute(() => WriteExportFile(pointsToExport), out var filePath,
                    ex => Dialogs.ShowError(ex.Message, StringHolder.Text), null, 3, 500))
            {
                // An empty path counts as nothing written, so the change flags stay set.
                if (!StringExtensions.IsNullOrEmpty(filePath))
                {
                    IterateFiltered(points => points.Any(x => x.ActualChange), x => x.ActualChange = false);
                    RefreshExportState();

                    if (IsSurveyPointOrigin && this.Settings().ExportToDwg)
                    {
                        try
                        {
                            var doc = DocumentProvider.Document;
                            var folder = Path.GetDirectoryName(filePath);
                            var fileName = Path.GetFileNameWithoutExtension(filePath);
                            var viewIds = new List<ElementId> { doc.ActiveView.Id };

                            // Inside this branch the origin is the survey point, so SharedCoords
                            // is true. The DWG reuses the exported file's folder and base name.
                            var externalDwgExport = new DWGExportOptions
                            {
                                MergedViews = true,
                                SharedCoords = (OriginPoint)this.Settings().Origin is OriginPoint.SurveyPoint,
                            };
                            // A false result is turned into an exception so that the same handler
                            // logs it and warns the user. A DWG failure does not undo the point
                            // file already written.
                            if (!doc.Export(folder, fileName, viewIds, externalDwgExport))
                            {
                                throw new IOException(Resources.operationCompleteFail);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger2.Instance.LogError(ex);
                            Dialogs.ShowWarning(
                                string.Concat(Resources.operationCompleteFail, Environment.NewLine, ex.Message),
                                StringHolder.Text);
                        }
                    }
                }
            }
        }
    }
}
