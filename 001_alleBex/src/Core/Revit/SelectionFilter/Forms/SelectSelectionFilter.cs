/*
 * Shows a modal dialog that lists the filters of the registered SelectionFilterDockPane in a
 * read-only DevExpress grid and returns the one the user picks. ShowSelectionFilterDialog creates
 * the form, whose constructor wraps the pane's filters in a BindingList and adds a validation
 * rule. The Load handler then binds that list to the grid, maps each column to a filter property
 * and sets the sort order. Closing with OK, for example by double-clicking a row that yields a
 * record, returns the first non-null row from GetDataRows; any other result returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Extensions;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Linq.Expressions;
using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectSelectionFilter : ValidatableForm
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl SelectionFiltersGridControl;
        private GridView SelectionFiltersGridView;
        private GridColumn IsNetworkGridColumn;
        private GridColumn NameGridColumn;
        private GridColumn GroupGridColumn;
        private GridColumn SubGroupGridColumn;

        private SelectSelectionFilter()
        {
            this.InitializeComponent();

            this.IsNetworkGridColumn.Caption = "Is Network";
            this.NameGridColumn.Caption = "Name";
            this.GroupGridColumn.Caption = "Group";
            this.SubGroupGridColumn.Caption = "SubGroup";
            // The filter list is read from the dock pane once, when the form is constructed, so
            // the grid shows the filters present at that moment.
            this.SelectionFilterData = new BindingList<SelectionFilter>(DockablePaneRegistry.GetPaneControl<SelectionFilterDockPane>().AllFilters);
            this.SelectionFiltersGridView.RowClick += this.SelectionFiltersGridView_RowClick;
            // The rule returns an error message when no row is found and null when the form is
            // valid.
            this.Validator.AddRule(() => this.ValidationResult());
        }

        public static SelectionFilter ShowSelectionFilterDialog(Form owner)
        {
            using SelectSelectionFilter form = new();
            DefaultStreamFactory streamFactory = new DefaultStreamFactory();
            ControlExtensions.InitializeForm(form, streamFactory.DefaultIconStream, null, false);

            // A null owner falls back to the Revit main window, so the dialog is always parented.
            return (form.ShowDialog(owner: owner ?? DocumentProvider.RevitWindow) == System.Windows.Forms.DialogResult.OK) ? form.GetSelectedRecord() : null;
        }

        private BindingList<SelectionFilter> SelectionFilterData { get; }

        private void SelectSelectionFilter_Load(object sender, EventArgs e)
        {
            this.SelectionFiltersGridControl.DataSource = this.SelectionFilterData;
            // The data source is assigned first, then each column is bound to a SelectionFilter
            // property through a lambda expression.
            GridColumnHelpers.ToColumnBinder<SelectionFilter>(this.SelectionFiltersGridView, null, false, null, false, false)
                .MapColumnExpression<bool>(this.IsNetworkGridColumn, filter => filter.IsNetworkFilter, null, false, false, false, false, null, null, null)
                .MapColumnExpression<string>(this.NameGridColumn, filter => filter.Name, null, false, false, false, false, null, null, null)
                .MapColumnExpression<string>(this.GroupGridColumn, filter => filter.Group, null, false, false, false, false, null, null, null)
                .MapColumnExpression<string>(this.SubGroupGridColumn, filter => filter.SubGroup, null, false, false, false, false, null, null, null)
                .ShowDuplicateButtons();
            // Network filters come first, because descending order puts true before false; rows
            // are then ordered by Group and then SubGroup. Name is not a sort key.
            this.SelectionFiltersGridView.SortInfo.AddRange(new GridColumnSortInfo[]
            {
                new GridColumnSortInfo(this.IsNetworkGridColumn, ColumnSortOrder.Descending),
                new GridColumnSortInfo(this.GroupGridColumn, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(this.SubGroupGridColumn, ColumnSortOrder.Ascending),
            });
            // With editing off, a click selects a row instead of opening an editor, which lets
            // RowClick treat a double-click as a choice.
            this.SelectionFiltersGridView.OptionsBehavior.Editable = false;
            this.SelectionFiltersGridView.OptionsBehavior.ReadOnly = true;
            this.SelectionFiltersGridView.OptionsView.ShowGroupPanel = false;
        }

        /// <summary>
        /// Gives null when no non-null row comes back.
        /// </summary>
        private SelectionFilter GetSelectedRecord() => EnumerableExtensions.WhereNotNull(ControlExtensions.GetDataRows<SelectionFilter>(this.SelectionFiltersGridView)).FirstOrDefault();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing: disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectSelectionFilter));
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.SelectionFiltersGridControl = new GridControl();
            this.SelectionFiltersGridView = new GridView();
            this.IsNetworkGridColumn = new GridColumn();
            this.NameGridColumn = new GridColumn();
            this.GroupGridColumn = new GridColumn();
            this.SubGroupGridColumn = new GridColumn();
            ((ISupportInitialize)this.SelectionFiltersGridControl).BeginInit();
            ((ISupportInitialize)this.SelectionFiltersGridView).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.LogoVisible = false;
            // 
            // SelectionFiltersGridControl
            // 
            resources.ApplyResources(this.SelectionFiltersGridControl, "SelectionFiltersGridControl");
            this.SelectionFiltersGridControl.MainView = this.SelectionFiltersGridView;
            this.SelectionFiltersGridControl.Name = "SelectionFiltersGridControl";
            this.SelectionFiltersGridControl.ViewCollection.AddRange(new BaseView[]
            {
                this.SelectionFiltersGridView,
            });
            // 
            // SelectionFiltersGridView
            // 
            this.SelectionFiltersGridView.Columns.AddRange(new GridColumn[]
            {
                this.IsNetworkGridColumn,
                this.NameGridColumn,
                this.GroupGridColumn,
                this.SubGroupGridColumn,
            });
            this.SelectionFiltersGridView.GridControl = this.SelectionFiltersGridControl;
            this.SelectionFiltersGridView.Name = "SelectionFiltersGridView";
            // 
            // IsNetworkGridColumn
            // 
            resources.ApplyResources(this.IsNetworkGridColumn, "IsNetworkGridColumn");
            this.IsNetworkGridColumn.Name = "IsNetworkGridColumn";
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(this.GroupGridColumn, "GroupGridColumn");
            this.GroupGridColumn.Name = "GroupGridColumn";
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(this.SubGroupGridColumn, "SubGroupGridColumn");
            this.SubGroupGridColumn.Name = "SubGroupGridColumn";
            // 
            // SelectSelectionFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.SelectionFiltersGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "SelectSelectionFilter";
            this.Load += new EventHandler(this.SelectSelectionFilter_Load);
            ((ISupportInitialize)this.SelectionFiltersGridControl).EndInit();
            ((ISupportInitialize)this.SelectionFiltersGridView).EndInit();
            this.ResumeLayout(false);
        }

        private void SelectionFiltersGridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Clicks equal to 2 means a double-click; a double-click that yields no record leaves
            // the dialog open.
            if (e.Clicks == 2 && this.GetSelectedRecord() != null)
            {
                this.CloseForm(result: DialogResult.OK);
            }
        }

        private string ValidationResult()
        {
            // Uses the same row query as GetSelectedRecord, so a valid form always has a record to
            // return.
            return !EnumerableExtensions.WhereNotNull(ControlExtensions.GetDataRows<SelectionFilter>(this.SelectionFiltersGridView)).Any() ? "No Selection. Select at least one" : null;
        }
    }
}
