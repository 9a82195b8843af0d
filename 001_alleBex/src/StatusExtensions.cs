/*
 * Helpers for status-like items. One joins item names into a single string with an optional
 * prefix, and the other binds a DevExpress lookup editor to a list of items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Color = System.Drawing.Color;

namespace alleBex;

internal static class StatusExtensions
{
    internal static string JoinNames(this IEnumerable<ItemBase> colors, string prefix = null)
    {
        // The separator comes from StringResource. Items with null names still take a slot in the
        // joined text.
        var colorNames = string.Join(StringResource.ReadString(1354), colors.Select(x => x.Name));
        // An empty sequence gives an empty string and so returns null. Otherwise a null prefix
        // adds nothing, because concatenation treats it as empty.
        return !colorNames.IsNullOrEmpty()
            ? prefix + colorNames
            : null;
    }
    
    internal static void BindLookUpEdit<ElementType2>(this RepositoryItemLookUpEdit repositoryItem, BindingList<ElementType2> statusDefinitions, GridColumn column) where ElementType2 : ItemBase
    {
        repositoryItem.DataSource = statusDefinitions;
        repositoryItem.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
        repositoryItem.NullText = string.Empty;
        repositoryItem.NullValuePrompt = repositoryItem.NullText;
        // Display and value both use the column's field, so the cell stores the same property
        // value that the dropdown shows.
        repositoryItem.DisplayMember = column.FieldName;
        repositoryItem.ValueMember = column.FieldName;
        // Clearing first leaves a single dropdown column, captioned like the grid column.
        repositoryItem.Columns.Clear();
        repositoryItem.Columns.Add(new LookUpColumnInfo(column.FieldName, column.Caption));
    }
}
