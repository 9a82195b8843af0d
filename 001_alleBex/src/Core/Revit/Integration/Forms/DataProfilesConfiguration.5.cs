/*
 * Event handlers for a two-level editor, where the focused row of the profiles grid decides which
 * profile's fields the fields grid shows and edits. Edits to either grid go back into the profile
 * objects and make the modification notice label visible. Small helpers convert a profile's
 * feature ids to and from checked-combo text and turn expansion flags into readable text. Field
 * edits read SelectedProfile, so a profile must be focused for them to work.
 */
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Core.Revit.Framework.Forms;
using System;
using System.Linq;
using alleBex.Core.Revit.Integration;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using alleBex.Core.Data;
using Autodesk.Revit.DB.Plumbing;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Utility;
using alleBex.Core.Data.Filters;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using Autodesk.Revit.DB.Mechanical;
using alleBex.Core.Data.Questionnaire;
using System.Drawing;
using alleBex.Core.Revit.Integration.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Integration.Forms
{
    sealed partial class DataProfilesConfiguration : ValidatableForm, IConfigurationProvider<DataProfilesConfigurationData>, ICommandInfo
    {
        private void OnFieldParameterButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            var field = SelectedField;
            // The dialog gets the field by ref, so the tracker is marked with whatever object it
            // leaves in field. That happens only when a field is selected and the dialog returns
            // true.
            if (field != null && PowerShellScriptInput<DataProfileFieldDefinition>.ShowDialog(this, ref field, FieldParameterGridColumn.Caption, null,
                string.Concat(System.Windows.Forms.Application.ProductName, StringResource.ReadString(74470)), null, string.Empty))
                ChangeTrackerGrid.SetChangeState(field, ChangeTrackerState.Modified);
        }

        private void OnImportItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) =>
            this.ImportItems<DataProfileDefinition>(ImportBarButtonItem.Caption,
                "Import profile(s) from two Revit 2025 MEP projects that contain Data Profiles?",
                ProfilesData, ProfilesGridView, null, true);

        /// <summary>
        /// The ids are joined with the separator char of the same checked-combo repository item
        /// that SetLimitToFeatures parses with, so the text converts back to the same ids. For
        /// example, ids A and B with ',' become "A,B".
        /// </summary>
        private string GetLimitToFeaturesText(DataProfileDefinition dataProfile) =>
            string.Join(ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.SeparatorChar.ToString(), dataProfile.FeatureIds);

        private void SetLimitToFeatures(DataProfileDefinition dataProfile, string limitToFeaturesNameList) =>
            dataProfile.FeatureIds = ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.ParseCheckedItems(limitToFeaturesNameList).ToArray();

        private void OnExpansionOptionsDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == ProfileExpansionOptionsGridColumn && e.Value is ExpansionOption options)
                e.DisplayText = FormatExpansionOptions(options: options);
        }

        /// <summary>
        /// IndividualParameters and SortedParameters are cleared first, so they never show up in
        /// the text. If the rest equals NoExpansion the result is empty. Otherwise each other enum
        /// value whose flags are all set gives its word, joined in enum declaration order. For
        /// example, one flag plus SortedParameters shows only that flag's word.
        /// </summary>
        internal static string FormatExpansionOptions(ExpansionOption options)
        {
            var correctedOptions = options;
            correctedOptions &= ~ExpansionOption.IndividualParameters;
            correctedOptions &= ~ExpansionOption.SortedParameters;
            return correctedOptions != ExpansionOption.NoExpansion
                ? string.Join(", ", from ExpansionOption option in Enum.GetValues(typeof(ExpansionOption)) where option != ExpansionOption.NoExpansion && correctedOptions.HasFlag(option) select option.ExpansionOptionWord())
                : string.Empty;
        }

        private void OnProfileFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) =>
            UpdateFieldsGroup(e.FocusedRowHandle);

        /// <summary>
        /// A changed profile row can change what the fields group should show, so the group is
        /// rebuilt from the focused row and not from the changed row.
        /// </summary>
        private void OnProfilesGridRowChanged(object sender, RowObjectEventArgs e)
        {
            UpdateFieldsGroup(ProfilesGridView.FocusedRowHandle);
            ModifyDataProfileNoticeLabelControl.Visible = true;
        }

        private void OnProfilesRowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e) =>
            ModifyDataProfileNoticeLabelControl.Visible = true;

        private void OnProfilesCellValueChanged(object sender, CellValueChangedEventArgs e) =>
            ModifyDataProfileNoticeLabelControl.Visible = true;

        private void OnProfileSelectionListRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Cells whose text is not a key of the field-column lookup get the menu background
            // colour. A null cell is looked up as an empty string.
            if (e.Column is GridColumn column && ReferenceEquals(column, ProfileColumnSelectionListGridColumn) && !API.FieldColumnNamesLookup.Value.ContainsKey(e.CellValue?.ToString() ?? string.Empty))
                e.Appearance.BackColor = SystemColors.Menu;
        }

        private void OnProfileSelectionChanged(object sender, RowObjectEventArgs e)
        {
            // Rebuilds the profile's field list from every row of the fields grid's data source,
            // so rows a filter or a collapsed group hides are written back too.
            SelectedProfile.Fields = FieldsData.ToArray();
            SetDataTransactionFilterType(true);
            ModifyDataProfileNoticeLabelControl.Visible = true;
        }

        private void OnFieldRowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            // The field is removed by reference, so another field that only compares equal stays
            // in the profile. The array is rebuilt.
            SelectedProfile.Fields = SelectedProfile.Fields.Where(field => !ReferenceEquals(field, e.Row)).ToArray();
            ModifyDataProfileNoticeLabelControl.Visible = true;
        }

        private void OnFieldsCellValueChanged(object sender, CellValueChangedEventArgs e) =>
            ModifyDataProfileNoticeLabelControl.Visible = true;

        private void OnFieldsRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Cells that cannot be edited on this row are drawn in the invalid-value colour.
            if (!IsGridColumnOpenForEditing(e.Column, e.RowHandle))
                e.Appearance.ForeColor = ControlExtensions.InvalidValueColor;
        }

        /// <summary>
        /// The OR keeps a cancel set by an earlier handler. The close is also cancelled when the
        /// focused cell cannot be edited.
        /// </summary>
        private void ValidateFieldsBeforeClose(object sender, System.ComponentModel.CancelEventArgs e) =>
            e.Cancel = e.Cancel | !IsGridColumnOpenForEditing(FieldsGridView.FocusedColumn, FieldsGridView.FocusedRowHandle);

        /// <summary>
        /// The tracker reloads the fields grid from the profile's current Fields array.
        /// </summary>
        private void LoadFields(DataProfileDefinition dataProfile) =>
            ChangeTrackerGrid.RefreshTrackedItems(FieldsGridView, dataProfile.Fields);

        /// <summary>
        /// The parameter name is rewritten with localized names. Whether the selected profile's
        /// direction is Import, the active document and the built-in parameter name table all go
        /// into the call, so SelectedProfile must be set.
        /// </summary>
        private void ConfigureFieldParameter(DataProfileFieldDefinition field) =>
            field.ParameterName = RevitExtensions2.ToLocalizedNames(field.ParameterName, SelectedProfile.Direction == ProfileDirection.Import,
                DocumentProvider.ActiveDocument, RevitExtensions2.BuiltInParameterNames);
    }
}
