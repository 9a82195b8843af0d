using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Data.DataProfileMapping;

namespace alleBex.Core.Revit.Integration.Forms
{
	/// <summary>
	/// A form that provides access to configuration of the <see cref="DataProfileDefinition"/> class.
	/// </summary>
	internal sealed partial class DataProfilesConfiguration
		: ValidatableForm, IConfigurationProvider<DataProfilesConfigurationData>, ICommandInfo
	{
		/// <summary>
		/// Gets a dictionary that stores the available (actual) parameters of <see cref="ParameterScope"/> enumerable.
		/// </summary>
		/// <returns>
		/// A dictionary that stores the available (actual) parameters of <see cref="ParameterScope"/> enumerable.
		/// </returns>
		private Dictionary<ParameterScope, string[]> AvailableScopeParameters { get; } = new Dictionary<ParameterScope, string[]>();

		/// <summary>
		/// Gets or sets the configured data in the form.
		/// </summary>
		/// <returns>
		/// Returns the configured data in the form.
		/// If the object is <see langword="null"/>, an error will be thrown.<br/>
		/// </returns>
		/// <remarks>
		/// This would also apply changes of the data propagated to the form.
		/// </remarks>
		public DataProfilesConfigurationData Configuration
		{
			get
			{
				var data = new DataProfilesConfigurationData();
				// Each read builds new data, passing every profile through PrepareProfile.
				data.Definitions = ProfilesData.Apply(PrepareProfile).ToArray();
				return data;
			}
			set
			{
				// The setter clears the existing profiles before adding, so it replaces them
				// instead of merging. A null value throws when value.Profiles is read.
				ProfilesData.Clear();
				ProfilesData.Update(value.Definitions.Select(profile => profile));
			}
		}

		/// <summary>
		/// Gets the title in the context of the form.
		/// </summary>
		/// <returns>
		/// Returns the title in the context of the form.
		/// </returns>
		public string Title => new DataProfilesConfigurationResources().Title;

		/// <summary>
		/// Gets a reference to stream that represents a resource for the form icon.
		/// </summary>
		/// <returns>
		/// A reference to stream that represents a resource for the form icon.
		/// </returns>
		public Stream IconResource => new DataProfilesConfigurationResources().Icon;

		/// <summary>
		/// Gets a string that references to the help document context in the context of the form.
		/// </summary>
		/// <returns>
		/// A string that references to the help document context in the context of the form.
		/// </returns>
		public string HelpLink => new DataProfilesConfigurationResources().HelpLink;

		/// <inheritdoc/>
		/// <exception cref="ObjectDisposedException"/>
		protected override void Dispose
		(
			bool disposing
		)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <inheritdoc/>
		/// <exception cref="ObjectDisposedException"/>
		public override void LoadConfiguration()
		{
			// The configuration is loaded before the profiles are bound, and the fields group is
			// updated last because it reads the focused profile row.
			Configuration = DocumentProvider.ActiveDocument.LoadConfiguration<DataProfilesConfigurationData>();
			LoadData();
			EnableEditing(NumericLiterals.ReadInt32(12116) != 0);
			UpdateFieldsGroup(ProfilesGridView.FocusedRowHandle);
		}

		/// <inheritdoc/>
		/// <exception cref="ObjectDisposedException"/>
		public override void LoadData()
		{
			// Fields are loaded for every profile, not only for the focused one.
			ProfilesData.ForEach(LoadFields);
			ModifyDataProfileNoticeLabelControl.Visible = NumericLiterals.ReadInt32(12112) != 0;
		}

		/// <summary>
		/// Updates the fields group for the profile at the given row.
		/// </summary>
		/// <param name="rowHandle">
		/// The data row handler of the profiles grid.
		/// </param>
		/// <exception cref="ObjectDisposedException"/>
		private void UpdateFieldsGroup
		(
			int rowHandle
		)
		{
			// The cache is cleared on every profile change because the cached names were built
			// from the previous profile's selection filter.
			AvailableScopeParameters.Clear();

			// Row handles matching either value show the shared field holder instead of a
			// profile's own fields, using the group caption and enabled flag set here.
			if (rowHandle.IsAnyOf(NumericLiterals.ReadInt32(12132), NumericLiterals.ReadInt32(12140)))
			{
				FieldsGroupControl.Text = EmbeddedCoreText.DataProfile.FieldsGroupConfiguration;
				FieldsGroupControl.Enabled = NumericLiterals.ReadInt32(12144) != 0;
				FieldsData = DataProfileFieldHolder.DataProfileFields;
			}
			else
			{
				// The group Tag holds a format string that takes the profile name as its first
				// argument.
				FieldsGroupControl.Text = string.Format((string)FieldsGroupControl.Tag, SelectedProfile.Name);
				FieldsGroupControl.Enabled = NumericLiterals.ReadInt32(12148) != 0;
				// Fields are copied into a new list after ConfigureFieldParameter and PrepareField
				// run on each one, so the grid binds to that list rather than to the profile's own
				// collection.
				FieldsData = new BindingList<DataProfileFieldDefinition>
				(
					SelectedProfile.Fields
						.Apply(ConfigureFieldParameter)
						.Apply(PrepareField)
						.ToList()
				);
				ChangeTrackerGrid.IsTrackerValid(SelectedProfile);
			}
			FieldsGridControl.DataSource = FieldsData;
		}

		/// <summary>
		/// Handles the event of the context of the <see cref="FieldParameterRepositoryItemComboBoxEdit"/> change.
		/// </summary>
		/// <remarks>
		/// This is used in the context of modifying the <see cref="DataProfileFieldDefinition.ParameterName"/> values
		/// and controlling the available values.
		/// </remarks>
		/// <param name="sender">
		/// The sender object of the event.
		/// </param>
		/// <param name="e">
		/// The event data of tha event action.
		/// </param>
		/// <exception cref="ObjectDisposedException"/>
		private void FieldParameterRepositoryItemComboBoxEdit_CustomRowCellEdit
		(
			object sender,
			CustomRowCellEditEventArgs e
		)
		{
			if (!e.Column.Equals(FieldParameterGridColumn) || !IsFieldRowAvailable(e.RowHandle))
			{
				return;
			}

			var profile = SelectedProfile;

			// Parameter names are cached per scope, so they are computed only once per scope until
			// UpdateFieldsGroup clears the cache. The key ignores the selection filter, so the
			// first profile's filter decides the names for that scope until the cache is cleared.
			if (!AvailableScopeParameters.TryGetValue(profile.ApplicableParameterScope, out var parameters))
			{
				var filter = profile.ExecuteSelectionFilter;

				parameters = RevitExtensions2.GetParameterNames
				(
					DocumentProvider.ActiveDocument,
					filter.GetBuiltInCategories().Select(category => category),
					profile.ApplicableParameterScope,
					NumericLiterals.ReadInt32(12192) != 0,
					ParameterFilterSlot.CachedParameterFilter
				)
				.ToArray();

				AvailableScopeParameters[profile.ApplicableParameterScope] = parameters;
			}

			// Profiles of the Any category get the dynamic name editor with the names added as
			// words. Other categories get a combo whose items are replaced with exactly this
			// scope's names.
			if (profile.Type is DataProfileType.EverythingElse)
			{
				FieldParameterRepositoryItemDynamicNameEdit.AddWords(parameters);
				e.RepositoryItem = FieldParameterRepositoryItemDynamicNameEdit;
				return;
			}

			FieldParameterRepositoryItemComboBoxEdit.Items.Clear();
			FieldParameterRepositoryItemComboBoxEdit.Items.AddRange(parameters);
			e.RepositoryItem = FieldParameterRepositoryItemComboBoxEdit;
		}

		/// <summary>
		/// Handles the event of the context of the <see cref="FieldColumnNamesRepositoryItemComboBox"/> change.
		/// </summary>
		/// <remarks>
		/// This is used in the context of modifying the <see cref="DataProfileFieldDefinition.FieldName"/> values
		/// and controlling the available values.
		/// </remarks>
		/// <param name="sender">
		/// The sender object of the event.
		/// </param>
		/// <param name="e">
		/// The event data of tha event action.
		/// </param>
		/// <exception cref="ObjectDisposedException"/>
		private void FieldColumnNamesRepositoryItemComboBox_CustomRowCellEdit
		(
			object sender,
			CustomRowCellEditEventArgs e
		)
		{
			if (!e.Column.Equals(FieldColumnNameGridColumn) || !IsFieldRowAvailable(e.RowHandle))
			{
				return;
			}
			// A source name that is not registered falls back to no column names rather than
			// throwing.
			var (_, columnNames) = API.FieldColumnNamesLookup.Value
				.GetValueOrDefault(SelectedProfile.ColumnNameSelectionList, (null, Array.Empty<string>()));
			// The item list is rebuilt only when the names differ, so repeated edits on the same
			// source leave the combo untouched. An unknown source yields an empty array, which
			// empties the list.
			if (!columnNames.SequenceEqual(FieldColumnNamesRepositoryItemComboBox.Items.Cast<string>()))
			{
				FieldColumnNamesRepositoryItemComboBox.Items.Clear();
				FieldColumnNamesRepositoryItemComboBox.Items.AddRange(columnNames);
			}
		}

		/// <summary>
		/// Checks whether specific grid column should be editable.
		/// </summary>
		/// <param name="column">
		/// The GridView column.
		/// </param>
		/// <param name="rowHandle">
		/// The data row handler.
		/// </param>
		/// <returns>
		/// Returns <see langword="true"/> if the got grid column should be editable.<br/>
		/// Otherwise, it is going to return <see langword="false"/>.
		/// </returns>
		private bool IsGridColumnOpenForEditing
		(
			GridColumn column,
			int rowHandle
		)
		{
			// Outside the row handle read here, any column other than these three follows the
			// flag. The three listed columns always fall through to the checks below.
			if (rowHandle != NumericLiterals.ReadInt32(12152) &&
				!column.IsAnyOf
				(
					FieldUseDisplayValueGridColumn,
					FieldDataTypeGridColumn,
					FieldSpecialParameterGridColumn
				))
			{
				return NumericLiterals.ReadInt32(12172) != 0;
			}
			// The data type cannot be edited while the row uses the display value. The cast
			// assumes that cell holds a bool, so a null value would throw.
			if (column == FieldDataTypeGridColumn &&
				(bool)FieldsGridView.GetRowCellValue(rowHandle, FieldUseDisplayValueGridColumn))
			{
				return NumericLiterals.ReadInt32(12176) != 0;
			}
			var profile = SelectedProfile;
			if (profile is null)
			{
				return NumericLiterals.ReadInt32(12180) != 0;
			}
			// When a profile is focused, the listed columns are editable only if its category is
			// not Any.
			return profile.Type is not DataProfileType.EverythingElse;
		}

		private DataProfileDefinition SelectedProfile => ProfilesGridView.GetFocusedRow() as DataProfileDefinition;

		private DataProfileFieldDefinition SelectedField => FieldsGridView.GetFocusedRow() as DataProfileFieldDefinition;
	}
}
