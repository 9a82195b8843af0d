/*
 * Applies the grid's pending point edits to the active Revit document and provides the small
 * helper objects the point manager uses for grid updates, selection and export. ProcessPoints
 * walks RunContext.ProcessingContext.pointsToProcess inside one transaction and picks an action
 * for each point from its change-tracker state. A failing point does not stop the loop; its
 * message is collected and shown after the commit. The nested helper classes hold captured state
 * (manager, column, value, host set, worksheet, row) and expose per-row predicates and actions.
 * ExportState builds point records, writes them out and renames the file with optional suffixes,
 * while ExportContext and RowContext copy grid captions and cell values into a late-bound
 * worksheet.
 */
namespace alleBex.Core.Revit.Points.Forms;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using UI;
using UI.Forms;
using Exception = System.Exception;

internal sealed partial class PointManager : ValidatableForm
{
    internal sealed partial class PointProcessor
    {
        /// <summary>
        /// Every change happens inside the single transaction started before the loop and committed
        /// after it, so points that succeed are kept even when others throw.
        /// </summary>
        internal void ProcessPoints()
        {
            // Counts every point, failed or not, so the last per-point report equals the array
            // length.
            int progress = 0;
            // A set, so identical messages from many points are listed once; ten points failing
            // for the same reason give one line.
            HashSet<string> exceptionMessages = new HashSet<string>();
            // The transaction must be open before the loop, because each case below edits the
            // document.
            TransactionStatus transactionStatus = RunContext.transaction.Start();
            PointManagerData[] pointsToProcess = RunContext.ProcessingContext.pointsToProcess;

            for (int i = 0; i < pointsToProcess.Length; i += 1)
            {
                PointManagerData point = pointsToProcess[i];
                try
                {
                    // The change-tracker state alone decides whether the point is deleted, placed,
                    // marked or updated.
                    ChangeTrackerState state = ChangeTrackerGrid.GetChangeState(point);
                    switch (state)
                    {
                        case ChangeTrackerState.Deleted:
                        {
                            ICollection<ElementId> deletedIds =
                                DocumentProvider.ActiveDocument.Delete(point.Point.Id);
                            break;
                        }
                        // A new point needs a family symbol; when none is found the lookup's error
                        // text is thrown, caught below, and that point is skipped.
                        case ChangeTrackerState.New:
                        {
                            string error;
                            FamilySymbol updatedPointType = LayoutPointHelper.FindFamilySymbol(
                                DocumentProvider.ActiveDocument, StringResource.ReadString(88852), out error);

                            if (updatedPointType == null) throw new Exception(error);

                            // Recalculated before InternalPoint is read, so placement uses the
                            // updated value.
                            point.RecalculateTransform();
                            // A null existing element makes the helper place a new one; the
                            // returned element is stored back so later runs treat it as existing.
                            point.Point = LayoutPointHelper.PlaceOrUpdateLayoutPoint(
                                DocumentProvider.ActiveDocument, null, point.InternalPoint, point.Number,
                                point.Description, updatedPointType, point.Layer,
                                point.WithElevation
                                    ? LayoutPointHelper.LookupNames.PointStatusName
                                    : LayoutPointHelper.LookupNames.PointDescriptionName,
                                point.ExportedDate);
                            break;
                        }
                        // Computed points only get their status set and a parameter compared;
                        // nothing is placed or moved.
                        case ChangeTrackerState.Computed:
                        {
                            point.Status = LayoutPointHelper.LookupNames.PointStatusName;
                            bool statusMatches = LayoutPointHelper.MatchesParameter(
                                point.PointElement.Symbol, LayoutPointHelper.LookupNames.PointStatusName,
                                point.ExportedDate);
                            break;
                        }
                        default:
                        {
                            // Recalculated before InternalPoint may be passed on.
                            point.RecalculateTransform();
                            // Updates the existing element; a location is given only for embedded
                            // points and the type is left as is (null). The name argument is the
                            // status name when WithElevation is set, otherwise the current Status
                            // if it equals the description name, else the date name.
                            LayoutPointHelper.PlaceOrUpdateLayoutPoint(
                                DocumentProvider.ActiveDocument, point.Point,
                                point.IsEmbedded ? point.InternalPoint : null, point.Number, point.Description,
                                null, point.Layer,
                                point.WithElevation
                                    ? LayoutPointHelper.LookupNames.PointStatusName
                                    : string.Equals(point.Status, LayoutPointHelper.LookupNames.PointDescriptionName)
                                        ? point.Status
                                        : LayoutPointHelper.LookupNames.PointDateName,
                                point.ExportedDate);
                            break;
                        }
                    }

                    // Reached only when the switch finished without throwing, so a failed point
                    // keeps its previous flag.
                    point.IsExternalDataUpToDate = true;
                    dialog.UpdateElapsedTime();
                }
                catch (Exception exception)
                {
                    exceptionMessages.Add(exception.Message);
                }

                // Reported after every point, including failed ones.
                dialog.ReportProgress(progress += 1);
            }

            // Final report uses the full array length with the completion text.
            dialog.ReportProgress(RunContext.ProcessingContext.pointsToProcess.Length, Resources.ProcessingComplete);

            TransactionStatus resultStatus = RunContext.transaction.Commit();
            // Collected errors are shown only after the commit, joined into one message.
            if (exceptionMessages.Any())
            {
                bool suppressed = MessageDialogs.ShowSuppressibleMessage(
                    RunContext.ProcessingContext.Owner,
                    new PointManagerCommand().CommandName,
                    string.Concat(Resources.PointProcessingErrors, StringResource.ReadString(1349),
                                  string.Join(StringResource.ReadString(1973), exceptionMessages)),
                    Resources.PointManagerTitle,
                    null,
                    null,
                    true,
                    MessageDialogs.DialogIcon.Error);
            }
        }
    }

