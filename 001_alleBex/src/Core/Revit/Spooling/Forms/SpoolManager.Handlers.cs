using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new()
    {
        /// <summary>
        /// Binds the grids to the spools and packages, lets the spool data type add its columns
        /// and buttons, and joins the buttons of both bars to their actions.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Document document = DocumentProvider.Document;

            SpoolsGridControl.DataSource = SpoolsData;
            BulkUpdateToolbar<TSpoolData> spoolColumns = SpoolsGridView.ToColumnBinder<TSpoolData>(document)
                .MapColumnExpression(ConditionColumn, x => x.SpoolSheetCondition, readOnly: true)
                .MapColumnExpression(SpoolNameColumn, x => x.SpoolName, readOnly: true)
                .MapColumnExpression(SpoolPreFabPackageColumn, x => x.PreFabPackageName, readOnly: true)
                .MapColumnExpression(LevelColumn, x => x.Level, readOnly: true)
                .MapColumnExpression(TitleBlockColumn, x => x.TitleBlock)
                .MapColumnExpression(TitleBlockTypeColumn, x => x.TitleBlockType)
                .MapColumnExpression(StatusColumn, x => x.SpoolStatus)
                .MapColumnExpression(LocationColumn, x => x.LocationId, readOnly: true)
                .MapColumnExpression(WeightColumn, x => x.Weight, readOnly: true)
                .MapColumnExpression(RotationAngleGridColumn, x => x.SpoolViewRotationAngle);

            PreFabPackagesGridControl.DataSource = PreFabPackagesData;
            PreFabPackagesGridView.ToColumnBinder<SheetInfo>(document)
                .MapColumnExpression(PreFabPackageNameGridColumn, x => x.Name)
                .MapColumnExpression(PreFabPackageLevelGridColumn, x => x.Level, readOnly: true)
                .MapColumnExpression(PreFabPackageTitleBlockGridColumn, x => x.TitleBlock)
                .MapColumnExpression(PreFabPackageTitleBlockTypeGridColumn, x => x.TitleBlockType)
                .MapColumnExpression(PreFabPackageStatusGridColumn, x => x.Status);

            // The spool data type adds the columns and buttons of its own trade.
            TSpoolData prototype = new TSpoolData();
            prototype.BindGridColumns(SpoolsGridView, spoolColumns, document);
            prototype.BuildToolbar(SpoolsBar, SpoolsGridView, document, GetSpoolsAsArray);

            RenameButton.ItemClick += RenameSpoolsClick;
            DeleteButton.ItemClick += DeleteSpools;
            RenumberButton.ItemClick += SelectAssemblies;
            CreatePreFabPackageButton.ItemClick += CreatePreFabPackage;
            GenerateSheetsButton.ItemClick += RunTabAction;
            OpenButton.ItemClick += ShowSheetsSummary;
            CreateViewSheetSetButton.ItemClick += ExportSheets;
            CalcRotationAngleButton.ItemClick += CalcRotationAngleClick;
            RenamePackagesButton.ItemClick += RenamePreFabPackage;
            UnpackageButton.ItemClick += UnpackagePreFabs;
            TabControl.SelectedPageChanged += HandleTabPageChanged;
            PreFabPackagesGridView.CellValueChanged += OnPreFabPackageNameChanged;

            // Closing asks first while rows hold changes not yet written.
            DirtyTracker = new FormDirtyTracker(this, false);
            DirtyTracker.CustomEvaluations.Add(HasSelectableItems);

            PopulatePreFabPackageNames();
        }

        /// <summary>
        /// Coming back to the form shows what changed in the model meanwhile.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            RefreshGridControls();
        }

        private static SpoolRenameManager GetSpoolRenamerForMode(Document document, SpoolRenameAlgorithm algorithm, IEnumerable<TSpoolData> allSpools, IEnumerable<TSpoolData> selectedSpools)
        {
            return new SpoolRenameManager(document, algorithm, allSpools, selectedSpools);
        }

        /// <summary>
        /// The rotation of the spool's views: the facing of the location family placed for the
        /// spool. Null when no location family belongs to the spool.
        /// </summary>
        private static double? CalculateRotationAngle(TSpoolData spoolData, ref LocationContext context)
        {
            SpoolInstanceFilter filter = new SpoolInstanceFilter();
            filter.spoolData = spoolData;
            FamilyInstance location = (context.locations ?? Array.Empty<FamilyInstance>()).FirstOrDefault(filter.IsSpoolInstance);
            if (location == null)
            {
                return null;
            }

            XYZ facing = location.FacingOrientation;
            return Math.Atan2(facing.Y, facing.X);
        }

        private sealed partial class DelegateCache
        {
            internal static readonly DelegateCache Instance = new DelegateCache();

            internal static Action<TSpoolData> SpoolChangeClearer;

            internal AssemblyInstance GetAssemblyFromEntry(KeyValuePair<ElementId, (string, string, string, HashSet<ElementId>)> entry) => ColorizerSettingsKey.Document.GetElement(entry.Key) as AssemblyInstance;

            internal bool IsAssemblyAccessible(AssemblyInstance assembly) => assembly != null && RevitExtensions2.IsValid((Element)assembly);

            internal object GetItemLabel(StatusDefinition status) => status.Name;

            internal string GetPrefabDisplayName(SheetInfo package) => package.DisplayName;

            internal string PassThroughName(string name) => name;

            internal ElementId GetSpoolElementId(TSpoolData spoolData) => spoolData.SpoolId;

            /// <summary>
            /// Spools and packages with changes not yet written are the ones processed.
            /// </summary>
            internal bool IsSpoolEditable(TSpoolData spoolData) => ChangeTrackerGrid.HasStatusInfo(spoolData);

            internal bool IsPrefabEligible(SheetInfo package) => ChangeTrackerGrid.HasStatusInfo(package);

            internal void SetSpoolChangeState(TSpoolData spoolData) => ChangeTrackerGrid.SetChangeState(spoolData, ChangeTrackerState.Modified);

            internal void ClearSpoolChangeState(TSpoolData spoolData) => ChangeTrackerGrid.MarkUnchanged(spoolData);

            /// <summary>
            /// A spool that has a sheet already gets it made again.
            /// </summary>
            internal bool IsSpoolSelectable(TSpoolData spoolData) => spoolData.ViewSheet != null;

            internal bool MatchesSpoolFilter(TSpoolData spoolData) => !string.IsNullOrEmpty(spoolData.PreFabPackageName);

            /// <summary>
            /// The package a spool belongs to, named in the question asked before its sheet is made.
            /// </summary>
            internal string GetSpoolName(TSpoolData spoolData) => spoolData.PreFabPackageName;

            internal bool IsPrefabMarked(SheetInfo package) => package.FindSheet() != null;

            internal string GetPrefabDescription(SheetInfo package) => package.DisplayName;
        }
    }
}
