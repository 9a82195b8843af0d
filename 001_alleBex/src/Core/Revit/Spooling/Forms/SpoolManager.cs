/*
 * Loads the spool assemblies of the active Revit document into two bound grids, one for spools and
 * one for prefab packages, and generates sheets for the rows that can be processed. The
 * constructor builds the controls, loads the generation settings and the status list, fills both
 * lists, then creates the package controller and hooks up form closing and the grid validators.
 * Rows enter SpoolsData and PreFabPackagesData through LoadSpoolsFromDocument. GenerateSheets and
 * TryGetSelectedItems read those rows back. Each of these paths refreshes both grid controls
 * afterwards.
 */
using Autodesk.Revit.DB;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

using alleBex.Core.Revit.UI;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Spooling.Forms {
  internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new() {

    private IContainer components;
    private GridControl SpoolsGridControl;
    private GridView SpoolsGridView;
    private GridColumn ConditionColumn;
    private GridColumn SpoolNameColumn;
    private GridColumn LevelColumn;
    private ConfigurationFormAction ConfigurationFormAction;
    private GridColumn TitleBlockColumn;
    private RepositoryItemComboBox TitleBlockColumnComboBox;
    private BarManager BarManager;
    private Bar SpoolsBar;
    private BarButtonItem GenerateSheetsButton;
    private BarButtonItem RenameButton;
    private BarButtonItem OpenButton;
    private BarButtonItem CreateViewSheetSetButton;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private XtraTabControl TabControl;
    private XtraTabPage SpoolsTabPage;
    private XtraTabPage PreFabPackagesTabPage;
    private GridColumn SpoolPreFabPackageColumn;
    private GridControl PreFabPackagesGridControl;
    private GridView PreFabPackagesGridView;
    private GridColumn PreFabPackageConditionGridColumn;
    private GridColumn PreFabPackageStatusGridColumn;
    private GridColumn PreFabPackageNameGridColumn;
    private GridColumn PreFabPackageLevelGridColumn;
    private GridColumn PreFabPackageTitleBlockGridColumn;
    private BarButtonItem CreatePreFabPackageButton;
    private BarButtonItem UnpackageButton;
    private StandaloneBarDockControl SpoolsBarDockControl;
    private StandaloneBarDockControl PreFabPackagesBarDockControl;
    private Bar PreFabPackagesBar;
    private RepositoryItemComboBox PreFabPackagesRepositoryItemComboBox;
    private RepositoryItemComboBox StatusRepositoryItemComboBox;
    private StatusComponent SpoolStatusComponent;
    private BindingSource StatusBindingSource;
    private GridColumn StatusColumn;
    private BarButtonItem RenamePackagesButton;
    private GridColumn TitleBlockTypeColumn;
    private RepositoryItemComboBox TitleBlockTypeComboBox;
    private GridColumn PreFabPackageTitleBlockTypeGridColumn;
    private FamilyTypeSelector SpoolFamilyTypeNamesComponent;
    private BarButtonItem RenumberButton;
    private BarButtonItem LocateElementButton;
    private BarButtonItem LocateElementPackageButton;
    private GridColumn LocationColumn;
    private BarButtonItem DeleteButton;
    private GridColumn WeightColumn;
    private GridColumn RotationAngleGridColumn;
    private BarButtonItem CalcRotationAngleButton;

    /// <summary>
    /// The property has only a getter, so it holds one list instance for the form's lifetime. Loads
    /// call Clear and refill it rather than replacing it, and GenerateSheets filters it for
    /// editable spools.
    /// </summary>
    private BindingList<TSpoolData> SpoolsData { get; } = new BindingList<TSpoolData>();
    private BindingList<SheetInfo> PreFabPackagesData { get; } = new BindingList<SheetInfo>();

    public SpoolManager() {
      // This must run first, because the later steps use StatusRepositoryItemComboBox,
      // StatusBindingSource, both grid views and both tab pages.
      InitializeComponent();

      SpoolGenerationConfig = RevitConfigurationExtensions.LoadConfiguration<SpoolGenerationData>(ColorizerSettingsKey.Document);

      StaticHolder502.Invoke(this, new SpoolManagerCommand().CommandName);

      IconResource = SelfInstanceHolder95.Invoke(new SpoolManagerCommand());
      // The status combo items are filled here, before ReloadData adds rows, so status cells have
      // their choices as soon as rows appear.
      LoadConfiguration();

      ReloadData();

      // The package controller is created only after the first ReloadData, so it gets the
      // generation config loaded above.
      PreFabPackageWorker = new PackageController(ColorizerSettingsKey.Document, SpoolGenerationConfig, this);

      FormClosedHookup.Call(this, new FormClosedEventHandler(HandleFormClosed));
      // One validator is created for each grid, each given a value read from the tab page that
      // holds that grid.
      OverlayStack.Call(this).CreateGridColumnValidator<TSpoolData>(SpoolsGridView, ComboBoxValueReader.Invoke(SpoolsTabPage));
      OverlayStack.Call(this).CreateGridColumnValidator<SheetInfo>(PreFabPackagesGridView, ComboBoxValueReader.Invoke(PreFabPackagesTabPage));
    }

    private SpoolGenerationData SpoolGenerationConfig { get; }
    private Stream IconResource { get; }

    private PackageController PreFabPackageWorker { get; }

    private SpoolingConfigurationDataBase SpoolingConfigurationData { get; set; }

    public override bool IsEnabled => ResourceData.ReadInt32(47348) != 0;

    public override DialogResult ShowConfigurationDialog() {
      return IndigoFalcon.Invoke(SingletonHolder0049.Call());
    }

    public override void LoadConfiguration() {
      // Reloads the spooling configuration for the current document. The status combo items and
      // StatusBindingSource are then both filled from its Statuses list, so the two show the same
      // statuses in the same order.
      SpoolingConfigurationData = HolderLagoon.Invoke(SingletonHolder057.Call(), ColorizerSettingsKey.Document);

      InstanceHolder582.Invoke(Holder0862.Invoke(StatusRepositoryItemComboBox));
      ComboBoxItemCollection statusItems = Holder0862.Invoke(StatusRepositoryItemComboBox);
      // Each status becomes one combo item, using the label that GetItemLabel returns for it.
      object[] statusNames = SpoolingConfigurationData.Statuses.Select(DelegateCache.Instance.GetItemLabel).ToArray();
      HolderCR.Invoke(statusItems, statusNames);
      InstanceHolder0867.Invoke(StatusBindingSource, SpoolingConfigurationData.Statuses);

      InstanceHolder562.Invoke(SpoolsGridView);
    }

    private void OnPreFabPackageNameChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
      // Reads the package name now in the changed row's name cell, then passes each spool whose
      // package name matches it to SetSpoolChangeState. Because the new value is used, it is
      // spools already under the new name that get marked, not those under the old one.
      SequenceIterators.ForEach<TSpoolData>(GetSpoolsForPackage(StringCaster.Cast(InstanceHolder524.Invoke(PreFabPackagesGridView, SocketBridge.Invoke(e), PreFabPackageNameGridColumn))), DelegateCache.Instance.SetSpoolChangeState);
    }

    #region Generation

    private void PopulatePreFabPackageNames() {
      InstanceHolder582.Invoke(Holder0862.Invoke(PreFabPackagesRepositoryItemComboBox));
      ComboBoxItemCollection packageItems = Holder0862.Invoke(PreFabPackagesRepositoryItemComboBox);
      // Several sheets can share a display name, so Distinct collapses them to one combo entry.
      // With sheet names B, A, B, the list becomes A, B.
      object[] packageNames = PreFabPackagesData.Select(DelegateCache.Instance.GetPrefabDisplayName).Distinct().OrderBy(DelegateCache.Instance.PassThroughName).ToArray();
      HolderCR.Invoke(packageItems, packageNames);
    }

    private static ViewSheet[] GetViewSheets() {
      // Cast<ViewSheet> throws InvalidCastException if any collected element is not a ViewSheet.
      return ((System.Collections.IEnumerable)SingletonHolder00511.Call(BriskKettleHolder.Call(ColorizerSettingsKey.Document), TypeResolver.Call(ViewSheetAccess.GetViewSheetHandle()))).Cast<ViewSheet>().ToArray();
    }

    private void LoadSpoolsFromDocument() {
      var context = new SpoolCreationContext();
      context.Manager = this;

      // Both lists are emptied before the progress run, so rows from an earlier load never mix
      // with the new ones.
      SpoolsData.Clear();
      EagerIsle.Invoke(PreFabPackagesData);

      // Each cache entry is mapped to its assembly, and only those that pass IsAssemblyAccessible
      // are kept for CreateSpools.
      context.spoolsInDoc = SpoolManagerBase.LoadDocumentSpoolCache(ColorizerSettingsKey.Document).Select(DelegateCache.Instance.GetAssemblyFromEntry).Where(DelegateCache.Instance.IsAssemblyAccessible).ToArray();

      int spoolCount = (int)AssemblyInstanceArrayLength.GetLength(context.spoolsInDoc);

      // The progress range is the spool count plus a value read from resources.
      if ((int)InstanceHolder743.Call()
            .SetTitle(Lahar.Call(PluginRegistry.Call(), ComboBoxValueReader.Invoke(this)))
            .SetInfo(Lahar.Call(SelfHolder70.Call(), ComboBoxValueReader.Invoke(SpoolsTabPage)))
            .SetProgressValue(spoolCount + ResourceData.ReadInt32(47352))
            .Run(context.CreateSpools) == ResourceData.ReadInt32(47356)) {
        // When Run returns the value compared above, whatever rows CreateSpools had added are
        // thrown away, so both grids show nothing.
        SpoolsData.Clear();
        EagerIsle.Invoke(PreFabPackagesData);
      }
    }

    private void RefreshGridControls() {
      Hillock.Invoke(SpoolsGridControl);
      Hillock.Invoke(PreFabPackagesGridControl);
    }

    private void ReloadData() {
      LoadSpoolsFromDocument();

      // Both grid controls are refreshed only after the lists have been refilled.
      RefreshGridControls();
    }

    private bool OpenSheetsAfterGenerating { get; set; }

    protected override void GenerateSheets() {
      var context = new SpoolGenerationContext();
      context.Manager = this;

      // The current flag is kept in a local and the property is then overwritten. A value set
      // before this call therefore decides only whether this run opens its sheets.
      var openSheetsAfterGeneringSetting = OpenSheetsAfterGenerating;
      OpenSheetsAfterGenerating = ResourceData.ReadInt32(47360) != 0;

      // Only editable spools and eligible packages are processed.
      context.spoolsToProcess = SpoolsData.Where(DelegateCache.Instance.IsSpoolEditable).ToArray();
      context.packagesToProcess = PreFabPackagesData.Where(DelegateCache.Instance.IsPrefabEligible).ToArray();

      // If neither list has anything to process, the method returns before any dialog opens and
      // the grids are not refreshed.
      if (EnumerableExtensions.IsEmpty<TSpoolData>(context.spoolsToProcess) && EnumerableExtensions.IsEmpty<SheetInfo>(context.packagesToProcess))
        return;

      // The element ids are captured before the run starts, so ProcessSpools works from a fixed
      // set.
      context.spoolIdsToBeProcessed = context.spoolsToProcess.Select(DelegateCache.Instance.GetSpoolElementId).ToArray();

      context.generatedSheets = SheetListHolder.Call();
      context.errorMessages = StaticHolder1093.Call();

      var result = (int)InstanceHolder743.Call()
        .SetOwner(this)
        .SetTitle(StaticHolder1173.Call())
        .SetProgressValue(context.spoolsToProcess.Length + (int)ThirdItemArrayLength.GetLength(context.packagesToProcess))
        .Run(context.ProcessSpools);

      if (result == ResourceData.ReadInt32(47364)) Dialogs.ShowWarning(KeyboardHook.Call(), StringHolder.Text);
      // A heading is placed before the collected errors, and the lines are joined with a separator
      // read from resources. With two errors, the dialog shows the heading and then the two
      // messages.
      if (context.errorMessages.Any()) Dialogs.ShowError(StringExtensions2.JoinWith(EnumerableExtensions.PrependItem<string>(EnumerableExtensions.AsSequence<string>(context.errorMessages), IconLibrary.Call()), StringResource.ReadString(218291)), SharedHolder282.Call());
      // This uses the saved local, not the property, which was already overwritten on entry.
      if (openSheetsAfterGeneringSetting) ControlExtensions.TryActivateSheets(ColorizerSettingsKey.UIDocument, SingletonHolder044.Invoke(context.generatedSheets));

      RefreshGridControls();
    }

    private IEnumerable<TSpoolData> GetSpoolsForPackage(string packageName) {
      var filter = new PackageNameFilter();
      filter.packageName = packageName;
      // Where is deferred, so the filter runs against SpoolsData as it stands when the caller
      // enumerates the result.
      return SpoolsData.Where(filter.MatchesPackageName);
    }

    /// <summary>
    /// Chooses the grid to read from TItem. TSpoolData reads the spool rows, one other resolved
    /// type reads the package rows, and any other type throws. selectedItems is always assigned, as
    /// an empty array when nothing is selected.
    /// </summary>
    private bool TryGetSelectedItems<TItem>(out TItem[] selectedItems, bool confirm = true) where TItem : class {
      IEnumerable<object> selected;

      if (typeof(TItem) == typeof(TSpoolData)) {
        selected = ControlExtensions.GetDataRows<TSpoolData>(SpoolsGridView);
      } else if (typeof(TItem) == TypeResolver.Call(ReferencedTypeFourAccess.ReferencedTypeFourHandle())) {
        selected = ControlExtensions.GetDataRows<SheetInfo>(PreFabPackagesGridView);
      } else {
        throw Slot1182.Call();
      }

      selectedItems = selected.Cast<TItem>().ToArray();

      // An empty selection shows a notice and returns a value read from resources, without asking
      // for confirmation.
      if (EnumerableExtensions.IsEmpty<TItem>(selectedItems)) {
        Dialogs.ShowNotice(Holder1257.Call(), StringHolder.Text);
        return ResourceData.ReadInt32(47368) != 0;
      } else {
        if (confirm) {
          // Confirmation is asked for only when confirm is true and the tracked state is dirty. In
          // that case, ConfirmSelection's answer becomes the result.
          if (StaticHolder1163.Call(this).IsDirty) return ConfirmSelection();
        }
      }

      return ResourceData.ReadInt32(47372) != 0;
    }
    #endregion Generation
  }
}
