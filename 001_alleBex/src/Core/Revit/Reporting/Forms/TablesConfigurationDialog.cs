/*
 * Shows the active Revit document's table definitions in a grid and lets the user import tables
 * from XML, see per-table size details and clear the application-wide table cache. LoadData reads
 * the configuration for the active document and assigns it to Configuration. That setter refills
 * TablesData, which the Load handler binds to the grid. The getter builds a fresh
 * TablesConfigurationData from the rows currently in the list, and a validation rule registered in
 * the constructor validates that result. Closing the form clears the cached table data of the
 * active document.
 */
using alleBex.Core.Revit.UI;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraBars;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System;

namespace alleBex.Core.Revit.Reporting.Forms
{
    internal sealed partial class TablesConfigurationDialog : ValidatableForm, IConfigurationProvider<TablesConfigurationData>, ICommandInfo
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl TablesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView TablesGridView;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem EditTableButtonItem;
        private DevExpress.XtraBars.BarButtonItem TableInfoButtonItem;
        private DevExpress.XtraBars.BarButtonItem ImportTablesButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
        private DevExpress.XtraBars.BarButtonItem ClearCacheBarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn LastUpdatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ReadOnlyGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SubGroupGridColumn;

        /// <summary>
        /// The grid binds to this one list instance in Load, and the Configuration setter refills
        /// it in place, so the grid shows the latest configuration without being rebound.
        /// </summary>
        private BindingList<TableInfo> TablesData { get; } = new BindingList<TableInfo>();

        public TablesConfigurationDialog()
        {
            InitializeComponent();

            // Drops the table data cached for the active document whenever the dialog closes,
            // however it is closed.
            FormClosed += (sender, eventArgs) => TableDataCache.ClearDocumentDataCache(DocumentProvider.ActiveDocument);

            var tablesGridCaptionHelper = Validator.CreateGridColumnValidator<TableInfo>(TablesGridView, StringHolder.Text);
            // Each time this rule runs, the Configuration getter builds a new snapshot of the grid
            // rows and validates it.
            var savedTablesData = Validator.AddRule(() => Configuration.Validate());
        }

        /// <summary>
        /// Holds the result of the checkout-owner lookup made in the Configuration setter.
        /// </summary>
        private bool TablesAreReadOnly { get; set; }

        private void TablesConfigurationDialog_Load(object sender, EventArgs e)
        {
            TablesGridControl.DataSource = TablesData;

            TablesGridView.ToColumnBinder<TableInfo>()
                .MapColumnExpression(NameGridColumn, t => t.Name)
                .MapColumnExpression(DescriptionGridColumn, t => t.Description)
                .MapColumnExpression(GroupGridColumn, t => t.Group)
                .MapColumnExpression(SubGroupGridColumn, t => t.SubGroup)
                .MapColumnExpression(ReadOnlyGridColumn, t => t.IsReadOnly)
                .MapColumnExpression(LastUpdatedGridColumn, t => t.LastUpdated);

            EditTableButtonItem.ImageOptions.Image = ResourceImages.ResourceImage144171;
            TableInfoButtonItem.ImageOptions.Image = ResourceImages.ResourceImage144144;
            ClearCacheBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage142435;
            ImportTablesButtonItem.ImageOptions.Image = ResourceImages.ResourceImage144113;

            // Unlike the edit, info and cache buttons, which are wired in InitializeComponent, the
            // import handler is attached here, so it is only connected once the form has loaded.
            ImportTablesButtonItem.ItemClick += ImportTablesButtonItem_ItemClick;

            BarManager.ApplyBarSettings();
        }

