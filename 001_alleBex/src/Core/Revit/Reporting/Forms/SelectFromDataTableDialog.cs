/*
 * Shows a modal grid over a DataTable and returns the rows the user picked. The static entry point
 * builds the dialog, sets its caption and instructions, and after OK maps grid row handles back to
 * rows of the same table. The constructor binds the table and defers grid setup to Load, where it
 * makes the grid read-only, binds columns, limits selection to one row if asked and preselects
 * rows that pass the predicate.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting.Forms
{
	internal sealed partial class SelectFromDataTableDialog : ValidatableForm
	{
		#region Constructors

		private SelectFromDataTableDialog(DataTable table, Boolean allowMultipleSelection, Predicate<DataRow> isRowSelected, Boolean allowEmptySelection)
		{
			InitializeComponent();
			DataGridControl.DataSource = table;
			Load += (sender, e) =>
				{
					DataGridView.OptionsBehavior.Editable = false;
					DataGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
					DataGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
					DataGridView.OptionsBehavior.ReadOnly = true;

					GridColumnHelpers.ToColumnBinder<object>(DataGridView, null, true, null, false, false)
						.AddColumns()
						.AddRepositoryItems()
						.Apply();
					// Keep only one row selected
					if (allowMultipleSelection is false)
					{
						var lockSelection = false;
						// UnselectRow raises SelectionChanged again, so the flag stops those
						// nested calls from running the same cleanup.
						DataGridView.SelectionChanged += (sender, e) =>
							{
								if (lockSelection == true)
								{
									return;
								}
								lockSelection = true;

								// Every selected row except the one that fired the event is
								// cleared, so the last clicked row wins.
								DataGridView.GetSelectedRows()
									.Where(i => i != e.ControllerRow)
									.ToList().ForEach(i => DataGridView.UnselectRow(i));

								lockSelection = false;
							};
					}
					// Select rows that satisfy given test
					if (isRowSelected is not null)
					{
						for (var i = 0; i < DataGridView.RowCount; i += 1)
						{
							var rowHandle = DataGridView.GetRowHandle(i);
							var dataRow = DataGridView.GetDataRow(rowHandle);
							if (dataRow is not null && isRowSelected(dataRow))
							{
								DataGridView.SelectRow(rowHandle);
								// In single-selection mode only the first matching row in display
								// order is preselected.
								if (allowMultipleSelection is false)
								{
									break;
								}
							}
						}
					}
				};
			if (!allowEmptySelection)
			{
				// The rule passes (null) when GetDataRowHandles yields anything and otherwise
				// returns the no-selection message.
				Validator.AddRule(() => DataGridView.GetDataRowHandles().Any() ? null : Properties.Resources.NoRowSelectedMessage);
			}
		}

		#endregion
		#region Methods

		public static DataRow[] ShowAndSelectRows(IWin32Window owner, String caption, String text, DataTable table, Boolean allowMultipleSelection, Predicate<DataRow> isRowSelected = null, Boolean allowEmptySelection = true)
		{
			var form = new SelectFromDataTableDialog(table, allowMultipleSelection, isRowSelected, allowEmptySelection);
			try
			{
				form.Text = caption;
				form.InitializeForm(new TableSettings().IconResource, null, true);
				form.InstructionsLabelControl.Text = text;
				// Cancel or close gives an empty array. Handles become source indices, which index
				// `table.Rows` because that table is the grid's DataSource.
				return
					form.ShowDialog(owner) != DialogResult.OK ? Array.Empty<DataRow>() :
					Enumerable
						.Select(form.DataGridView.GetDataRowHandles(), form.DataGridView.ViewRowHandleToDataSourceIndex)
						.Select(rowIndex => table.Rows[rowIndex])
						.ToArray();
			}
			finally
			{
				// Runs on every path, including when ShowDialog throws.
				form.Dispose();
			}
		}

		#endregion
	}
}
