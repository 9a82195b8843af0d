using DevExpress.XtraBars.Ribbon;
using alleBex.Core.Revit.UI;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.SelectionFilter
{
    partial class SelectionFilterDockPane
    {
        private IContainer components = null;

        DevExpress.XtraGrid.GridControl SelectionFilterGridControl;
        GridView SelectionFilterGridView;
        GridColumn NameGridColumn;
        GridColumn LastUsedGridColumn;
        DropDownButton SelectionFilterActionsButton;
        GridColumn HotKeyGridColumn;
        LogoGraphic LogoGraphic;
        GridColumn OrderGridColumn;
        GridColumn GroupGridColumn;
        GridColumn SubGroupGridColumn;
        BarManager ToolBarManager;
        BarButtonItem ResetViewButtonItem;
        BarButtonItem ModifyButtonItem;
        BarButtonItem ExportButtonItem;
        BarButtonItem ImportButtonItem;
        Bar MainMenuBar;
        GridColumn IsNetworkGridColumn;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        BarStaticItem InfoBarStaticItem;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterDockPane));
            this.SelectionFilterGridControl = new DevExpress.XtraGrid.GridControl();
            this.SelectionFilterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HotKeyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OrderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LastUsedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SubGroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsNetworkGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SelectionFilterActionsButton = new DevExpress.XtraEditors.DropDownButton();
            this.LogoGraphic = new LogoGraphic();
            this.ToolBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.ResetViewButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ModifyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.InfoBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectionFilterGridControl
            // 
            resources.ApplyResources(this.SelectionFilterGridControl, "SelectionFilterGridControl");
            this.SelectionFilterGridControl.MainView = this.SelectionFilterGridView;
            this.SelectionFilterGridControl.Name = "SelectionFilterGridControl";
            this.SelectionFilterGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SelectionFilterGridView});
            // 
            // SelectionFilterGridView
            // 
            this.SelectionFilterGridView.ActiveFilterEnabled = false;
            this.SelectionFilterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.HotKeyGridColumn,
            this.OrderGridColumn,
            this.LastUsedGridColumn,
            this.GroupGridColumn,
            this.SubGroupGridColumn,
            this.IsNetworkGridColumn});
            this.SelectionFilterGridView.GridControl = this.SelectionFilterGridControl;
            this.SelectionFilterGridView.Name = "SelectionFilterGridView";
            this.SelectionFilterGridView.OptionsView.ColumnAutoWidth = false;
            this.SelectionFilterGridView.OptionsView.EnableAppearanceOddRow = true;
            this.SelectionFilterGridView.OptionsView.ShowAutoFilterRow = true;
            this.SelectionFilterGridView.OptionsView.ShowDetailButtons = false;
            this.SelectionFilterGridView.OptionsView.ShowGroupPanel = false;
            this.SelectionFilterGridView.OptionsView.ShowIndicator = false;
            // 
            // NameGridColumn
            // 
            resources.ApplyResources(this.NameGridColumn, "NameGridColumn");
            this.NameGridColumn.Name = "NameGridColumn";
            this.NameGridColumn.OptionsColumn.AllowEdit = false;
            this.NameGridColumn.OptionsEditForm.Caption = resources.GetString("NameGridColumn.OptionsEditForm.Caption");
            this.NameGridColumn.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.Top;
            // 
            // HotKeyGridColumn
            // 
            resources.ApplyResources(this.HotKeyGridColumn, "HotKeyGridColumn");
            this.HotKeyGridColumn.Name = "HotKeyGridColumn";
            // 
            // OrderGridColumn
            // 
            resources.ApplyResources(this.OrderGridColumn, "OrderGridColumn");
            this.OrderGridColumn.Name = "OrderGridColumn";
            // 
            // LastUsedGridColumn
            // 
            resources.ApplyResources(this.LastUsedGridColumn, "LastUsedGridColumn");
            this.LastUsedGridColumn.Name = "LastUsedGridColumn";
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
            // IsNetworkGridColumn
            // 
            resources.ApplyResources(this.IsNetworkGridColumn, "IsNetworkGridColumn");
            this.IsNetworkGridColumn.Name = "IsNetworkGridColumn";
            // 
            // SelectionFilterActionsButton
            // 
            resources.ApplyResources(this.SelectionFilterActionsButton, "SelectionFilterActionsButton");
            this.SelectionFilterActionsButton.Name = "SelectionFilterActionsButton";
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // ToolBarManager
            // 
            this.ToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar});
            this.ToolBarManager.DockControls.Add(this.barDockControlTop);
            this.ToolBarManager.DockControls.Add(this.barDockControlBottom);
            this.ToolBarManager.DockControls.Add(this.barDockControlLeft);
            this.ToolBarManager.DockControls.Add(this.barDockControlRight);
            this.ToolBarManager.Form = this;
            this.ToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ResetViewButtonItem,
            this.ModifyButtonItem,
            this.ExportButtonItem,
            this.ImportButtonItem,
            this.InfoBarStaticItem});
            this.ToolBarManager.MaxItemId = 5;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Main menu";
            this.MainMenuBar.DockCol = 0;
            this.MainMenuBar.DockRow = 0;
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ResetViewButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ModifyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.InfoBarStaticItem, true)});
            resources.ApplyResources(this.MainMenuBar, "MainMenuBar");
            // 
            // ResetViewButtonItem
            // 
            resources.ApplyResources(this.ResetViewButtonItem, "ResetViewButtonItem");
            this.ResetViewButtonItem.Id = 0;
            this.ResetViewButtonItem.Name = "ResetViewButtonItem";
            // 
            // ModifyButtonItem
            // 
            resources.ApplyResources(this.ModifyButtonItem, "ModifyButtonItem");
            this.ModifyButtonItem.Id = 1;
            this.ModifyButtonItem.Name = "ModifyButtonItem";
            // 
            // ExportButtonItem
            // 
            resources.ApplyResources(this.ExportButtonItem, "ExportButtonItem");
            this.ExportButtonItem.Id = 2;
            this.ExportButtonItem.Name = "ExportButtonItem";
            // 
            // ImportButtonItem
            // 
            resources.ApplyResources(this.ImportButtonItem, "ImportButtonItem");
            this.ImportButtonItem.Id = 3;
            this.ImportButtonItem.Name = "ImportButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.ToolBarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.ToolBarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.ToolBarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.ToolBarManager;
            // 
            // InfoBarStaticItem
            // 
            resources.ApplyResources(this.InfoBarStaticItem, "InfoBarStaticItem");
            this.InfoBarStaticItem.Id = 4;
            this.InfoBarStaticItem.Name = "InfoBarStaticItem";
            // 
            // SelectionFilterDockPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LogoGraphic);
            this.Controls.Add(this.SelectionFilterActionsButton);
            this.Controls.Add(this.SelectionFilterGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SelectionFilterDockPane";
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionFilterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