        public override void LoadData()
        {
            // Assigning through the property setter refills the grid list and also recomputes
            // TablesAreReadOnly.
            Configuration = RevitConfigurationExtensions.LoadConfiguration<TablesConfigurationData>(DocumentProvider.ActiveDocument);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TablesConfigurationDialog));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TablesGridControl = new DevExpress.XtraGrid.GridControl();
            this.TablesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReadOnlyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LastUpdatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.EditTableButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.TableInfoButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportTablesButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ClearCacheBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.TablesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = true;
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ImportFromFileButton.Enabled = false;
            this.ConfigurationFormAction.SaveAsDefaultButton.Enabled = false;
            // 
            // TablesGridControl
            // 
            resources.ApplyResources(this.TablesGridControl, "TablesGridControl");
            this.TablesGridControl.MainView = this.TablesGridView;
            this.TablesGridControl.Name = "TablesGridControl";
            this.TablesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TablesGridView});
            // 
            // TablesGridView
            // 
            this.TablesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.DescriptionGridColumn,
            this.GroupGridColumn,
            this.SubGroupGridColumn,
            this.ReadOnlyGridColumn,
            this.LastUpdatedGridColumn});
            this.TablesGridView.GridControl = this.TablesGridControl;
            this.TablesGridView.Name = "TablesGridView";
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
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
            // ReadOnlyGridColumn
            // 
            resources.ApplyResources(this.ReadOnlyGridColumn, "ReadOnlyGridColumn");
            this.ReadOnlyGridColumn.Name = "ReadOnlyGridColumn";
            // 
            // LastUpdatedGridColumn
            // 
            resources.ApplyResources(this.LastUpdatedGridColumn, "LastUpdatedGridColumn");
            this.LastUpdatedGridColumn.Name = "LastUpdatedGridColumn";
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar4});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.EditTableButtonItem,
            this.TableInfoButtonItem,
            this.ImportTablesButtonItem,
            this.ClearCacheBarButtonItem});
            this.BarManager.MaxItemId = 4;
            // 
            // bar4
            // 
            this.bar4.BarName = "Tools";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.EditTableButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.TableInfoButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportTablesButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ClearCacheBarButtonItem, true)});
            resources.ApplyResources(this.bar4, "bar4");
            // 
            // EditTableButtonItem
            // 
            resources.ApplyResources(this.EditTableButtonItem, "EditTableButtonItem");
            this.EditTableButtonItem.Id = 0;
            this.EditTableButtonItem.Name = "EditTableButtonItem";
            this.EditTableButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditTableButtonItem_ItemClick);
            // 
            // TableInfoButtonItem
            // 
            resources.ApplyResources(this.TableInfoButtonItem, "TableInfoButtonItem");
            this.TableInfoButtonItem.Id = 1;
            this.TableInfoButtonItem.Name = "TableInfoButtonItem";
            this.TableInfoButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TableInfoBarItem_Click);
            // 
            // ImportTablesButtonItem
            // 
            resources.ApplyResources(this.ImportTablesButtonItem, "ImportTablesButtonItem");
            this.ImportTablesButtonItem.Id = 2;
            this.ImportTablesButtonItem.Name = "ImportTablesButtonItem";
            // 
            // ClearCacheBarButtonItem
            // 
            resources.ApplyResources(this.ClearCacheBarButtonItem, "ClearCacheBarButtonItem");
            this.ClearCacheBarButtonItem.Id = 3;
            this.ClearCacheBarButtonItem.Name = "ClearCacheBarButtonItem";
            this.ClearCacheBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearCacheBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            // 
            // bar1
            // 
            this.bar1.BarName = "EditActionBar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bar2
            // 
            this.bar2.BarName = "StatusBar";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bar3
            // 
            this.bar3.BarName = "Actions";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Right;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // TablesConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TablesGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TablesConfigurationDialog";
            this.Load += new System.EventHandler(this.TablesConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TablesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ImportTablesButtonItem_ItemClick(object sender, ItemClickEventArgs eventArgs)
        {
            // Imports TableInfo items from a file chosen through a dialog whose filter is built
            // from the dialog title and "*.xml". The imported items go into TablesData, the list
            // shown by TablesGridView.
            this.ImportItems<TableInfo>(ImportTablesButtonItem.Caption, string.Format(ApplicationStrings.FileDialog_FilterFormat, this.Title, "*.xml"), TablesData, TablesGridView, null, false);
        }

        private void TableInfoBarItem_Click(object sender, ItemClickEventArgs e)
        {
            // The rows are copied into an array once, so the loop below works on a fixed set of
            // rows.
            var staticVariables = new
            {
                selectedRows = TablesGridView.GetDataRows<TableInfo>().ToArray()
            };

            // If no rows come back, an error is shown and nothing else happens.
            if (staticVariables.selectedRows == null || staticVariables.selectedRows.Length <= 0)
            {
                Dialogs.ShowError(Properties.UIResources.SelectTable, StringHolder.Text);
                return;
            }

            var staticVariables2 = new { info = new List<string>() };

            // Info strings are gathered inside the wait-cursor callback, and the notice is only
            // shown after the callback returns.
            ControlFinder.InvokeWithWaitCursor(this, () =>
            {
                foreach (var row in staticVariables.selectedRows)
                {

                    var tableData = row.Table;
                    var formatText = Properties.UIResources.TableInfoFormat;
                    // The last value is the UTF-8 byte count of DataXml followed by SchemaXml,
                    // divided by 1024 with integer division. For example, 3000 bytes becomes 2,
                    // and anything under 1024 bytes becomes 0.
                    var values = new object[] {
                            row.Name,
                            tableData.Columns.Count,
                            tableData.Rows.Count,
                            Encoding.UTF8.GetByteCount(string.Concat(row.DataXml, row.SchemaXml)) / 1024
                        };
                    var info = string.Format(formatText, values);
                    // Only tables that have an import path get the extra line naming that path.
                    if (!StringExtensions.IsNullOrEmpty(row.ImportFilePath))
                        info = info + Environment.NewLine + string.Format(Properties.UIResources.LocalTablePrefix, row.ImportFilePath);
                    staticVariables2.info.Add(info);
                }
            });

            // Each table's entry is separated from the next by a blank line.
            Dialogs.ShowNotice(string.Join($"{Environment.NewLine}{Environment.NewLine}", staticVariables2.info.ToArray()), TableInfoButtonItem.Caption);
        }

        private void ClearCacheBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clears the cache for the whole application, not only the active document's cache
            // that is cleared on close.
            TableDataCache.ClearAppWideDataCache();
            Dialogs.ShowNotice(Properties.UIResources.ClearCacheMessage, ClearCacheBarButtonItem.Caption);
        }

        public TablesConfigurationData Configuration
        {
            get
            {
                var configurationData = new TablesConfigurationData();

                // Every read returns a new array built from the list, so rows added to or removed
                // from the list later do not change an array already returned.
                configurationData.Tables = TablesData.ToArray();

                return configurationData;
            }
            set
            {
                // Clearing the list first means the new tables replace the old rows instead of
                // being added after them.
                TablesData.Clear();
                TablesData.AddRange(value.Tables);

                // The read-only flag is the return value of the checkout-owner lookup on the
                // configuration's data storage in the active document.
                TablesAreReadOnly = RevitExtensions2.TryGetCheckoutOwner(RevitConfigurationExtensions.GetDataStorage(value, DocumentProvider.ActiveDocument), out var checkoutOwner, true);
            }
        }

        /// <summary>
        /// Each of these properties creates a new TableSettings and reads a single property from
        /// it.
        /// </summary>
        public string Title => new TableSettings().CommandName;

        public string HelpLink => new TableSettings().HelpUrl;

        public Stream IconResource => new TableSettings().IconResource;

        /// <summary>
        /// Disposing the designer container also disposes the BarManager, which was created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
