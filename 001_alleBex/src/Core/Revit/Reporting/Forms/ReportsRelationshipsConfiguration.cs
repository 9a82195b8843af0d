/*
 * Lets the user give aliases to a report's profiles and data tables, then define pairs of parent
 * and child fields between those aliases, along with constraint options. When the form is shown,
 * the grids are bound to the lists that ApplyRelationships filled, and the event handlers are
 * attached. AliasFields maps each alias to its field names. It feeds both the source combo and the
 * per-row field combos. Editing an alias row refreshes one cache entry, while the refresh button
 * rebuilds the whole cache from the active document. On OK, GetConfiguredRelationships packs the
 * grids and check boxes into a new ReportItemRelationships.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed partial class ReportsRelationshipsConfiguration : ValidatableForm
    {
        /// <summary>
        /// Builds a new alias row for each source and carries over the alias of the first saved
        /// entry whose source name equals this name. A source with no saved entry gets an
        /// empty alias, not null.
        /// </summary>
        internal static DataSourceAlias FindOrCreateAlias(string sourceName, DataSourceAlias[] existingAliases)
        {
            // A new object is always built, so edits in the grid change this row and not the entry
            // inside existingAliases.
            var result = new DataSourceAlias { SourceName = sourceName };
            var match = existingAliases.FirstOrDefault(alias => string.Equals(alias.SourceName, sourceName, StringComparison.Ordinal));
            result.Alias = (match == null ? string.Empty : match.Alias);
            return result;
        }

        private void RefreshSourcesButton_Click(object sender, EventArgs e)
        {
            // A full reload clears the cache and re-reads the field names of every aliased source
            // from the active document.
            DevelopSourceCombos(true);
        }

        private void DevelopSourceCombos(bool reloadFields)
        {
            // Without a reload, only the source list is rebuilt from the keys the cache already
            // holds.
            if (reloadFields)
            {
                AliasFields.Clear();
                SequenceIterators.ForEach(ProfileAliases, alias => LoadAliasFields(ProfilesGridView, alias));
                SequenceIterators.ForEach(DataTableAliases, alias => LoadAliasFields(DataTablesGridView, alias));
            }
            SourceRepositoryItemComboBox.Items.Clear();
            // Keys are sorted with the default string comparer before they become the choices for
            // both source columns.
            SourceRepositoryItemComboBox.Items.AddRange(AliasFields.Keys.OrderBy(key => key).ToArray());
        }

        private void LoadAliasFields(DevExpress.XtraGrid.Views.Grid.GridView view, DataSourceAlias alias)
        {
            // Rows with no alias are skipped, so an unaliased source never becomes a choice in the
            // relationships grid.
            if (alias == null || StringExtensions.IsNullOrEmpty(alias.Alias))
            {
                return;
            }
            IEnumerable<string> fieldNames = Enumerable.Empty<string>();
            // The grid that owns the row decides whether profile or data table field names are
            // read.
            if (view == ProfilesGridView)
            {
                fieldNames = ReportDataSources.GetProfileFieldNames(DocumentProvider.ActiveDocument, alias);
            }
            else if (view == DataTablesGridView)
            {
                fieldNames = ReportDataSources.GetDataTableFieldNames(DocumentProvider.ActiveDocument, alias);
            }
            // The cache is keyed by alias, not by source name. If the same alias appears in both
            // grids, they share one entry, and on a full reload the data table load wins because
            // it runs second.
            AliasFields[alias.Alias] = fieldNames.ToArray();
        }

        private void AliasGridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // If the updated row is not a DataSourceAlias, the cast gives null and LoadAliasFields
            // returns without changes.
            LoadAliasFields((DevExpress.XtraGrid.Views.Grid.GridView)sender, e.Row as DataSourceAlias);
            // Only this row's entry changed, so the other entries are reused. Entries stored under
            // an alias's previous name stay in the cache until a full reload.
            DevelopSourceCombos(false);
        }

        private void RelationshipsGridView_CustomRowCellEdit(
            object sender,
            DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Each field combo is one repository item shared by all rows, with a single Items
            // list. Filling it only for the focused row keeps the list matched to the row being
            // edited.
            if (e.RowHandle != RelationshipsGridView.FocusedRowHandle)
            {
                return;
            }
            if (e.Column == RelationshipField1GridColumn)
            {
                // Field1 takes its choices from Source1 in the same row, and Field2 from Source2.
                DevelopComboBox(RelationshipSource1GridColumn, Field1RepositoryItemComboBox, e.RowHandle);
            }
            else if (e.Column == RelationshipField2GridColumn)
            {
                DevelopComboBox(RelationshipSource2GridColumn, Field2RepositoryItemComboBox, e.RowHandle);
            }
        }

        private void DevelopComboBox(
            DevExpress.XtraGrid.Columns.GridColumn sourceColumn,
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBox,
            int rowHandle)
        {
            var sourceName = RelationshipsGridView.GetRowCellValue(rowHandle, sourceColumn) as string;
            // With no source chosen, the combo keeps the items it held before.
            if (sourceName != null && !StringExtensions.IsNullOrEmpty(sourceName))
            {
                comboBox.Items.Clear();
                // A source name missing from the cache gives an empty list instead of an
                // exception.
                comboBox.Items.AddRange(EnumerableExtensions.GetValueOrDefault(AliasFields, sourceName, Array.Empty<string>()));
            }
        }

        private void RelationshipsGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == RelationshipSource1GridColumn)
            {
                // Changing a source clears its paired field, so a field name from the old source
                // is not kept under the new one.
                RelationshipsGridView.SetRowCellValue(e.RowHandle, RelationshipField1GridColumn, null);
            }
            else if (e.Column == RelationshipSource2GridColumn)
            {
                RelationshipsGridView.SetRowCellValue(e.RowHandle, RelationshipField2GridColumn, null);
            }
        }

        private ReportItemRelationships GetConfiguredRelationships()
        {
            var result = new ReportItemRelationships();
            // Alias rows left empty are dropped. Relationship rows are taken as they stand, and
            // checking them is left to the validator rule added in the constructor.
            result.profiles = this.ProfileAliases.Where(alias => !StringExtensions.IsNullOrEmpty(alias.Alias)).ToArray();
            result.dataTableAliases = this.DataTableAliases.Where(alias => !StringExtensions.IsNullOrEmpty(alias.Alias)).ToArray();
            result.relationships = this.RelationshipDefinitions.ToArray();
            // Only the Enforce box is read, because the single-check setup keeps the other box its
            // opposite.
            result.enforceConstraints = this.EnforceConstraintsCheckEdit.Checked;
            result.createOrphanChildTable = this.CreateOrphanChildTableCheckEdit.Checked;
            return result;
        }

        private void ReportsRelationshipsConfiguration_Shown(object sender, EventArgs e)
        {
            // The lists are filled before the dialog is shown, so the grids bind to loaded data.
            ProfilesGridControl.DataSource = ProfileAliases;
            GridColumnHelpers.ToColumnBinder<DataSourceAlias>(ProfilesGridView)
                .MapColumnExpression(ProfileNameGridColumn, n => n.SourceName)
                .MapColumnExpression(ProfileAliasGridColumn, n => n.Alias)
                .ShowDuplicateButtons()
                ;
            // Rows are fixed to the sources passed in, and the user can edit only the alias.
            ProfilesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            ProfilesGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            DataTablesGridControl.DataSource = DataTableAliases;
            GridColumnHelpers.ToColumnBinder<DataSourceAlias>(DataTablesGridView)
                .MapColumnExpression(DataTableNameGridColumn, n => n.SourceName)
                .MapColumnExpression(DataTableAliasGridColumn, n => n.Alias)
                .ShowDuplicateButtons()
                ;
            DataTablesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            DataTablesGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            RelationshipsGridControl.DataSource = RelationshipDefinitions;
            GridColumnHelpers.ToColumnBinder<RelationshipDefinition>(RelationshipsGridView)
                .MapColumnExpression(RelationshipSource1GridColumn, n => n.ParentSourceName)
                .MapColumnExpression(RelationshipField1GridColumn, n => n.ParentFieldName)
                .MapColumnExpression(RelationshipSource2GridColumn, n => n.ChildSourceName)
                .MapColumnExpression(RelationshipField2GridColumn, n => n.ChildFieldName)
                .ShowDuplicateButtons()
                ;
            // Handlers are attached after binding, and the final full reload builds the cache from
            // the loaded aliases.
            SequenceIterators.ForEach(new[] { ProfilesGridView, DataTablesGridView }, v => v.RowUpdated += AliasGridView_RowUpdated);
            RelationshipsGridView.CustomRowCellEdit += RelationshipsGridView_CustomRowCellEdit;
            RelationshipsGridView.CellValueChanged += RelationshipsGridView_CellValueChanged;
            RefreshSourcesButton.Click += RefreshSourcesButton_Click;
            DevelopSourceCombos(true);
        }

        private bool ValidateAliasValue(string aliasValue)
        {
            // Returns true when the value is a duplicate across both grids. An empty value is
            // never treated as a duplicate.
            bool result = false;
            if (!StringExtensions.IsNullOrEmpty(aliasValue))
            {
                // Uses an exact-match count across both grids. The threshold is greater than 1 because
                // the row being checked matches itself. For example, with aliases "A" and "AB",
                // each counts 1 and neither is flagged.
                result = ((this.ProfileAliases.Concat(this.DataTableAliases).Count(alias => string.Equals(alias.Alias, aliasValue, StringComparison.Ordinal)) > 1));
            }
            return result;
        }

        private string ProfileAliasGridColumn_Validating(string aliasValue)
        {
            if (!ValidateAliasValue(aliasValue))
            {
                // Null means the value passed, and any other value is the error message, which
                // names the column's caption.
                return null;
            }
            return string.Format(Resources.DuplicateValueMessage, ProfileAliasGridColumn.Caption);
        }

        private string DataTableAliasGridColumn_Validating(string aliasValue)
        {
            if (!ValidateAliasValue(aliasValue))
            {
                return null;
            }
            return string.Format(Resources.DuplicateValueMessage, DataTableAliasGridColumn.Caption);
        }
    }
}
