using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    partial class SleevesConfigurationDialog
    {
        #region Initialize Component


		private void ApplySleeveWidthToColumn
		(
			GridColumn column, int selectedIndex = -1, bool updateSelectedIndex = false
		)
		{
			if(updateSelectedIndex is false)
            {
				return;
            }

			selectedIndex = selectedIndex != ResourceData.ReadInt32(4132)
				? selectedIndex 
				: column.View.FocusedRowHandle; 
			
			var columnValueTuples = new Dictionary<GridColumn, (GridColumn, Object)>();
			columnValueTuples.Add(this.SleevesIncrementWidthByOptionGridColumn,
			(
				this.SleevesIncrementWidthValueGridColumn, 
				ResourceData.ReadInt32(4136)
			));

			foreach
			(
				var (_, (@bindable, @bindableValue)) 
				in columnValueTuples.Where
				(
					tuple => Equals(tuple.Key, column)
				)
			)
				column.View.SetRowCellValue(selectedIndex, @bindable, @bindableValue);
		}

		private static void PopulateComboBoxItems
		(
			RepositoryItemComboBox repositoryItemComboBox,
			IEnumerable<String> comboBoxItems,
			TextEditStyles textEditStyles = default(TextEditStyles)
		)
		{
			var itemsArray = comboBoxItems.ToArray();

			if (repositoryItemComboBox.Items.Cast<String>().SequenceEqual(itemsArray) is false)
			{
				repositoryItemComboBox.Items.Clear();
				repositoryItemComboBox.Items.AddRange(itemsArray);
			}

			repositoryItemComboBox.TextEditStyle = textEditStyles;
		}

		public SleevesConfigurationData Data
		{
			set
			{
				SleevesConfigurationData settings = value;
				SleeveDefinitions.Clear();
				SleeveDefinitions.AddRange(settings.SleevePlacementDefinitions);
				BoxOutDefinitions.Clear();
				BoxOutDefinitions.AddRange(settings.BoxOutPlacementDefinitions);
				UseSourceElementLevelCheckEdit.BindTo(settings.UseSourceLevel);
				PlaceAlignmentLocksCheckEdit.BindTo(settings.AddAlignmentLocks);
				IncludePrimaryModelAsSourceCheckEdit.BindTo(settings.IncludePrimaryModelAsSource);

				var checkedListBoxItemsValuesTuple = this.LinkedModelsCheckedListBoxControl.Items
					.Select
					(
						(checkedItem, index) => (
							LinkedModelPathName: (String) checkedItem.Value,
							index
						)
					).Where(tuple => tuple.LinkedModelPathName.IsAnyOf(settings.LinkedModelPathNames));

				checkedListBoxItemsValuesTuple
					.ForEach
					(
						checkedListBoxItemValueTuple => this.LinkedModelsCheckedListBoxControl
							.SetItemChecked
							(
								checkedListBoxItemValueTuple.index, value: true
							)
					);
				StatusOnPlacementComboBoxEdit.BindTo(settings.PlacementStatus);
				var placementViewName =
					settings.PlacementViewName == StringResource.ReadString(21661)
					|| settings.PlacementViewName == StringResource.ReadString(26504)
					|| settings.PlacementViewName == StringResource.ReadString(26521)
						? this.Document.GetGenerateOpeningsViewName(settings.PlacementViewName)
						: settings.PlacementViewName;
				PlacementViewComboBoxEdit.BindTo(placementViewName);
			}
		}

		#endregion
	}
}
