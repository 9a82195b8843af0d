/*
 * Adds change-tracking status to DevExpress grids whose row objects implement IStatusProvider, and
 * gives extension helpers that read and write each row's StatusInfo. CreateTrackerColumns adds two
 * read-only unbound columns and subscribes grid events, so that row creation, edits and deletions
 * update the row's state. The RowCellStyle handler colours those two columns from the same
 * state-to-colour table that supplies the preview text. HasChangesPending and RefreshTrackedItems
 * work on whole collections: one validates before a commit, the other resets every item to
 * NoChange and repaints the view.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace alleBex
{
    internal static class ChangeTrackerGrid
    {
        internal const string PendingActionTextColumn = "ChangeTrackerPendingActionTextColumn";
        internal const string ErrorMessageTextColumn = "ChangeTrackerErrorMessageTextColumn";
        /// <summary>
        /// Maps each state to its preview text and its cell foreground colour. NoChange and Deleted
        /// both use Color.Empty. Any state not in this map makes the indexers below throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ChangeTrackerState, (string ActionPreview, Color ErrorColor)> ChangeStatusDisplayInfo = new Dictionary<ChangeTrackerState, (string, Color)>
            {
                { ChangeTrackerState.NoChange, ("", Color.Empty) },
                { ChangeTrackerState.New, ("Ready to Create", Color.Tomato) },
                { ChangeTrackerState.Modified, ("Awaiting API Data Post-Creation", Color.Blue) },
                { ChangeTrackerState.Computed, ("Successful", Color.LightGreen) },
                { ChangeTrackerState.Error, ("FAILED", Color.Red) },
                { ChangeTrackerState.Deleted, ("Marked for Deletion", Color.Empty) }
            };

        internal static string GetStatusText(this ChangeTrackerState state)
        {
            return ChangeStatusDisplayInfo[state].ActionPreview;
        }

        /// <summary>
        /// A null state leaves the appearance untouched. A null column list styles every column;
        /// otherwise only the listed columns are styled. For example, an Error row gets a Red
        /// foreground in the tracker columns only.
        /// </summary>
        internal static void ApplyStatusCellStyle(this RowCellStyleEventArgs e, ChangeTrackerState? state, IEnumerable<GridColumn> columns)
        {
            if (state == null)
            {
                return;
            }

            if (columns != null)
            {
                if (columns.Contains(e.Column) == false)
                {
                    return;
                }
            }

            AppearanceObject appearance = e.Appearance;
            (string ActionPreview, Color ErrorColor) info = ChangeStatusDisplayInfo[(ChangeTrackerState)state];
            appearance.ForeColor = info.ErrorColor;
        }

        /// <summary>
        /// Each call adds two more columns and another set of handlers, so call it once per view.
        /// The caller gets both columns back through the out parameters.
        /// </summary>
        internal static void CreateTrackerColumns(this GridView view, out GridColumn statusColumn, out GridColumn errorColumn)
        {
            // To be readable by the local functions attached as event handlers.
            var gridView = view;

            var changeTrackerTextCol = gridView.Columns.AddVisible(null, "ChangeTracker");
            statusColumn = changeTrackerTextCol;
            changeTrackerTextCol.Name = PendingActionTextColumn;
            // The status column shows StatusText when it is not null, and falls back to the
            // state's preview text otherwise. An empty StatusText is not null, so it still wins
            // over the preview.
            ControlExtensions.BindUnboundColumn<IStatusProvider>(changeTrackerTextCol, x => x.GetErrorMessage() ?? ChangeStatusDisplayInfo[x.GetChangeState()].ActionPreview, null);
            changeTrackerTextCol.OptionsColumn.AllowEdit = false;
            changeTrackerTextCol.AppearanceCell.TextOptions.HAlign = HorzAlignment.Center;
            changeTrackerTextCol.AppearanceHeader.TextOptions.HAlign = HorzAlignment.Center;
            // The tooltip lists the preview texts of New, Modified, Computed and Error, one per
            // line, followed by a note about the error column.
            changeTrackerTextCol.ToolTip = string.Format(
                "{0}\n{1}\n{2}\n{3}\n\n{4}: {5} {6}",
                ChangeTrackerState.New.GetStatusText(),
                ChangeTrackerState.Modified.GetStatusText(),
                ChangeTrackerState.Computed.GetStatusText(),
                ChangeTrackerState.Error.GetStatusText(),
                "Error Message",
                "shows why an action failed",
                "and what to correct.");

            var changeTrackerErrMsgGridCol = gridView.Columns.AddVisible(null, "Error Message");
            errorColumn = changeTrackerErrMsgGridCol;
            changeTrackerErrMsgGridCol.Name = ErrorMessageTextColumn;
            // This column is bound to GetPendingActionText, which returns StatusInfo.ErrorText.
            ControlExtensions.BindUnboundColumn<IStatusProvider>(changeTrackerErrMsgGridCol, x => x.GetPendingActionText(), null);
            changeTrackerErrMsgGridCol.OptionsColumn.AllowEdit = false;
            changeTrackerErrMsgGridCol.ToolTip = "Why the last action on the row failed";

            var trackerColumns = new GridColumn[]
            {
                changeTrackerTextCol,
                changeTrackerErrMsgGridCol
            };

            // Only banded views get the extra band. Both columns sit in one band whose Name is the
            // literal identifier "PendingActionTextColumn" from nameof, not the column name's
            // value.
            if (changeTrackerTextCol is BandedGridColumn bandedGridColumn)
            {
                var changeTrackerColBand = bandedGridColumn.View.Bands.AddBand("");
                changeTrackerColBand.Name = nameof(ChangeTrackerGrid.PendingActionTextColumn);
                changeTrackerColBand.Columns.Add((BandedGridColumn)changeTrackerTextCol);
                changeTrackerColBand.Columns.Add((BandedGridColumn)changeTrackerErrMsgGridCol);
            }

            gridView.RowCellStyle += GridView_RowCellStyle;
            gridView.InitNewRow += GridView_InitNewRow;
            gridView.RowDeleted += GridView_RowDeleted;
            gridView.RowUpdated += GridView_RowObjectEdited;
            gridView.CellValueChanged += GridView_CellValueChanged;

            // Rows that do not implement IStatusProvider pass a null state, so their cells keep
            // the default style.
            void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
            {
                var statusProvider = gridView.GetRow(e.RowHandle) as IStatusProvider;
                e.ApplyStatusCellStyle(statusProvider == null ? (ChangeTrackerState?)null : statusProvider.GetChangeState(), trackerColumns);
            }

            // The row object must implement IStatusProvider, because the extension reads
            // StatusInfo from whatever the cast returns.
            void GridView_InitNewRow(object sender, InitNewRowEventArgs e)
            {
                (gridView.GetRow(e.RowHandle) as IStatusProvider).SetChangeState(ChangeTrackerState.New);
            }

            void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
            {
                (gridView.GetRow(e.RowHandle) as IStatusProvider).SetChangeState(ChangeTrackerState.Modified);
            }
        }

        /// <summary>
        /// Validate runs on every item's StatusInfo before the check, so states set during
        /// validation count. The method returns false as soon as any item is in Error, and shows
        /// the message only if one is given. In every other case it returns true.
        /// </summary>
        internal static bool HasChangesPending<T>(this IEnumerable<T> items, string message = null) where T : IStatusProvider
        {
            var changeTrackers = items.Select(x => x.StatusInfo).ToArray();
            changeTrackers.ForEach(x => x.Validate());
            if (changeTrackers.Any(x => x.State == ChangeTrackerState.Error))
            {
                if (StringExtensions.IsNullOrEmpty(message) == false)
                {
                    Dialogs.ShowError(message, StringHolder.Text);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Every item is reset to NoChange first, then RefreshData repaints the view so the tracker
        /// columns pick up the new state.
        /// </summary>
        internal static void RefreshTrackedItems<T>(this ColumnView view, IEnumerable<T> trackedItems) where T : IStatusProvider
        {
            trackedItems.ForEach(x => x.MarkUnchanged());
            view.RefreshData();
        }

        internal static ChangeTrackerState GetChangeState(this IStatusProvider statusProvider)
        {
            return statusProvider.StatusInfo.State;
        }

        /// <summary>
        /// BeginAction is called on the StatusInfo before the state is set to NoChange.
        /// </summary>
        internal static void MarkUnchanged(this IStatusProvider statusProvider)
        {
            statusProvider.StatusInfo.BeginAction();
            statusProvider.SetChangeState(ChangeTrackerState.NoChange);
        }

        internal static void SetChangeState(this IStatusProvider statusProvider, ChangeTrackerState state)
        {
            statusProvider.StatusInfo.State = state;
        }

        internal static string GetErrorMessage(this IStatusProvider statusProvider)
        {
            return statusProvider.StatusInfo.StatusText;
        }

        internal static string GetPendingActionText(this IStatusProvider statusProvider)
        {
            return statusProvider.StatusInfo.ErrorText;
        }

        internal static void SetPendingActionText(this IStatusProvider statusProvider, string message)
        {
            statusProvider.StatusInfo.ErrorText = message;
        }

        /// <summary>
        /// ConcatMessage adds the text to the StatusInfo instead of simply assigning it.
        /// </summary>
        internal static void SetErrorMessage(this IStatusProvider statusProvider, string message)
        {
            statusProvider.StatusInfo.ConcatMessage(message);
        }

        internal static bool IsTrackerValid(this IStatusProvider statusProvider)
        {
            return statusProvider.StatusInfo.Validate();
        }

        /// <summary>
        /// Text that is null, empty or only whitespace counts as having no pending action text.
        /// </summary>
        internal static bool HasPendingActionText(this IStatusProvider statusProvider)
        {
            return string.IsNullOrWhiteSpace(statusProvider.GetPendingActionText()) == false;
        }

        internal static bool HasStatusInfo(this IStatusProvider statusProvider)
        {
            return statusProvider.StatusInfo.HasStatusInfo();
        }

        /// <summary>
        /// With no states passed, this returns false.
        /// </summary>
        internal static bool IsAnyOf(this IStatusProvider statusProvider, params ChangeTrackerState[] states)
        {
            return states.Contains(statusProvider.GetChangeState());
        }

        /// <summary>
        /// This returns true only for the Deleted state.
        /// </summary>
        internal static bool HasChangeStatusFlag(this IStatusProvider statusProvider)
        {
            return statusProvider.IsAnyOf(ChangeTrackerState.Deleted);
        }

        #region Events
        /// <summary>
        /// The row object comes from the event args, so this static handler needs no captured view.
        /// </summary>
        private static void GridView_RowDeleted(object sender, RowDeletedEventArgs e)
        {
            (e.Row as IStatusProvider).SetChangeState(ChangeTrackerState.Deleted);
        }

        /// <summary>
        /// A RowUpdated event marks the whole row as Modified, the same state CellValueChanged
        /// sets.
        /// </summary>
        private static void GridView_RowObjectEdited(object sender, RowObjectEventArgs e)
        {
            (e.Row as IStatusProvider).SetChangeState(ChangeTrackerState.Modified);
        }

        #endregion
    }
}