    /// <summary>
    /// Pairs a point with its manager so the label can be resolved later by the manager's naming.
    /// </summary>
    internal sealed class PointContext
    {
        public PointManagerData point;
        public PointManager manager;

        internal string GetLabel()
        {
            return manager.GetName(point);
        }
    }

    /// <summary>
    /// Holds one column and value to be written to many rows; ShouldWriteColumn filters rows and
    /// WriteCell applies the value at row handle Item1.
    /// </summary>
    internal sealed class GridCellUpdater
    {
        public GridColumn column;
        public object value;
        public PointManager manager;

        internal bool ShouldWriteColumn((int, PointManagerData) item)
        {
            // Non-embedded points reject the X, Y and Z columns; for example writing to X on such
            // a point returns false, while embedded points accept every column.
            if (!item.Item2.IsEmbedded)
            {
                GridColumn[] coordinateColumns = new GridColumn[3];
                coordinateColumns[0] = manager.XGridColumn;
                coordinateColumns[1] = manager.YGridColumn;
                coordinateColumns[2] = manager.ZGridColumn;
                return !coordinateColumns.Contains(column);
            }

            return true;
        }

        internal void WriteCell((int, PointManagerData) item)
        {
            manager.GridView.SetRowCellValue(item.Item1, column, value);
        }
    }

    /// <summary>
    /// Holds the manager and a set of host element ids for selecting grid rows by host.
    /// </summary>
    internal sealed class HostSelectionFilter
    {
        public PointManager manager;
        public HashSet<ElementId> selectedHosts;

        /// <summary>
        /// True when the row for data index Item2 is not yet selected, so it keeps only unselected
        /// rows.
        /// </summary>
        internal bool IsRowSelected((PointManagerData, int) item)
        {
            return !manager.GridView.IsRowSelected(manager.GridView.GetRowHandle(item.Item2));
        }

        internal bool IsHostSelected((PointManagerData, int) item)
        {
            // Points without a PointElement never count as selected.
            if (item.Item1.PointElement != null)
            {
                return selectedHosts.Contains(item.Item1.PointElement.Id);
            }

            return false;
        }

        internal void SelectRow((PointManagerData, int) item)
        {
            manager.GridView.SelectRow(manager.GridView.GetRowHandle(item.Item2));
        }
    }

    #region Export

    internal sealed class ExportState
    {
        public List<PointRecord> pointsToExport;
        public PointManager manager;

        /// <summary>
        /// PointNumber is one-based from the count before adding: an empty list gives 1, a list of
        /// two gives 3.
        /// </summary>
        internal void AddExportRow(PointManagerData point)
        {
            List<PointRecord> records = pointsToExport;
            PointRecord exportPoint = new PointRecord();
            exportPoint.Name = point.Number;
            exportPoint.Description = point.Description;
            exportPoint.Type = point.TypeName;
            exportPoint.X = point.X;
            exportPoint.Y = point.Y;
            exportPoint.PointNumber = pointsToExport.Count + 1;
            exportPoint.Layer = point.Layer;
            records.Add(exportPoint);
        }

