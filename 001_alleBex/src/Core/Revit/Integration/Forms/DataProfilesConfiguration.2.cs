/*
 * Sets up the form's two DevExpress grids: one lists data profiles, and the other lists the fields
 * of the focused profile. InitializeGrids runs as an event handler. For each grid it assigns the
 * data source, binds the columns to model properties, adjusts captions and tooltips, fills the
 * editor items and attaches the grid events. Profile-grid events drive what the fields grid shows.
 * The method finally clears the modified flag and loads the fields group for the profile that is
 * focused when setup ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using DevExpress.Utils;

using alleBex.Core.Library;
using alleBex.Core.NPOI.Exceptions;
using alleBex.Core.NPOI.InMemoryOpenXML;
using alleBex.Core.NPOI.InMemoryWorkbook;
using alleBex.Core.NPOI.ObjectExportTable;
using alleBex.Core.NPOI.ObjectToExport;
using alleBex.Core.Revit.Integration.Configuration.TransferProcess;
using alleBex.Core.Revit.Integration.Configuration.TransferProcess.ExportLauncher;
using alleBex.Core.Revit.Integration.Configuration.TransferProcess.ExportLocation;
using alleBex.Core.Revit.Integration.Configuration.TransferProcess.ExportSettings;
using alleBex.Core.Revit.Integration.Configuration.TransferProcess.MappingSettings;
using alleBex.Core.Revit.Integration.DatabaseSettings;
using alleBex.Core.Revit.Integration.DataProfilesManagement;
using alleBex.Core.Revit.Integration.DataProfilesManagement.Profile.Validator;
using alleBex.Core.Revit.Integration.Forms.CommonForms;
using alleBex.Core.Revit.Integration.Forms.RevitControls;
using alleBex.Core.Revit.Integration.FunctionalParameterDefinition;
using alleBex.Core.Revit.Integration.FunctionalParameterDefinition.Member;
using alleBex.Core.Revit.Integration.FunctionalParameterDefinition.Type;
using alleBex.Core.Revit.Integration.InMemoryDocument;
using alleBex.Core.Revit.Integration.InMemoryDocument.GraphicalUserInterface;
using alleBex.Core.Revit.Integration.InMemoryDocument.Workbook;
using alleBex.Core.Revit.Integration.Publish;
using alleBex.Core.Revit.Integration.Publish.GlobalConfiguration;
using alleBex.Core.Revit.Integration.SharedParameters;
using alleBex.Core.Revit.Integration.Variable.CommonVariables;
using alleBex.Core.Revit.Integration.Variable.DataProfiles;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal sealed partial class DataProfilesConfiguration : ValidatableForm, IConfigurationProvider<DataProfilesConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// The profile grid is fully configured before the fields grid. The profile column captions
        /// and the fields column captions are both read while tooltips are built, so those captions
        /// must already be set when this handler runs.
        /// </summary>
        private void InitializeGrids(object sender, EventArgs e)
        {
            // The data source is assigned before the column binder runs, so the mapped expressions
            // and lookups apply to the rows this view displays.
            ProfilesGridControl.DataSource = GetProfilesDataSource(this);

            // Profiles
            GridColumnHelpers.ToColumnBinder<DataProfileDefinition>(ProfilesGridView)
                             .MapColumnExpression(ProfileNameGridColumn, d => d.Name)
                             .MapColumnExpression(ProfileDescriptionGridColumn, d => d.DescriptionDisplay)
                             .MapColumnExpression(ProfileSelectionFilterGridColumn, d => d.SelectionFilter)
                             .MapColumnAccessors<string>(ProfileLimitToFeaturesGridColumn, GetLimitToFeaturesText, SetLimitToFeatures)
                             .AddLookupColumn(ProfileDirectionGridColumn, d => d.Direction, DirectionDisplayLookup)
                             .AddLookupColumn(ProfileSelectionScope, d => d.SelectionScope, SelectionScopeDisplayLookup)
                             .MapColumnExpression(ProfileExpansionOptionsGridColumn, d => d.ExpansionOption)
                             .MapColumnExpression(ProfileColumnSelectionListGridColumn, d => d.ColumnNameSelectionList)
                             .MapColumnExpression(ProfileGroupGridColumn, d => d.Group)
                             .MapColumnExpression(ProfileSubGroupGridColumn, d => d.SubGroup)
                             .WithAfterDuplicate(CopyFieldsFrom);

            // Only the two lookup columns, direction and selection scope, get centred cell text;
            // all other columns keep their default alignment.
            ProfileDirectionGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            ProfileSelectionScope.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            // The selection filter edit button receives the form's owner and a closer built from
            // this form. It is enabled or disabled according to the Revit context.
            ProfileSelectionFilterEditButton.SetOwner(Owner);
            ProfileSelectionFilterEditButton.SetCloser(CreateSelectionFilterCloser(this));
            ProfileSelectionFilterEditButton.SetEnabledPropertyBasedOnRevitContext(true);

            // The designer tooltip is a format string whose placeholders are filled, in order,
            // with the comma-joined assembly and group category names, the scope column caption
            // and the Selection scope value. Once formatted, the placeholders are gone, so running
            // this again would not re-insert new values.
            ProfileExpansionOptionsGridColumn.ToolTip = string.Format(ProfileExpansionOptionsGridColumn.ToolTip,
                                                                      string.Join(", ", global::alleBex.Core.Revit.SelectionFilter.SelectionFilter.AssemblyGroupCategories.Select(c => GetCategoryName(c))),
                                                                      ProfileSelectionScope.Caption,
                                                                      SelectionScope.Selection);

            // Two hooks supply custom text for expansion options: one for cell display in the grid
            // and one for the checked combo box editor.
            ProfilesGridView.CustomColumnDisplayText += OnExpansionOptionsDisplayText;
            ProfileExpansionOptionsCheckedComboBoxEdit.CustomDisplayText += OnExpansionDisplayText;

            // The five expansion options are added in this fixed order, each with its formatted
            // caption, and the editor's dropdown lists them in the same order.
            ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(ExpansionOption.ExpandNested, FormatExpansionOptions(ExpansionOption.ExpandNested));
            ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(ExpansionOption.ExpandSuperComponents, FormatExpansionOptions(ExpansionOption.ExpandSuperComponents));
            ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(ExpansionOption.ExpandAssemblies, FormatExpansionOptions(ExpansionOption.ExpandAssemblies));
            ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(ExpansionOption.ExpandGroups, FormatExpansionOptions(ExpansionOption.ExpandGroups));
            ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(ExpansionOption.ExpandChildElements, FormatExpansionOptions(ExpansionOption.ExpandChildElements));

            // The column-selection-list tooltip names the fields grid's column-name caption, which
            // tells users which field column those entries refer to.
            ProfileColumnSelectionListGridColumn.ToolTip = string.Format(ProfileColumnSelectionListGridColumn.ToolTip, FieldColumnNameGridColumn.Caption);

            // The profile grid's events are attached only after binding. Focus changes, row
            // updates, deletions and cell edits therefore go through these handlers, and the last
            // handler styles the cells of the selection list column.
            ProfilesGridView.FocusedRowChanged += OnProfileFocusedRowChanged;
            ProfilesGridView.RowUpdated += OnProfilesGridRowChanged;
            ProfilesGridView.RowDeleted += OnProfilesRowDeleted;
            ProfilesGridView.CellValueChanged += OnProfilesCellValueChanged;
            ProfilesGridView.RowCellStyle += OnProfileSelectionListRowCellStyle;
            // End

            // Fields
            FieldsGridControl.DataSource = GetFieldsDataSource(this);

            // The data type column is a lookup column. The cell stores a DataType value, and the
            // dictionary supplies the text that is displayed for each value.
            GridColumnHelpers.ToColumnBinder<DataProfileFieldDefinition>(FieldsGridView)
                             .MapColumnExpression(FieldOrderGridColumn, d => d.Order)
                             .MapColumnExpression(FieldColumnNameGridColumn, d => d.ColumnName)
                             .MapColumnExpression(FieldDescriptionGridColumn, d => d.Description)
                             .MapColumnExpression(FieldParameterGridColumn, d => d.ParameterName)
                             .MapColumnExpression(FieldSpecialParameterGridColumn, d => d.SpecialParameterName)
                             .MapColumnExpression(FieldUseDisplayValueGridColumn, d => d.UseDisplayValue)
                             .AddLookupColumn(FieldDataTypeGridColumn,
                                              d => d.Type,
                                              new Dictionary<DataType, string>
                                              {
                                                  { DataType.Autodetect, ProfileConstant.FieldDataTypeDisplay.IfcDataTypeDisplay },
                                                  { DataType.Boolean, ProfileConstant.FieldDataTypeDisplay.TxtDataTypeDisplay },
                                                  { DataType.Decimal, ProfileConstant.FieldDataTypeDisplay.CsvDataTypeDisplay },
                                                  { DataType.Integer, ProfileConstant.FieldDataTypeDisplay.JsonDataTypeDisplay },
                                                  { DataType.Text, ProfileConstant.FieldDataTypeDisplay.XmlDataTypeDisplay },
                                              })
                             .MapColumnExpression(FieldPowerShellScriptGridColumn, d => d.PowerShellScriptDisplay);

            // The special-parameter editor gets the available special parameter values, sorted
            // alphabetically by value.
            FieldSpecialParameterRepositoryItemDynamicNameEdit.AddWords(ProfileUtils.AvailableSpecialParameter
                                                                                             .OrderBy(d => d.Value)
                                                                                             .Select(d => d.Value));

            // The PowerShell script column is configured by the integration helper and not by the
            // binder. The binder maps only the display property of that column.
            PowerShellIntegration.ConfigureGridColumn(FieldPowerShellScriptGridColumn);

            // Committing a field row raises OnProfileSelectionChanged, so the handler runs after
            // field edits as well as after profile changes.
            FieldsGridView.RowUpdated += OnProfileSelectionChanged;
            FieldsGridView.RowDeleted += OnFieldRowDeleted;
            FieldsGridView.CellValueChanged += OnFieldsCellValueChanged;
            // Both CustomRowCellEdit handlers are attached to the same event and run in the order
            // they were added. The parameter combo box handler runs first, then the column-names
            // handler.
            FieldsGridView.CustomRowCellEdit += FieldParameterRepositoryItemComboBoxEdit_CustomRowCellEdit;
            FieldsGridView.CustomRowCellEdit += FieldColumnNamesRepositoryItemComboBox_CustomRowCellEdit;
            FieldsGridView.RowCellStyle += OnFieldsRowCellStyle;
            // Hooked to ShowingEditor, so this validation runs each time an editor is about to
            // open in a fields cell.
            FieldsGridView.ShowingEditor += ValidateFieldsBeforeClose;
            // End

            SetModified(false);
            // The flag is cleared after all the binding is done, so setup itself is not counted as
            // an unsaved change. The fields group is then loaded explicitly for the focused
            // profile row, because that focus was set when the data source was assigned, before
            // OnProfileFocusedRowChanged was attached.
            UpdateFieldsGroup(ProfilesGridView.FocusedRowHandle);
        }
    }
}
