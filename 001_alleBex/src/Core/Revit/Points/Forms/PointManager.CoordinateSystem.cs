using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// The point manager's members that its other pieces use and that the first commit lost: the
    /// settings and coordinate system it shows the points in, the export file, the row checks and
    /// the wiring of its buttons and grid.
    /// </summary>
    internal sealed partial class PointManager
    {
        /// <summary>
        /// Supplies computed points (the points of fabrication parts) for a document, transform
        /// and scope; it is the hook the application sets on <see cref="PointManagerCommand"/>,
        /// and null when nothing set it.
        /// </summary>
        private static Func<Document, Transform, LayoutPointHelper.SearchScope, IEnumerable<PointManagerData>> AdditionalPointsProvider =>
            PointManagerCommand.GetComputedPoints;

        /// <summary>
        /// The point manager's settings: the coordinate system and export options last loaded.
        /// </summary>
        internal PointCoordinateSystemData Settings() => CoordinateSystemData;

        /// <summary>
        /// The offset from the internal origin to the chosen origin: the translation of the
        /// coordinate system the points are shown in.
        /// </summary>
        private XYZ CoordinateOffset
        {
            get => CoordinateSystem?.Origin ?? XYZ.Zero;
            set => CoordinateSystem = Transform.CreateTranslation(value);
        }

        /// <summary>
        /// The elevation of the project base point; 0 when it has none.
        /// </summary>
        private double ProjectElevation =>
            ProjectBasePoint?.get_Parameter(BuiltInParameter.BASEPOINT_ELEVATION_PARAM)?.AsDouble() ?? 0;

        /// <summary>
        /// The value chosen in the last Add, which rows created later take as well.
        /// </summary>
        private string CoordinateSystemName { get; set; }

        /// <summary>
        /// True while a listed point has changes that are not saved.
        /// </summary>
        private bool HasChanges => Points != null && Points.Any(ChangeTrackerGrid.HasStatusInfo);

        /// <summary>
        /// Writes the points to a point file and returns its path (empty when no file was chosen).
        /// </summary>
        private string WriteExportFile(List<PointRecord> pointsToExport) =>
            new ExportState { pointsToExport = pointsToExport, manager = this }.BuildExportContent();

        /// <summary>
        /// Shows the rows' new status and export dates.
        /// </summary>
        private void RefreshExportState() => CoordinatesGridControl.RefreshDataSource();

        /// <summary>
        /// The first message of the point's checks, or null when it passes them.
        /// </summary>
        private string GetValidationError(PointManagerData point) => point.Validate();

        /// <summary>
        /// Connects the bar buttons, the scope picker and the grid to their handlers.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            SelectionScopeLookUpEdit.EditValueChanging += OnSelectionScopeChanging;
            SelectionScopeBarEditItem.EditValueChanged += HandleReloadClick;
            ExportPointsButton.ItemClick += OnExportPointsClick;
            ExportGridDataButton.ItemClick += ExportClickHandler;
            AutoButton.ItemClick += AddClickHandler;
            ImportPointsButtonItem.ItemClick += ImportPointsClick;
            LocateElementButton.ItemClick += OnRefreshClick;
            CoordinatesGridControl.EmbeddedNavigator.ButtonClick += NavigatorClickHandler;
            GridView.InitNewRow += CreationHandler;
            GridView.ValidateRow += ValidateRow;
            GridView.CustomColumnDisplayText += FormatDisplayText;
        }

        /// <summary>
        /// The points to save, run in one transaction by <see cref="PointTransactionRunner"/>, and
        /// the owner whose list is updated afterwards.
        /// </summary>
        internal sealed class PointProcessingContext
        {
            public PointManager Owner;
            public PointManagerData[] pointsToProcess;

            /// <summary>
            /// A point deleted by the save leaves the list.
            /// </summary>
            internal void UpdatePointInOwner(PointManagerData point) => Owner.Points.Remove(point);

            /// <summary>
            /// A point the save placed or changed is read again from its element.
            /// </summary>
            internal void RefreshPointInOwner(PointManagerData point)
            {
                point.TryUpdate();
                ChangeTrackerGrid.SetChangeState(point, ChangeTrackerState.NoChange);
            }
        }

        /// <summary>
        /// Runs the save of the points under a progress dialog.
        /// </summary>
        internal sealed class PointTransactionRunner
        {
            public PointProcessingContext ProcessingContext;
            public Transaction transaction;

            internal void RunWithProgress(ProgressTrackerDialog progressDialog) =>
                new PointProcessor { RunContext = this, dialog = progressDialog }.ProcessPoints();
        }

        internal sealed partial class PointProcessor
        {
            public PointTransactionRunner RunContext;
            public ProgressTrackerDialog dialog;
        }

        /// <summary>
        /// Matches base points of one category.
        /// </summary>
        internal sealed class PointCategoryFilter
        {
            public BuiltInCategory pointCategory;

            internal bool IsBasePointCategory(BasePoint point) =>
                point.Category != null && point.Category.Id == new ElementId(pointCategory);
        }

        /// <summary>
        /// A grid column with the worksheet column it is written to.
        /// </summary>
        internal readonly struct ColumnIndex<TValue, TIndex>
        {
            public ColumnIndex(TValue value, TIndex index)
            {
                Value = value;
                Index = index;
            }

            public TValue Value { get; }

            public TIndex Index { get; }
        }
    }
}
