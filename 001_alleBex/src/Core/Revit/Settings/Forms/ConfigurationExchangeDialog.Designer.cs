using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Settings.Forms
{
    partial class ConfigurationExchangeDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationExchangeDialog));
            this.ConfigurationFormAction = new ConfigurationFormAction();
            this.EntriesGroupControl = new GroupControl();
            this.DependenciesInfoLabelControl = new LabelControl();
            this.ChangeFileButton = new SimpleButton();
            this.ProcessSelectedButton = new SimpleButton();
            this.EntriesGridControl = new GridControl();
            this.EntriesGridView = new GridView();
            this.NameGridColumn = new GridColumn();
            this.TypeGridColumn = new GridColumn();
            this.MessageGridColumn = new GridColumn();
            this.ExportCheckButton = new CheckButton();
            this.ImportCheckButton = new CheckButton();
            this.SubGroupGridColumn = new GridColumn();
            this.GroupGridColumn = new GridColumn();
            this.DescriptionGridColumn = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGroupControl)).BeginInit();
            this.EntriesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = false;
            this.ConfigurationFormAction.CancelButtonVisible = false;
            this.ConfigurationFormAction.ExportImportVisible = true;
            this.ConfigurationFormAction.LogoVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = false;
            this.ConfigurationFormAction.TakeOwnershipVisible = false;
            // 
            // EntriesGroupControl
            // 
            resources.ApplyResources(this.EntriesGroupControl, "EntriesGroupControl");
            this.EntriesGroupControl.Controls.Add(this.DependenciesInfoLabelControl);
            this.EntriesGroupControl.Controls.Add(this.ChangeFileButton);
            this.EntriesGroupControl.Controls.Add(this.ProcessSelectedButton);
            this.EntriesGroupControl.Controls.Add(this.EntriesGridControl);
            this.EntriesGroupControl.Name = "EntriesGroupControl";
            // 
            // DependenciesInfoLabelControl
            // 
            resources.ApplyResources(this.DependenciesInfoLabelControl, "DependenciesInfoLabelControl");
            this.DependenciesInfoLabelControl.Name = "DependenciesInfoLabelControl";
            // 
            // ChangeFileButton
            // 
            resources.ApplyResources(this.ChangeFileButton, "ChangeFileButton");
            this.ChangeFileButton.Name = "ChangeFileButton";
            this.ChangeFileButton.Click += new System.EventHandler(this.ChangeFileButtonOnClick);
            // 
            // ProcessSelectedButton
            // 
            resources.ApplyResources(this.ProcessSelectedButton, "ProcessSelectedButton");
            this.ProcessSelectedButton.Name = "ProcessSelectedButton";
            this.ProcessSelectedButton.Click += new System.EventHandler(this.ProcessSelectedButtonOnClick);
            // 
            // EntriesGridControl
            // 
            resources.ApplyResources(this.EntriesGridControl, "EntriesGridControl");
            this.EntriesGridControl.MainView = this.EntriesGridView;
            this.EntriesGridControl.Name = "EntriesGridControl";
            this.EntriesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.EntriesGridView});
            // 
            // EntriesGridView
            // 
            this.EntriesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.TypeGridColumn,
            this.DescriptionGridColumn,
            this.GroupGridColumn,
            this.SubGroupGridColumn,
            this.MessageGridColumn});
            this.EntriesGridView.GridControl = this.EntriesGridControl;
            this.EntriesGridView.Name = "EntriesGridView";
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            // 
            // TypeGridColumn
            // 
            resources.ApplyResources(this.TypeGridColumn, "TypeGridColumn");
            this.TypeGridColumn.Name = "TypeGridColumn";
            // 
            // MessageGridColumn
            // 
            resources.ApplyResources(this.MessageGridColumn, "MessageGridColumn");
            this.MessageGridColumn.Name = "MessageGridColumn";
            // 
            // ExportCheckButton
            // 
            resources.ApplyResources(this.ExportCheckButton, "ExportCheckButton");
            this.ExportCheckButton.Name = "ExportCheckButton";
            // 
            // ImportCheckButton
            // 
            resources.ApplyResources(this.ImportCheckButton, "ImportCheckButton");
            this.ImportCheckButton.Name = "ImportCheckButton";
            // 
            // SubGroupGridColumn
            // 
            resources.ApplyResources(this.SubGroupGridColumn, "SubGroupGridColumn");
            this.SubGroupGridColumn.Name = "SubGroupGridColumn";
            // 
            // GroupGridColumn
            // 
            resources.ApplyResources(this.GroupGridColumn, "GroupGridColumn");
            this.GroupGridColumn.Name = "GroupGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // ConfigurationExchangeDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ImportCheckButton);
            this.Controls.Add(this.ExportCheckButton);
            this.Controls.Add(this.EntriesGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "ConfigurationExchangeDialog";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGroupControl)).EndInit();
            this.EntriesGroupControl.ResumeLayout(false);
            this.EntriesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntriesGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl EntriesGroupControl;
        private GridControl EntriesGridControl;
        private GridView EntriesGridView;
        private GridColumn NameGridColumn;
        private GridColumn TypeGridColumn;
        private GridColumn MessageGridColumn;
        private CheckButton ExportCheckButton;
        private CheckButton ImportCheckButton;
        private SimpleButton ProcessSelectedButton;
        private SimpleButton ChangeFileButton;
        private LabelControl DependenciesInfoLabelControl;
        private GridColumn DescriptionGridColumn;
        private GridColumn GroupGridColumn;
        private GridColumn SubGroupGridColumn;
    }
}
