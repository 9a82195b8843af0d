namespace alleBex.Core.Revit.Sleeves.Forms;

using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;

using alleBex.Core.Revit.Sleeves.Controls;
using alleBex.Core.Revit.Sleeves.Extensions;
using alleBex.Core.Windows;

/// <summary>
/// Represents a dialog for configuring sleeve placement and related options.
/// </summary>
internal sealed partial class SleevesConfigurationDialog
    : ValidatableForm,
        IConfigurationProvider<SleevesConfigurationData>,
        ICommandInfo
{

    #region Pending Changes

    /// <summary>
    /// Checks whether the sleeve placement definitions have pending changes.
    /// </summary>
    private bool HasSleevePlacements() =>
        ChangeTrackerGrid.HasChangesPending<SleevePlacementDefinition>(SleeveDefinitions, StringHolder.Text);

    /// <summary>
    /// Checks whether the box-out placement definitions have pending changes.
    /// </summary>
    private bool HasBoxOutPlacements() =>
        ChangeTrackerGrid.HasChangesPending<BoxOutPlacementDefinition>(BoxOutDefinitions, StringHolder.Text);

    #endregion

    #region Event Handlers

    /// <summary>
    /// Handles the tab pane page change event.
    /// </summary>
    private void OnTabPageChanged(object sender, TabPageChangedEventArgs e) =>
        RefreshConvertToBoxOutItems();

    #endregion

    #region ComboBox Initialization

    /// <summary>
    /// Initializes the combo box for sleeve conversion to box-out.
    /// </summary>
    private void RefreshConvertToBoxOutItems()
    {
        // The leading empty entry lets a sleeve keep no box-out conversion; it stays first because
        // the normalized type names are appended after it.
        var typeNames = new List<string> { "" };
        // Names come from the current box-out definitions, so the list is rebuilt on each tab
        // change to pick up types added or renamed on the box-out page.
        typeNames.AddRange(EnumerableExtensions.Normalize<string>(BoxOutDefinitions.Select(boxOutDefinition => boxOutDefinition.RuleName)));

        // The combo box edit style is read from resource data rather than fixed here, so the
        // editor behaviour follows that stored value.
        PopulateComboBoxItems(
            SleevesConvertToBoxOutComboBox,
            new ItemList<string>(typeNames),
            (TextEditStyles)ResourceData.ReadInt32(4616));
    }

    /// <summary>
    /// Checks if the selected placement view matches the specified key-value pair.
    /// </summary>
    private bool IsPlacementViewMatch(KeyValuePair<string, string> pair) =>
        Equals(pair.Key, PlacementViewComboBoxEdit.EditValue);

    #endregion

    #region Grid Events

    /// <summary>
    /// Handles cell value changes in the sleeve grid view.
    /// </summary>
    private void OnSleeveCellValueChanged(object sender, CellValueChangedEventArgs e) =>
        ApplySleeveWidthToColumn(
            e.Column,
            e.RowHandle,
            ResourceData.ReadInt32(4620) != 0);

    /// <summary>
    /// Handles focused row changes in the box-out grid view.
    /// </summary>
    private void OnBoxOutFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Every column is reapplied for the newly focused row, so settings left from the
        // previously focused row do not carry over.
        BoxOutGridView.Columns.ForEach(column => ApplySleeveWidthToColumn(
                column,
                e.FocusedRowHandle,
                ResourceData.ReadInt32(98636) != 0));
    }

    /// <summary>
    /// Applies the box-out settings to the specified column.
    /// </summary>
    private void ApplyBoxOutColumn(GridColumn column) =>
        ApplySleeveWidthToColumn(
            column,
            ResourceData.ReadInt32(4624),
            ResourceData.ReadInt32(4628) != 0);

    #endregion
}
