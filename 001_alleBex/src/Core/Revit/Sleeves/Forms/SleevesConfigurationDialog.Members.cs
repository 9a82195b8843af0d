using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    /// <summary>
    /// The members the other pieces of the dialog use: the configuration it edits, the family
    /// and size choices of its grids, and the handlers of the sleeves grid.
    /// </summary>
    internal sealed partial class SleevesConfigurationDialog
    {
        /// <summary>
        /// How many sizes up a sleeve's width may be increased by, at most.
        /// </summary>
        private const int MaxIncrementWidthSizes = 10;

        /// <summary>
        /// The configuration last given to the dialog; what the dialog does not show (the manual
        /// presets) is carried over from it.
        /// </summary>
        private SleevesConfigurationData loadedConfiguration = new SleevesConfigurationData();

        private Document Document => DocumentProvider.Document;

        /// <summary>
        /// The configuration as the dialog shows it.
        /// </summary>
        SleevesConfigurationData IConfigurationProvider<SleevesConfigurationData>.Configuration
        {
            get => new SleevesConfigurationData
            {
                SleevePlacementDefinitions = SleeveDefinitions.ToArray(),
                BoxOutPlacementDefinitions = BoxOutDefinitions.ToArray(),
                UseSourceLevel = UseSourceElementLevelCheckEdit.Checked,
                AddAlignmentLocks = PlaceAlignmentLocksCheckEdit.Checked,
                IncludePrimaryModelAsSource = IncludePrimaryModelAsSourceCheckEdit.Checked,
                LinkedModelPathNames = LinkedModelsCheckedListBoxControl.GetCheckedValues().OfType<string>().ToArray(),
                PlacementStatus = StatusOnPlacementComboBoxEdit.EditValue as string,
                PlacementViewName = GetPlacementViewName(),
                ForceUnfilteredView = loadedConfiguration.ForceUnfilteredView,
                Round = loadedConfiguration.Round,
                Rectangular = loadedConfiguration.Rectangular
            };
            set
            {
                loadedConfiguration = value ?? new SleevesConfigurationData();
                Data = loadedConfiguration;
            }
        }

        /// <summary>
        /// The key of the chosen placement view: the entry whose key was typed in, else the one
        /// whose name is shown.
        /// </summary>
        private string GetPlacementViewName()
        {
            object shown = PlacementViewComboBoxEdit.EditValue;
            KeyValuePair<string, string> match = IntersectionViewSelections.Where(IsPlacementViewMatch)
                .Concat(IntersectionViewSelections.Where(pair => Equals(pair.Value, shown)))
                .FirstOrDefault();
            return match.Key ?? shown as string;
        }

        private IEnumerable<string> GetSleeveFamilyNames() => SleeveFamilyLookup.Keys.OrderBy(name => name);

        private IEnumerable<string> GetBoxOutFamilyNames() => BoxOutFamilyLookup.Keys.OrderBy(name => name);

        /// <summary>
        /// The numbers of sizes a width can be increased by.
        /// </summary>
        private static IEnumerable<string> GetIncrementWidthValues() => Enumerable.Range(1, MaxIncrementWidthSizes).Select(count => count.ToString(System.Globalization.CultureInfo.CurrentCulture));

        /// <summary>
        /// Binds the box-out grid to the dialog's box-out rules.
        /// </summary>
        private static class BoxOutSizeOptionsProvider
        {
            internal static void ConfigureOptions(GridControl gridControl, SleevesConfigurationDialog dialog)
            {
                gridControl.DataSource = dialog.BoxOutDefinitions;
            }
        }

        /// <summary>
        /// The handlers of the sleeves grid: the categories its run filters may use, the editor
        /// of the width increment (a size count or a length, as the row's option says), and the
        /// reset of that increment when the option changes.
        /// </summary>
        private sealed class PlacementColumnHandler
        {
            public SleevesConfigurationDialog Owner;

            public HashSet<BuiltInCategory> supportedCategories;

            internal bool IsSupportedCategory(Category category)
            {
                return category != null && supportedCategories != null && supportedCategories.Contains(category.BuiltInCategory);
            }

            internal RepositoryItem GetRepositoryItem(SleevePlacementDefinition definition)
            {
                return definition != null && definition.IncrementWidthBy == IncrementByOption.IndexPosition
                    ? Owner.IncrementWidthRepositoryItemComboBox
                    : Owner.SleevesIncrementWidthRepositoryItemTextEdit;
            }

            internal void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
            {
                Owner.ApplySleeveWidthToColumn(e.Column, e.RowHandle, true);
            }

            internal void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
            {
                foreach (GridColumn column in Owner.SleevesGridView.Columns)
                {
                    Owner.ApplySleeveWidthToColumn(column, e.FocusedRowHandle);
                }
            }

            internal void ApplyColumnSettings(GridColumn column)
            {
                Owner.ApplySleeveWidthToColumn(column);
            }
        }

        /// <summary>
        /// Delegates of the dialog created once and kept for later dialogs.
        /// </summary>
        private sealed class DelegateCache
        {
            public static Predicate<Category> CategoryFilter;

            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Host filters may use the categories sleeves can be placed in.
            /// </summary>
            internal bool IsSupportedCategory(Category category)
            {
                return category != null && SleeveBuilder.SleeveHostFilterCategories != null && SleeveBuilder.SleeveHostFilterCategories.Contains(category.BuiltInCategory);
            }
        }
    }
}
