using alleBex.Core.Revit;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed partial class SpoolingConfiguration : ValidatableForm, IConfigurationProvider<SpoolingConfigurationData>, ICommandInfo
    {
        // The controls that InitializeComponent creates and lays out.
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl AnnotationsGroupControl;
        private DevExpress.XtraEditors.GroupControl ApplySpoolManagerParamsToGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ApplySpoolManagerParamsToLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ApplyStatusControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.ComboBoxEdit ContinuationTagFamilyNameComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton ContinuationTagFamilyPathBrowseButton;
        private DevExpress.XtraEditors.TextEdit ContinuationTagFamilyPathTextEdit;
        private DevExpress.XtraEditors.GroupControl ContinuationTagsGroupControl;
        private DevExpress.XtraEditors.CheckedListBoxControl CustomDataCheckedListBoxControl;
        private DevExpress.XtraEditors.GroupControl CustomDataGroupControl;
        private DevExpress.XtraTab.XtraTabPage CustomDataTabPage;
        private DevExpress.XtraEditors.LabelControl DimensionHandleLengthLabel;
        private DevExpress.XtraEditors.SpinEdit DimensionHandleLengthSpinEdit;
        private DevExpress.XtraEditors.SpinEdit DimensionPartCountLimitationSpinEdit;
        private DevExpress.XtraEditors.ComboBoxEdit DimensionStyleComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl DimensionStyleLabel;
        private DevExpress.XtraEditors.GroupControl DimensionsGroupControl;
        private DevExpress.XtraEditors.CheckEdit EnableContinuationTagsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit EnableDimensionsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit EnableSpotCoordinatesCheckEdit;
        private DevExpress.XtraEditors.CheckEdit EnableSpotSlopeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit EnforceDimensionPartCountLimitationCheckEdit;
        private DevExpress.XtraTab.XtraTabPage GeneralTabPage;
        private DevExpress.XtraEditors.CheckEdit IncludeHangersCheckEdit;
        private DevExpress.XtraEditors.LabelControl InitialPreFabPackageStatusLabel;
        private DevExpress.XtraEditors.LookUpEdit InitialPreFabPackageStatusLookUpEdit;
        private DevExpress.XtraEditors.LabelControl InitialSpoolStatusLabel;
        private DevExpress.XtraEditors.LookUpEdit InitialSpoolStatusLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit OverrideViewportTypeCheckEdit;
        private DevExpress.XtraEditors.GroupControl PreFabPackageStatusGroupControl;
        private DevExpress.XtraEditors.LabelControl RenumberModeLabelControl;
        private DevExpress.XtraEditors.LookUpEdit RenumberModeLookUpEdit;
        private DevExpress.XtraEditors.GroupControl RenumberSpoolsGroupControl;
        private DevExpress.XtraEditors.CheckEdit RenumberSpoolsWhenModifiedCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit RepositoryItemColorPickEdit;
        private DevExpress.XtraEditors.GroupControl SpoolStatusGroupControl;
        private DevExpress.XtraEditors.CheckEdit SpotCoordinateOnHangersCheckEdit;
        private DevExpress.XtraEditors.CheckEdit SpotCoordinateOnPipeDuctCheckEdit;
        private DevExpress.XtraEditors.GroupControl SpotCoordinatesGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit SpotCoordinatesTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SpotCoordinatesTypeLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit SpotSlopeFamilyNameComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton SpotSlopeFamilyPathBrowseButton;
        private DevExpress.XtraEditors.TextEdit SpotSlopeFamilyPathTextEdit;
        private DevExpress.XtraEditors.GroupControl SpotSlopeGroupControl;
        private DevExpress.XtraEditors.LabelControl StatusAfterDisassembleLabel;
        private DevExpress.XtraEditors.LookUpEdit StatusAfterDisassembleLookUpEdit;
        private DevExpress.XtraEditors.LabelControl StatusAfterPreFabSheetLabel;
        private DevExpress.XtraEditors.LookUpEdit StatusAfterPreFabSheetLookUpEdit;
        private DevExpress.XtraEditors.LabelControl StatusAfterSheetLabel;
        private DevExpress.XtraEditors.LookUpEdit StatusAfterSheetLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn StatusColorGridColumn;
        private DevExpress.XtraGrid.GridControl StatusGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView StatusGridView;
        private DevExpress.XtraEditors.GroupControl StatusGroupControl;
        private DevExpress.XtraGrid.Columns.GridColumn StatusNameGridColumn;
        private DevExpress.XtraTab.XtraTabPage StatusTabPage;
        private DevExpress.XtraEditors.CheckEdit SyncStatusWithFabDbCheckEdit;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        private DevExpress.XtraEditors.GroupControl ViewTemplatesGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ViewTemplatesLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ViewportTagsGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit ViewportTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl ViewportTypeLabel;
    }
}
