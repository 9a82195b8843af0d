/*
 * Lets a maintainer export the grid's visible data rows into a table chosen in a dialog, reject
 * duplicate values in unique columns while editing, and sort unit columns by parsed length. The
 * export builds a DataTable from the visible columns and walks the view's visible rows with a
 * shared ExportCursor, filling each row through a RowUpdater. It then saves the table through
 * API.SaveTable and reports the outcome in a notice or error dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using Label = alleBex.Core.Revit.Label;

namespace alleBex
{
  internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
  {
    #region Private properties

    private Func<ElementType2, bool> OrderRowFilter
    {
      get { return rowFilter; }
      set { rowFilter = value; }
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Returns the same instance so the filter can be set in a chained call.
    /// </summary>
    internal BulkUpdateToolbar<ElementType2> WithRowFilter( Func<ElementType2, bool> filter )
    {
      OrderRowFilter = filter;
      return this;
    }

    #endregion

    #region Private Methods

    private void ExportGridToTable()
    {
      // Open 'Select Table Data' dialog.
      var parentForm = Grid?.FindForm();
      var titleFormat = Label.SelectTableTitle;
      var defaultTableName = new TableSettings().DefaultTableName;
      var title = string.Format( titleFormat, defaultTableName );
      var sourceTable = SelectTableDataDialog.SelectTables( parentForm, title, null,
        ResourceData.ReadInt32( 28260 ) != 0, ResourceData.ReadInt32( 28264 ) != 0 );
      // Stops when the dialog is cancelled or returns too few entries. Only the first selected
      // table is used from here on.
      if( sourceTable == null || sourceTable.Length <= ResourceData.ReadInt32( 28268 ) ) return;

      // The cursor holds the current row handle, and every RowUpdater created below reads it
      // through its Context.
      var cursor = new ExportCursor { Owner = this };
      var firstTableInfo = sourceTable.First();

      // Warn when the selected table already holds data.
      var warning = firstTableInfo.HasData
        ? string.Concat( Label.TableHasDataWarning, StringResource.ReadString( 1349 ) )
        : "";
      var question = string.Format( Label.ExportToTableConfirm, firstTableInfo.Name );
      var message = string.Concat( warning, question );
      // Declining here leaves the chosen table untouched, because nothing has been saved yet.
      if( !Dialogs.ConfirmLocalized( message, StringHolder.Text ) ) return;

      // Get columns from Grid.View to export.
      var firstColumns = View.VisibleColumns
        .Where( c => c.Visible )
        .Where( DelegateCache.Instance.MatchesParameterTypes )
        .OrderBy( c => c.VisibleIndex )
        .ToArray();
      var dataTable = new DataTable();

      // Setup the output table so it has all required column names and types.
      foreach( var column in firstColumns )
      {
        dataTable.Columns.Add( column.FieldName, column.ColumnType );

        // A tagged column gets an extra string column right after it, so tagged A followed by
        // plain B yields A, the status column for A, then B.
        var addChangesetColumn = DelegateCache.Instance.HasTagFlag( column );
        if( addChangesetColumn )
        {
          var changesetColumnName = GetStatusText( column );
          dataTable.Columns.Add( changesetColumnName, typeof( string ) );
        }
      }

      var gridView = View as GridView;
      // The `as` cast gives null for views that are not a GridView, which skips the best-fit step.
      gridView?.BestFitColumns();

      // Copy every data row of the view into the output table.
      cursor.RowHandle = View.GetNextVisibleRow( ResourceData.ReadInt32( 28280 ) );
      // The loop runs until the handle matches the end value. Non-data rows, such as group rows,
      // are skipped but still advanced past.
      while( cursor.RowHandle != ResourceData.ReadInt32( 28284 ) )
      {
        if( View.IsDataRow( cursor.RowHandle ) )
        {
          var updater = new RowUpdater { Context = cursor };
          updater.Row = dataTable.NewRow();

          foreach( var column in firstColumns )
          {
            updater.SetRowValue( column );
          }

          // ClearRowValue runs only after every SetRowValue for the row has completed, and only on
          // tagged columns.
          foreach( var column in firstColumns.Where( DelegateCache.Instance.HasTagFlag ) )
          {
            updater.ClearRowValue( column );
          }

          dataTable.Rows.Add( updater.Row );
        }

        // Advancing outside the IsDataRow check keeps the loop moving past skipped rows; otherwise
        // it would never end.
        cursor.RowHandle = View.GetNextVisibleRow( cursor.RowHandle );
      }

      try
      {
        API.SaveTable( Document, firstTableInfo.Name, null, ResourceData.ReadInt32( 28288 ) != 0, dataTable, StringHolder.Text );

        var resultFormat = Label.ExportToTableSucceeded;
        var rowCount = dataTable.Rows.Count;
        var result = string.Format( resultFormat, rowCount, firstTableInfo.Name );
        Dialogs.ShowNotice( result, ToDataTableButton.Hint );
      }
      catch( Exception ex )
      {
        Dialogs.ShowError( ex.Message, ToDataTableButton.Hint );
      }
    }

    #endregion

    #region Validation events

    private void OnEditorValidating( object sender, BaseContainerValidateEditorEventArgs e )
    {
      var context = new ColumnContext { Owner = this };
      var columnInfo = GetColumnInfo( View.FocusedColumn );
      context.Column = columnInfo.Column;

      // Only unique columns are checked, so edits in other columns always pass.
      if( !columnInfo.IsUnique ) return;

      var matcher = new ColumnFilterMatcher { Filter = context };
      matcher.Pattern = e.Value as string;
      // Non-string or empty values pass without a duplicate search.
      if( matcher.Pattern == null || StringExtensions.IsNullOrEmpty( matcher.Pattern ) ) return;

      var rowIndexes = Enumerable.Range( ResourceData.ReadInt32( 28292 ), View.RowCount - ResourceData.ReadInt32( 28296 ) );
      // Any row index kept by IsFocusedRow whose value matches the pattern marks the edit invalid.
      var exists = rowIndexes.Where( context.IsFocusedRow ).Any( matcher.MatchesFilter );
      if( !exists ) return;

      // Value already used by another row.
      e.ErrorText = string.Format( Label.DuplicateValue, context.Column.Caption, matcher.Pattern );
      e.Valid = false;
    }

    #endregion

    #region Sorting events

    private void OnCustomColumnSort( object sender, CustomColumnSortEventArgs e )
    {
      var columnInfo = GetColumnInfo( e.Column );
      var unitCategory = columnInfo.UnitType;
      // Columns without a unit type keep the grid's default ordering.
      if( !unitCategory.HasValue ) return;

      var d = Document;
      var newValue = e.Value1 == null
        ? default( double? )
        : RevitExtensions2.ParseLength( e.Value1.ToString(), d, columnInfo.UnitType.Value );

      var oldValue = e.Value2 == null
        ? default( double? )
        : RevitExtensions2.ParseLength( e.Value2.ToString(), d, columnInfo.UnitType.Value );

      // If either value is missing or parses to no number, the default comparison applies.
      if( !newValue.HasValue || !oldValue.HasValue ) return;

      // For example, parsed lengths 0.5 and 1.2 give a negative result, so the first row sorts
      // first. Setting Handled makes the grid use this result.
      e.Result = Comparer.Default.Compare( newValue, oldValue );
      e.Handled = true;
    }

    #endregion
  }
}
