/*
 * Builds a DevExpress settings form for location, sheet, view and schedule options and prepares it
 * in a fixed order in the constructor. InitializeComponent creates the controls. The status grid
 * and the status lookup are then both bound to one shared StatusColorData list, BindEditors runs,
 * and validators are registered last against the finished controls. Several validator messages are
 * built from group and label captions, so those captions must already be set when validation is
 * registered. Through its interfaces the form also serves as a configuration provider for
 * LocationConfigurationData and as command info.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.LocationArea.Data;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration : ValidatableForm, IConfigurationProvider<LocationConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Container for components that are disposed together with the form, following the usual
        /// WinForms designer pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraTab.XtraTabControl LocationConfigurationTabControl;
        private DevExpress.XtraTab.XtraTabPage LocationSettingsTabPage;
        private DevExpress.XtraTab.XtraTabPage SheetSettingsTabPage;
        private DevExpress.XtraEditors.GroupControl SheetsGroupControl;
        private DevExpress.XtraEditors.GroupControl SheetsNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl SheetsNamingParametersLabelControl;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingGroupControl;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingParametersGroupControl;
        private DevExpress.XtraEditors.CheckEdit SheetsNumberingParametersCheckEdit;
        private DevExpress.XtraEditors.GroupControl SheetsNumberingStartGroupControl;
        private DevExpress.XtraEditors.TextEdit SheetsNumberingStartTextEdit;
        private DevExpress.XtraEditors.CheckEdit SheetsNumberingStartCheckEdit;
        private DevExpress.XtraEditors.LabelControl SheetsNumberingDuplicateLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SheetsNumberingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ViewsGroupControl;
        private DevExpress.XtraEditors.GroupControl ViewsTemplateGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ViewsTemplateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ViewsCreationGroupControl;
        private DevExpress.XtraEditors.GroupControl ViewsViewportScalingGroupControl;
        private DevExpress.XtraEditors.CheckEdit ViewsTitleBlockViewWindowsScaleOrthoCheckEdit;
        private DevExpress.XtraEditors.CheckEdit ViewsTitleBlockViewWindowsScalePlanCheckEdit;
        private DevExpress.XtraEditors.GroupControl ViewsCropRegionGroupControl;
        private DevExpress.XtraEditors.SpinEdit ViewsCropRegionHeightSpinEdit;
        private DevExpress.XtraEditors.LabelControl ViewsCropRegionHeightLabelControl;
        private DevExpress.XtraEditors.SpinEdit ViewsCropRegionWidthSpinEdit;
        private DevExpress.XtraEditors.LabelControl ViewsCropRegionWidthLabelControl;
        private DevExpress.XtraEditors.GroupControl ViewsNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl ViewsNamingDuplicateLabelControl;
        private DevExpress.XtraEditors.LabelControl ViewsNamingParametersLabelControl;
        private DevExpress.XtraEditors.LookUpEdit ViewsNamingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.GroupControl LocationStatusGroupControl;
        private DevExpress.XtraGrid.GridControl LocationStatusGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView LocationStatusGridView;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ColorGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit LocationStatusColorRepositoryItemColorEdit;
        private DevExpress.XtraEditors.GroupControl ChangeLocationStatusGroupControl;
        private DevExpress.XtraEditors.CheckEdit ChangeLocationStatusCheckEdit;
        private DevExpress.XtraEditors.GroupControl ScopeBoxesGroupControl;
        private DevExpress.XtraEditors.CheckEdit RotateBasedOnScopeBoxCheckEdit;
        private DevExpress.XtraEditors.GroupControl ViewportTypesGroupControl;
        private DevExpress.XtraEditors.LookUpEdit ViewportTypeOrientationLookUpEdit;
        private DevExpress.XtraEditors.LabelControl ViewportTypeOrientationLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit View3DComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit PlanViewsComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl View3DViewsLabelControl;
        private DevExpress.XtraEditors.LabelControl PlanViewsLabelControl;
        private DevExpress.XtraTab.XtraTabPage ScheduleSettingsTabPage;
        private DevExpress.XtraEditors.GroupControl SchedulesGroupControl;
        private DevExpress.XtraEditors.GroupControl SchedulesFilteringGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit SchedulesApplyParameterComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SchedulesApplyParameterLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit SchedulesFilterByComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SchedulesFilterConditionLabelControl;
        private DevExpress.XtraEditors.LabelControl SchedulesFilterByLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SchedulesFilterConditionLookUpEdit;
        private DevExpress.XtraEditors.GroupControl SchedulesNamingGroupControl;
        private DevExpress.XtraEditors.LabelControl SchedulesNamingDuplicateLabelControl;
        private DevExpress.XtraEditors.LabelControl SchedulesNamingParametersLabelControl;
        private DevExpress.XtraEditors.LookUpEdit SchedulesNamingDuplicateLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit ChangeLocationStatusLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit SectionViewsComboBox;
        private DevExpress.XtraEditors.LabelControl SectionViewsLabel;
        private DevExpress.XtraEditors.LabelControl PercentageFillLabel;
        private DevExpress.XtraEditors.SpinEdit PercentageFillSpinEdit;
        /// <summary>
        /// These four parameter editors share the DynamicNameTextEdit type, and each gets a
        /// not-empty validator in SetupValidation; the two sheet numbering ones are also linked to
        /// a check edit.
        /// </summary>
        private DynamicNameTextEdit ViewsNamingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SheetsNamingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SheetsNumberingParametersDynamicNameTextEdit;
        private DynamicNameTextEdit SchedulesNamingParametersDynamicNameTextEdit;
        private DevExpress.XtraEditors.CheckEdit AutoAssignScopeBoxesCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ElevationViewsComboBox;
        private DevExpress.XtraEditors.LabelControl ElevationViewsLabel;

        /// <summary>
        /// One list of status names and colors shared by the status grid and
        /// ChangeLocationStatusLookUpEdit. Because BindingList raises change notifications, rows
        /// added, removed or edited in the grid are seen by the lookup as well. It is created with
        /// the form and starts empty.
        /// </summary>
        private BindingList<StatusColor> StatusColorData { get; } = new BindingList<StatusColor>();

        public LocationConfiguration()
        {
            InitializeComponent();

            // Every setup step dereferences controls that InitializeComponent assigns, so calling
            // one earlier would throw a NullReferenceException on the still-null fields.
            SetupLocationStatusGridControl();
            BindEditors();
            // Validation comes last because its messages are concatenated from control captions at
            // registration time; a caption changed afterwards does not alter a message already
            // built.
            SetupValidation();
        }

        /// <summary>
        /// Registers all rules on the overlay form returned by OverlayStack.FormFor(this), and each
        /// edit validator reports to LabelRegistry.StatusLabel. Required-field messages follow one
        /// pattern of group caption, then the resource string 1962, then the field's caption; for
        /// example, the views naming message is ViewsGroupControl.Text + that string +
        /// ViewsNamingParametersLabelControl.Text.
        /// </summary>
        private void SetupValidation()
        {
            // GetLocationStatusText is added as a form-level rule on its own, passed as a method
            // group.
            OverlayStack.FormFor(this).AddRule(GetLocationStatusText);
            // The rule built from GetSelectedStatusValue is chained into an edit validator for
            // ChangeLocationStatusLookUpEdit.
            OverlayStack.FormFor(this).AddRule(GetSelectedStatusValue)
                .CreateEditValidator<LookUpEdit>(ChangeLocationStatusLookUpEdit, LabelRegistry.StatusLabel);

            // The views and schedules name editors, the schedule filter-by and apply-parameter
            // combo boxes and the sheet name editor each carry only a not-empty requirement.
            OverlayStack.FormFor(this).CreateEditValidator<DynamicNameTextEdit>(ViewsNamingParametersDynamicNameTextEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(ViewsGroupControl.Text + StringResource.ReadString(1962) + ViewsNamingParametersLabelControl.Text);

            OverlayStack.FormFor(this).CreateEditValidator<DynamicNameTextEdit>(SchedulesNamingParametersDynamicNameTextEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(SchedulesGroupControl.Text + StringResource.ReadString(1962) + SchedulesNamingParametersLabelControl.Text);

            OverlayStack.FormFor(this).CreateEditValidator<ComboBoxEdit>(SchedulesFilterByComboBoxEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(SchedulesGroupControl.Text + StringResource.ReadString(1962) + SchedulesFilterByLabelControl.Text);

            OverlayStack.FormFor(this).CreateEditValidator<ComboBoxEdit>(SchedulesApplyParameterComboBoxEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(SchedulesGroupControl.Text + StringResource.ReadString(1962) + SchedulesApplyParameterLabelControl.Text);

            OverlayStack.FormFor(this).CreateEditValidator<DynamicNameTextEdit>(SheetsNamingParametersDynamicNameTextEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(SheetsGroupControl.Text + StringResource.ReadString(1962) + SheetsNamingParametersLabelControl.Text);

            // The numbering start editor has no label control of its own, so its message uses the
            // caption of SheetsNumberingStartCheckEdit. AddCheckRule links the validator to that
            // check edit, with a flag read as a resource integer compared with zero.
            OverlayStack.FormFor(this).CreateEditValidator<TextEdit>(SheetsNumberingStartTextEdit, LabelRegistry.StatusLabel)
                .AddCheckRule(SheetsNumberingStartCheckEdit, ResourceData.ReadInt32(10328) != 0)
                .RequireNotEmptyLocalized(SheetsGroupControl.Text + StringResource.ReadString(1962) + SheetsNumberingStartCheckEdit.Text);

            // Same structure as the start-number validator, applied to the numbering parameters
            // editor and its check edit.
            OverlayStack.FormFor(this).CreateEditValidator<DynamicNameTextEdit>(SheetsNumberingParametersDynamicNameTextEdit, LabelRegistry.StatusLabel)
                .AddCheckRule(SheetsNumberingParametersCheckEdit, ResourceData.ReadInt32(10332) != 0)
                .RequireNotEmptyLocalized(SheetsGroupControl.Text + StringResource.ReadString(1962) + SheetsNumberingParametersCheckEdit.Text);
        }

        /// <summary>
        /// Attaches StatusColorData to the status grid, maps the grid columns to StatusColor
        /// members and reuses the same list as the lookup source for
        /// ChangeLocationStatusLookUpEdit.
        /// </summary>
        private void SetupLocationStatusGridControl()
        {
            // The BindingList instance itself is assigned, so grid edits write into the same list
            // that the lookup reads.
            LocationStatusGridControl.DataSource = StatusColorData;

            // Columns are mapped with lambda expressions, so StatusGridColumn follows
            // StatusColor.Name and ColorGridColumn follows StatusColor.Color, and renaming either
            // property fails at compile time. Each boolean option is a resource integer compared
            // with zero: a stored 0 gives false and any other value gives true.
            GridColumnHelpers.ToColumnBinder<StatusColor>(LocationStatusGridView, null, ResourceData.ReadInt32(10336) != 0, null, ResourceData.ReadInt32(10340) != 0, ResourceData.ReadInt32(10344) != 0)
                .MapColumnExpression(StatusGridColumn, x => x.Name, null,
                    ResourceData.ReadInt32(10356) != 0, ResourceData.ReadInt32(10360) != 0, ResourceData.ReadInt32(10364) != 0, ResourceData.ReadInt32(10368) != 0,
                    null, null, null)
                .MapColumnExpression(ColorGridColumn, x => x.Color, null,
                    ResourceData.ReadInt32(10380) != 0, ResourceData.ReadInt32(10384) != 0, ResourceData.ReadInt32(10388) != 0, ResourceData.ReadInt32(10392) != 0,
                    null, null, null);

            // Column auto width is set in the same way, from a resource integer compared with
            // zero.
            LocationStatusGridView.OptionsView.ColumnAutoWidth = ResourceData.ReadInt32(10396) != 0;

            // Binds the lookup's repository properties to the same StatusColorData instance,
            // passing StatusGridColumn, so the status choices offered match the rows currently in
            // the grid.
            StatusExtensions.BindLookUpEdit<StatusColor>(ChangeLocationStatusLookUpEdit.Properties, StatusColorData, StatusGridColumn);
        }
    }
}
