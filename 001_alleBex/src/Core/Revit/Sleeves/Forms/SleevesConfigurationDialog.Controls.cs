/*
 * Sets up the sleeve definitions grid. A placement column handler gets the categories allowed by a
 * duct-terminal selection filter, the grid is bound to SleeveDefinitions, and a chained column
 * binder maps each grid column to a property of SleevePlacementDefinition. Combo boxes are then
 * filled with family names, increment options and width values. The handler also receives the
 * grid's cell-value and focused-row events and applies its settings to every column, so it keeps
 * working with the grid after this method returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Sleeves.Forms
{
	using SelectionFilter = global::alleBex.Core.Revit.SelectionFilter.SelectionFilter;

	internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurationProvider<SleevesConfigurationData>, ICommandInfo
	{
		private void InitializeControls()
		{
			PlacementColumnHandler handler = new PlacementColumnHandler();
			handler.Owner = this;
			new SelectionFilterBuilder(SelectionScopeBuilder.ForCategories(typeof(DuctTerminal)), Selection.SelectionConfigurationModes.Row).BuildConfiguration(SelectionConfigurationFeatures.Sleeves, out SelectionFilter element);
			// The handler's category set comes from the filter built for duct terminals, and the
			// run-filter column below checks categories against it through
			// handler.IsSupportedCategory.
			handler.supportedCategories = EnumerableExtensions.ToSet<BuiltInCategory>(element.Categories);
			SleevesGridControl.DataSource = SleeveDefinitions;
			BulkUpdateToolbar<SleevePlacementDefinition> binder = GridColumnHelpers.ToColumnBinder<SleevePlacementDefinition>(SleevesGridView, null, true, null, true, true);

			// The host-filter predicate is built once and stored in DelegateCache.CategoryFilter,
			// so later calls reuse the stored delegate rather than creating a new one.
			Predicate<Category> optionsFilter = DelegateCache.CategoryFilter;
			if (optionsFilter == null)
			{
				optionsFilter = DelegateCache.Instance.IsSupportedCategory;
				DelegateCache.CategoryFilter = optionsFilter;
			}

			// The chain's result is kept in binder, because the lookup and numeric columns below
			// continue from the same binder.
			binder = binder
				.AddSelectionFilterColumn(SleevesHostFilterNameGridColumn, it => it.HostSelectionFilter, null, optionsFilter)
				.AddSelectionFilterColumn(SleevesSelectionFilterNameGridColumn, it => it.RunSelectionFilter, null, new Predicate<Category>(handler.IsSupportedCategory))
				.MapColumnExpression<string>(SleevesSleeveFamilyGridColumn, it => it.SleeveFamilyName, null, false, false, false, false, null, null, null)
				.MapColumnExpression<string>(SleevesSleeveTypeGridColumn, it => it.SleeveFamilyType, null, true, false, false, false, null, null, null)
				.MapColumnExpression<string>(SleevesSleeveFamilyFilePathGridColumn, it => it.SleeveFamilyFilePathExpanded, null, true, false, false, false, null, null, null)
				.MapColumnExpression<bool>(SleevesEvaluateInsulationGridColumn, it => it.EvaluateInsulation, null, true, false, false, false, null, null, null)
				.MapColumnExpression<string>(SleevesConvertToBoxOutColumn, it => it.BoxOutRuleName, null, true, false, false, false, null, null, null);

			// Keys are enum values and each label is the enum name, so IncrementByOption.Value is
			// shown as "Set".
			Dictionary<IncrementByOption, string> incrementByOptions = new Dictionary<IncrementByOption, string>();
			incrementByOptions.Add(IncrementByOption.IndexPosition, Convert.ToString(IncrementByOption.IndexPosition));
			incrementByOptions.Add(IncrementByOption.Value, Convert.ToString(IncrementByOption.Value));

			// The width value column takes its cell editor from handler.GetRepositoryItem, while
			// the length value column is mapped with UnitCategory.Length.
			binder
				.AddLookupColumn(SleevesIncrementWidthByOptionGridColumn, it => it.IncrementWidthBy, (IReadOnlyDictionary<IncrementByOption, string>)incrementByOptions)
				.MapColumnExpression<string>(SleevesIncrementWidthValueGridColumn, it => it.IncrementWidthValueDisplayValue, handler.GetRepositoryItem, false, false, false, false, null, null, null)
				.MapColumnExpression<double>(SleevesIncrementLengthValueGridColumn, it => it.IncrementLengthValue, null, false, false, false, false, null, null, UnitCategory.Length);

			// Both handlers are attached only after all columns are mapped.
			SleevesGridView.CellValueChanged += handler.OnCellValueChanged;
			SleevesGridView.FocusedRowChanged += handler.OnFocusedRowChanged;
			PopulateComboBoxItems(SleevesFamilyRepositoryItemComboBox, GetSleeveFamilyNames(), TextEditStyles.Standard);
			PopulateComboBoxItems(BoxesBoxOutFamilyComboBoxRepositoryItem, GetBoxOutFamilyNames(), TextEditStyles.Standard);
			PopulateComboBoxItems(SleevesIncrementWidthByOptionRepositoryItemComboBox, EnumHelper.GetNames<IncrementByOption>(), TextEditStyles.Standard);
			PopulateComboBoxItems(IncrementWidthRepositoryItemComboBox, GetIncrementWidthValues(), TextEditStyles.Standard);

			// The loop covers every column in the view, including any not mapped by the binder
			// above.
			foreach (GridColumn column in SleevesGridView.Columns)
			{
				handler.ApplyColumnSettings(column);
			}
		}
	}
}
