/*
 * Maps spooling settings between a SpoolingConfigurationData object and the editor controls of
 * this form through one Configuration property. Reading the property builds a fresh data object
 * from the current control values, and assigning it pushes a data object's values back into the
 * same controls. Status data travels apart from the single-value fields: it is read back through
 * GetAllSpoolStatuses and loaded through FillStatuses, both defined elsewhere in the class.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Spooling;
using alleBex.Mechanical.Revit.Spooling;
using alleBex.Wpf.Extensions;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed partial class SpoolingConfiguration : ValidatableForm, IConfigurationProvider<SpoolingConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Each field has a matching getter and setter line against the same control, so a new
        /// setting needs a line in both accessors to round-trip.
        /// </summary>
        public SpoolingConfigurationData Configuration
        {
            get
            {
                // A new instance is built on every read, so the caller gets a snapshot, and later
                // edits in the form don't change an object already returned.
                var data = new SpoolingConfigurationData();

                data.AutoRenumber = RenumberSpoolsWhenModifiedCheckEdit.GetValueOf<bool>();
                data.RenumberMode = (RenumberCollectionMode) RenumberModeLookUpEdit.GetValueOf<RenumberCollectionMode>();
                data.IncludeHangers = IncludeHangersCheckEdit.GetValueOf<bool>();
                data.ContinuationTags_Enabled = EnableContinuationTagsCheckEdit.GetValueOf<bool>();
                data.ContinuationTags_FamilyName = ContinuationTagFamilyNameComboBoxEdit.GetValueOf<string>();
                data.ContinuationTags_FamilyPath = ContinuationTagFamilyPathTextEdit.GetValueOf<string>();
                data.SpotCoordinates_Enabled = EnableSpotCoordinatesCheckEdit.GetValueOf<bool>();
                data.SpotCoordinates_Type = SpotCoordinatesTypeComboBoxEdit.GetValueOf<string>();
                data.SpotCoordinates_OnPipeDuct = SpotCoordinateOnPipeDuctCheckEdit.GetValueOf<bool>();
                data.SpotCoordinates_OnHangers = SpotCoordinateOnHangersCheckEdit.GetValueOf<bool>();
                data.SpotSlope_Enabled = EnableSpotSlopeCheckEdit.GetValueOf<bool>();
                data.SpotSlope_FamilyName = SpotSlopeFamilyNameComboBoxEdit.GetValueOf<string>();
                data.SpotSlope_FamilyPath = SpotSlopeFamilyPathTextEdit.GetValueOf<string>();
                data.OverrideViewportType_Enabled = OverrideViewportTypeCheckEdit.GetValueOf<bool>();
                data.ViewportType = ViewportTypeComboBoxEdit.GetValueOf<string>();
                data.Dimension_Enabled = EnableDimensionsCheckEdit.GetValueOf<bool>();
                data.Dimension_HandleLength = DimensionHandleLengthSpinEdit.GetValueOf<int>();
                data.Dimension_EnforcePartCount = EnforceDimensionPartCountLimitationCheckEdit.GetValueOf<bool>();
                data.Dimension_PartCountLimit = DimensionPartCountLimitationSpinEdit.GetValueOf<int>();
                data.Dimension_StyleName = DimensionStyleComboBoxEdit.GetValueOf<string>();
                data.Status_InitialSpoolStatus = InitialSpoolStatusLookUpEdit.GetValueOf<string>();
                data.Status_InitialPrefabPackageStatus = InitialPreFabPackageStatusLookUpEdit.GetValueOf<string>();
                data.Status_AfterSheetPackage = StatusAfterSheetLookUpEdit.GetValueOf<string>();
                data.Status_AfterSheetPrefabPackage = StatusAfterPreFabSheetLookUpEdit.GetValueOf<string>();
                data.Status_AfterUnassemble = StatusAfterDisassembleLookUpEdit.GetValueOf<string>();
                data.ApplySpoolManagerParamsTo = ApplySpoolManagerParamsToLookUpEdit.GetValueOf<bool>();
                data.ViewTemplate = ViewTemplatesLookUpEdit.GetValueOf<bool>();
                // Only checked entries are collected, in ascending index order, and each item
                // value is cast to string. For example, with items A, B, C and only A and C
                // checked, the result is the array {A, C}.
                data.CustomData = CustomDataCheckedListBoxControl.CheckedIndices.Cast<int>()
                                                                 .Select(i => (string) CustomDataCheckedListBoxControl.GetItemValue(i))
                                                                 .ToArray();
                // The status list is taken from the helper rather than from a single control, and
                // it is turned into an array so the data object holds its own copy of the
                // sequence.
                data.Status = GetAllSpoolStatuses().ToArray();
                data.SyncStatusWithFabDb = SyncStatusWithFabDbCheckEdit.GetValueOf<bool>();

                return data;
            }
            set
            {
                // Each value is written straight into its control; none of the plain fields are
                // checked before assignment.
                RenumberSpoolsWhenModifiedCheckEdit.SetValue(value.AutoRenumber);
                RenumberModeLookUpEdit.SetValue((object)value.RenumberMode);
                IncludeHangersCheckEdit.SetValue(value.IncludeHangers);
                EnableContinuationTagsCheckEdit.SetValue(value.ContinuationTags_Enabled);
                ContinuationTagFamilyNameComboBoxEdit.SetValue(value.ContinuationTags_FamilyName);
                ContinuationTagFamilyPathTextEdit.SetValue(value.ContinuationTags_FamilyPath);
                EnableSpotCoordinatesCheckEdit.SetValue(value.SpotCoordinates_Enabled);

                // The coordinate type is applied only when the combo box already lists it;
                // otherwise the box keeps whatever it showed before, so an unknown or removed type
                // never becomes the selection.
                if (SpotCoordinatesTypeComboBoxEdit.Properties.Items.Contains(value.SpotCoordinates_Type))
                {
                    SpotCoordinatesTypeComboBoxEdit.SetValue(value.SpotCoordinates_Type);
                }
                
                SpotCoordinateOnPipeDuctCheckEdit.SetValue(value.SpotCoordinates_OnPipeDuct);
                SpotCoordinateOnHangersCheckEdit.SetValue(value.SpotCoordinates_OnHangers);
                EnableSpotSlopeCheckEdit.SetValue(value.SpotSlope_Enabled);
                SpotSlopeFamilyNameComboBoxEdit.SetValue(value.SpotSlope_FamilyName);
                SpotSlopeFamilyPathTextEdit.SetValue(value.SpotSlope_FamilyPath);
                OverrideViewportTypeCheckEdit.SetValue(value.OverrideViewportType_Enabled);

                // As with the coordinate type, a viewport type missing from the combo box's items
                // leaves the current selection unchanged.
                if (ViewportTypeComboBoxEdit.Properties.Items.Contains(value.ViewportType))
                {
                    ViewportTypeComboBoxEdit.SetValue(value.ViewportType);
                }
                
                // ToList copies the incoming statuses into a new list for the BindingList, so row
                // edits made in the form don't alter the array held by the assigned data object.
                FillStatuses(new BindingList<SpoolStatus>(value.Status.ToList()));
                EnableDimensionsCheckEdit.SetValue(value.Dimension_Enabled);
                DimensionHandleLengthSpinEdit.SetValue((object)value.Dimension_HandleLength);
                EnforceDimensionPartCountLimitationCheckEdit.SetValue(value.Dimension_EnforcePartCount);
                DimensionPartCountLimitationSpinEdit.SetValue((object)value.Dimension_PartCountLimit);
                DimensionStyleComboBoxEdit.SetValue(value.Dimension_StyleName);
                InitialSpoolStatusLookUpEdit.SetValue((object)value.Status_InitialSpoolStatus);
                InitialPreFabPackageStatusLookUpEdit.SetValue((object)value.Status_InitialPrefabPackageStatus);
                StatusAfterSheetLookUpEdit.SetValue((object)value.Status_AfterSheetPackage);
                StatusAfterPreFabSheetLookUpEdit.SetValue((object)value.Status_AfterSheetPrefabPackage);
                StatusAfterDisassembleLookUpEdit.SetValue((object)value.Status_AfterUnassemble);
                ApplySpoolManagerParamsToLookUpEdit.SetValue((object)value.ApplySpoolManagerParamsTo);
                ViewTemplatesLookUpEdit.SetValue((object)value.ViewTemplate);
                // The index range starts at the value returned by ResourceData and has as many
                // entries as the checked list has items. Items are only ever set checked here,
                // never cleared, so an item already checked before the assignment stays checked
                // even if CustomData doesn't name it.
                Enumerable.Range(ResourceData.GetInt(56044), CustomDataCheckedListBoxControl.Items.Count)
                          .Where(i => value.CustomData.Contains((string) CustomDataCheckedListBoxControl.GetItemValue(i)))
                          .ForEach(i => CustomDataCheckedListBoxControl.SetItemChecked(i, true));
                // The sync flag is written after the custom data items are checked, as the last
                // step of the assignment.
                SyncStatusWithFabDbCheckEdit.SetValue(value.SyncStatusWithFabDb);
            }
        }
    }
}
