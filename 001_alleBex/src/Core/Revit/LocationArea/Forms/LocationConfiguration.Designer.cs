using System;
using System.Linq;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration : ValidatableForm, IConfigurationProvider<LocationConfigurationData>, ICommandInfo
    {
        #region Public Properties

        /// <summary>
        /// Configuration
        /// </summary>
        public LocationConfigurationData Configuration
        {
            get
            {
                return new LocationConfigurationData
                {
                    StatusColors = this.StatusColorData.ToArray(),
                    UseStatus = ChangeLocationStatusCheckEdit.Checked,
                    StatusParameters = ComboBoxValueReader.ReadValue(ChangeLocationStatusLookUpEdit),
                    ViewNamingParameters = ComboBoxValueReader.ReadValue(ViewsNamingParametersDynamicNameTextEdit),
                    ViewNamingPercentageFill = Convert.ToInt32(PercentageFillSpinEdit.EditValue),
                    ViewNamingDuplicate = (ViewNameConflictOptions)ViewsNamingDuplicateLookUpEdit.EditValue,
                    CropRegionWidth = (double)ViewsCropRegionWidthSpinEdit.Value,
                    CropRegionHeight = (double)ViewsCropRegionHeightSpinEdit.Value,
                    ViewportsOnTitleBlockPlan = ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked,
                    ViewportsOnTitleBlockOrtho = ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked,
                    ViewsTemplate = (bool)ViewsTemplateLookUpEdit.EditValue,
                    PlanViews = ComboBoxValueReader.ReadValue(PlanViewsComboBoxEdit),
                    Views3D = ComboBoxValueReader.ReadValue(View3DComboBoxEdit),
                    SectionViews = ComboBoxValueReader.ReadValue(SectionViewsComboBox),
                    ElevationViews = ComboBoxValueReader.ReadValue(ElevationViewsComboBox),
                    ViewportTypeOrientation = (alleBex.Core.Revit.Sheets.OrientationDirection)ViewportTypeOrientationLookUpEdit.EditValue,
                    RotateBasedOnScopeBox = RotateBasedOnScopeBoxCheckEdit.Checked,
                    AutoAssignScopeBoxes = AutoAssignScopeBoxesCheckEdit.Checked,
                    SheetsNumbering = ComboBoxValueReader.ReadValue(SheetsNumberingStartTextEdit),
                    SheetsUsedParameters = SheetsNumberingParametersCheckEdit.Checked,
                    SheetsNumberingParameters = ComboBoxValueReader.ReadValue(SheetsNumberingParametersDynamicNameTextEdit),
                    SheetsNumberingDuplicate = (ViewNameConflictOptions)SheetsNumberingDuplicateLookUpEdit.EditValue,
                    SheetNamingParameters = ComboBoxValueReader.ReadValue(SheetsNamingParametersDynamicNameTextEdit),
                    SchedulesNamingParameters = ComboBoxValueReader.ReadValue(SchedulesNamingParametersDynamicNameTextEdit),
                    SchedulesDuplicate = (ViewNameConflictOptions)SchedulesNamingDuplicateLookUpEdit.EditValue,
                    ScheduleFilterParameters = ComboBoxValueReader.ReadValue(SchedulesFilterByComboBoxEdit),
                    ScheduleFilterType = (Autodesk.Revit.DB.ScheduleFilterType)SchedulesFilterConditionLookUpEdit.EditValue,
                    ScheduleApplyParameters = ComboBoxValueReader.ReadValue(SchedulesApplyParameterComboBoxEdit),
                };
            }
            set
            {
                StatusColorData.Clear();
                StatusColorData.AddRange(value.StatusColors);
                ChangeLocationStatusCheckEdit.Checked = value.UseStatus;
                ChangeLocationStatusLookUpEdit.EditValue = value.StatusParameters;

                ViewsNamingParametersDynamicNameTextEdit.Text = value.ViewNamingParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10532) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);

                PercentageFillSpinEdit.EditValue = value.ViewNamingPercentageFill;
                ViewsNamingDuplicateLookUpEdit.EditValue = value.ViewNamingDuplicate;

                ViewsCropRegionWidthSpinEdit.Value = (decimal)value.CropRegionWidth;
                ViewsCropRegionHeightSpinEdit.Value = (decimal)value.CropRegionHeight;

                ViewsTitleBlockViewWindowsScalePlanCheckEdit.Checked = value.ViewportsOnTitleBlockPlan;
                ViewsTitleBlockViewWindowsScaleOrthoCheckEdit.Checked = value.ViewportsOnTitleBlockOrtho;

                ViewsTemplateLookUpEdit.EditValue = value.ViewsTemplate;
                PlanViewsComboBoxEdit.Text = value.PlanViews;
                View3DComboBoxEdit.Text = value.Views3D;
                SectionViewsComboBox.Text = value.SectionViews;
                ElevationViewsComboBox.Text = value.ElevationViews;

                ViewportTypeOrientationLookUpEdit.EditValue = value.ViewportTypeOrientation;
                RotateBasedOnScopeBoxCheckEdit.Checked = value.RotateBasedOnScopeBox;
                AutoAssignScopeBoxesCheckEdit.Checked = value.AutoAssignScopeBoxes;

                SheetsNumberingStartCheckEdit.Checked = value.SheetsNumberingStart;
                SheetsNumberingStartTextEdit.Text = value.SheetsNumbering;
                SheetsNumberingParametersCheckEdit.Checked = value.SheetsUsedParameters;
                SheetsNumberingParametersDynamicNameTextEdit.Text = value.SheetsNumberingParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10536) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);

                SheetsNumberingDuplicateLookUpEdit.EditValue = value.SheetsNumberingDuplicate;
                SheetsNamingParametersDynamicNameTextEdit.Text = value.SheetNamingParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10540) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);

                SchedulesNamingParametersDynamicNameTextEdit.Text = value.SchedulesNamingParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10544) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);

                SchedulesNamingDuplicateLookUpEdit.EditValue = value.SchedulesDuplicate;

                SchedulesFilterByComboBoxEdit.Text = value.ScheduleFilterParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10548) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);
                SchedulesFilterConditionLookUpEdit.EditValue = value.ScheduleFilterType;

                SchedulesApplyParameterComboBoxEdit.Text = value.ScheduleApplyParameters.ToLocalizedNames(
                    ResourceData.ReadInt32(10552) != 0,
                    DocumentProvider.Document,
                    StringDictionaryHolder.StringDictionary);
            }
        }

        #endregion
        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is not null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