        /// <summary>
        /// Writes the records first, then renames the output when any name suffix is enabled, and
        /// returns the final path.
        /// </summary>
        internal string BuildExportContent()
        {
            string outputFileName = PointExportExtensions.ExportPoints(pointsToExport, null, null, StringEnumerableHolder.Names);

            #region Output File Name

            string customPartOfName;
            if (!ExportContextReader.GetOptions(manager).IncludeCoordinateSystem)
            {
                customPartOfName = "";
            }
            else
            {
                string separator = StringResource.ReadString(1387);
                string systemPartOfName = string.Concat(Resources.CoordinateSystemPrefix,
                                                        ExportContextReader.GetOptions(manager).CoordinateSystem);
                string locationPartOfName;
                // The location name is appended only for shared coordinates; with no active
                // project location StringHolder.Text is used.
                if (ExportContextReader.GetOptions(manager).CoordinateSystem != ExportCoordinates.Shared)
                {
                    locationPartOfName = "";
                }
                else
                {
                    string locationSeparator = StringResource.ReadString(1387);
                    ProjectLocation location = manager.GetActiveProjectLocation();
                    string locationName;
                    if (location == null)
                    {
                        locationName = StringHolder.Text;
                    }
                    else
                    {
                        locationName = location.Name;
                    }

                    locationPartOfName = string.Concat(locationSeparator, locationName);
                }

                // Custom part is a separator, the coordinate-system text and the optional location
                // part.
                customPartOfName = string.Concat(separator, systemPartOfName, locationPartOfName);
            }

            string datePartOfName;
            if (!ExportContextReader.GetOptions(manager).IncludeDate)
            {
                datePartOfName = "";
            }
            else
            {
                datePartOfName = string.Format(StringResource.ReadString(127704), DateTime.Now);
            }

            string timePartOfName;
            if (!ExportContextReader.GetOptions(manager).IncludeTime)
            {
                timePartOfName = "";
            }
            else
            {
                timePartOfName = string.Format(StringResource.ReadString(127735), DateTime.Now);
            }

            #endregion

            // With every option off the suffix is empty and the file keeps its written name.
            string suffix = string.Concat(customPartOfName, datePartOfName, timePartOfName);
            if (string.IsNullOrEmpty(suffix))
            {
                return outputFileName;
            }

            // Suffix goes between stem and extension, so "pts.csv" with suffix S becomes
            // "ptsS.csv"; a null directory becomes "" for Path.Combine.
            string finalName = Path.Combine(Path.GetDirectoryName(outputFileName) ?? "",
                                            string.Concat(Path.GetFileNameWithoutExtension(outputFileName), suffix,
                                                          Path.GetExtension(outputFileName)));
            // An existing target is removed first because File.Move fails when the destination
            // exists.
            if (File.Exists(finalName))
            {
                File.Delete(finalName);
            }

            File.Move(outputFileName, finalName);
            return finalName;
        }

        /// <summary>
        /// Uses the export button caption as the dialog title.
        /// </summary>
        internal void HandleExportError(Exception exception)
        {
            Dialogs.ShowError(string.Format(Resources.ExportFailed, exception.Message),
                              manager.ExportPointsButton.Caption);
        }
    }

    internal sealed class ExportContext
    {
        public PointManager manager;
        public LateBoundObject worksheet;
        public int row;

        /// <summary>
        /// Group rows return false, so only data rows pass.
        /// </summary>
        internal bool IsRowVisible(int rowHandle)
        {
            return !manager.GridView.IsGroupRow(rowHandle);
        }

        /// <summary>
        /// True when the row's Number is non-empty; the row must be a PointManagerData or the cast
        /// throws.
        /// </summary>
        internal bool IsColumnReadOnly(int rowHandle)
        {
            return !string.IsNullOrEmpty(((PointManagerData)manager.GridView.GetRow(rowHandle)).Number);
        }

        /// <summary>
        /// Captions go to worksheet row 1 at each column's index.
        /// </summary>
        internal void WriteHeaderCell(ColumnIndex<GridColumn, int> item)
        {
            worksheet.SetValue(1, item.Index, item.Value.Caption);
        }
    }

    /// <summary>
    /// Binds one grid row handle to the shared export context.
    /// </summary>
    internal sealed class RowContext
    {
        public int rowHandle;
        public ExportContext context;

        /// <summary>
        /// Writes the grid value into the worksheet row currently held by the context, at the
        /// column's index.
        /// </summary>
        internal void WriteDataCell(ColumnIndex<GridColumn, int> item)
        {
            context.worksheet.SetValue(context.row, item.Index,
                                       context.manager.GridView.GetRowCellValue(rowHandle, item.Value));
        }
    }

    #endregion

    internal sealed partial class AddPointContext
    {
        public PointManager Manager;
        public List<PointManagerData> pointDataList;

        /// <summary>
        /// When no point has a placed family instance, including an empty array, the user is asked
        /// to confirm and that answer is returned; otherwise true.
        /// </summary>
        internal bool ValidatePoints(PointManagerData[] points)
        {
            if (!points.Any(DelegateCache.Instance.HasFamilyInstance))
            {
                return Dialogs.ConfirmLocalized(
                    string.Format(Resources.MissingPlacedPoints, Manager.NumberGridColumn.Caption),
                    StringHolder.Text);
            }

            return true;
        }
    }
}
