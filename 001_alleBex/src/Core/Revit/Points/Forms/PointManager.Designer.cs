namespace alleBex.Core.Revit.Points.Forms
{
    using Localization;

    internal sealed partial class PointManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointManager));
            this.CoordinatesGridControl = new DevExpress.XtraGrid.GridControl();
            this.GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.XGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.YGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ZGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HostGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsNestedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TypeNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LayerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExportedDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.Bar = new DevExpress.XtraBars.Bar();
            this.LocateElementButton = new DevExpress.XtraBars.BarButtonItem();
            this.AutoButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportGridDataButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportPointsButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportPointsButton = new DevExpress.XtraBars.BarButtonItem();
            this.PointOriginBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.SelectionScopeBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.SelectionScopeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.CoordinatesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionScopeLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // CoordinatesGridControl
            // 
            resources.ApplyResources(this.CoordinatesGridControl, "CoordinatesGridControl");
            this.CoordinatesGridControl.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("CoordinatesGridControl.EmbeddedNavigator.Margin")));
            this.CoordinatesGridControl.MainView = this.GridView;
            this.CoordinatesGridControl.Name = "CoordinatesGridControl";
            this.CoordinatesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView});
            // 
            // GridView
            // 
            this.GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NumberGridColumn,
            this.XGridColumn,
            this.YGridColumn,
            this.ZGridColumn,
            this.DescriptionGridColumn,
            this.DocumentGridColumn,
            this.HostGridColumn,
            this.IsNestedGridColumn,
            this.TypeNameGridColumn,
            this.LayerGridColumn,
            this.StatusGridColumn,
            this.ExportedDateGridColumn});
            this.GridView.DetailHeight = 431;
            this.GridView.FixedLineWidth = 3;
            this.GridView.GridControl = this.CoordinatesGridControl;
            this.GridView.Name = "GridView";
            // 
            // NumberGridColumn
            // 
            resources.ApplyResources(this.NumberGridColumn, "NumberGridColumn");
            this.NumberGridColumn.Name = "NumberGridColumn";
            // 
            // XGridColumn
            // 
            resources.ApplyResources(this.XGridColumn, "XGridColumn");
            this.XGridColumn.Name = "XGridColumn";
            // 
            // YGridColumn
            // 
            resources.ApplyResources(this.YGridColumn, "YGridColumn");
            this.YGridColumn.Name = "YGridColumn";
            // 
            // ZGridColumn
            // 
            resources.ApplyResources(this.ZGridColumn, "ZGridColumn");
            this.ZGridColumn.Name = "ZGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // DocumentGridColumn
            // 
            resources.ApplyResources(this.DocumentGridColumn, "DocumentGridColumn");
            this.DocumentGridColumn.Name = "DocumentGridColumn";
            // 
            // HostGridColumn
            // 
            resources.ApplyResources(this.HostGridColumn, "HostGridColumn");
            this.HostGridColumn.Name = "HostGridColumn";
            // 
            // IsNestedGridColumn
            // 
            resources.ApplyResources(this.IsNestedGridColumn, "IsNestedGridColumn");
            this.IsNestedGridColumn.Name = "IsNestedGridColumn";
            // 
            // TypeNameGridColumn
            // 
            resources.ApplyResources(this.TypeNameGridColumn, "TypeNameGridColumn");
            this.TypeNameGridColumn.Name = "TypeNameGridColumn";
            // 
            // LayerGridColumn
            // 
            resources.ApplyResources(this.LayerGridColumn, "LayerGridColumn");
            this.LayerGridColumn.Name = "LayerGridColumn";
            // 
            // StatusGridColumn
            // 
            resources.ApplyResources(this.StatusGridColumn, "StatusGridColumn");
            this.StatusGridColumn.Name = "StatusGridColumn";
            // 
            // ExportedDateGridColumn
            // 
            resources.ApplyResources(this.ExportedDateGridColumn, "ExportedDateGridColumn");
            this.ExportedDateGridColumn.Name = "ExportedDateGridColumn";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ExportImportVisible = true;
            this.ConfigurationFormAction.LogoVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.SpringLeftmostButton = true;
            this.ConfigurationFormAction.TakeOwnershipVisible = true;
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.Bar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.AutoButton,
            this.ExportGridDataButton,
            this.ExportPointsButton,
            this.SelectionScopeBarEditItem,
            this.ImportPointsButtonItem,
            this.LocateElementButton,
            this.PointOriginBarStaticItem});
            this.BarManager.MaxItemId = 9;
            this.BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SelectionScopeLookUpEdit});
            // 
            // Bar
            // 
            this.Bar.BarName = "Main menu";
            this.Bar.DockCol = 0;
            this.Bar.DockRow = 0;
            this.Bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.Bar.FloatLocation = new System.Drawing.Point(190, 155);
            this.Bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.LocateElementButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AutoButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportGridDataButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ImportPointsButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportPointsButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.PointOriginBarStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectionScopeBarEditItem, true)});
            resources.ApplyResources(this.Bar, "Bar");
            // 
            // LocateElementButton
            // 
            resources.ApplyResources(this.LocateElementButton, "LocateElementButton");
            this.LocateElementButton.Id = 3;
            this.LocateElementButton.Name = "LocateElementButton";
            // 
            // AutoButton
            // 
            resources.ApplyResources(this.AutoButton, "AutoButton");
            this.AutoButton.Id = 1;
            this.AutoButton.Name = "AutoButton";
            // 
            // ExportGridDataButton
            // 
            resources.ApplyResources(this.ExportGridDataButton, "ExportGridDataButton");
            this.ExportGridDataButton.Id = 8;
            this.ExportGridDataButton.Name = "ExportGridDataButton";
            // 
            // ImportPointsButtonItem
            // 
            resources.ApplyResources(this.ImportPointsButtonItem, "ImportPointsButtonItem");
            this.ImportPointsButtonItem.Id = 7;
            this.ImportPointsButtonItem.Name = "ImportPointsButtonItem";
            // 
            // ExportPointsButton
            // 
            resources.ApplyResources(this.ExportPointsButton, "ExportPointsButton");
            this.ExportPointsButton.Id = 4;
            this.ExportPointsButton.Name = "ExportPointsButton";
            // 
            // PointOriginBarStaticItem
            // 
            resources.ApplyResources(this.PointOriginBarStaticItem, "PointOriginBarStaticItem");
            this.PointOriginBarStaticItem.Id = 6;
            this.PointOriginBarStaticItem.Name = "PointOriginBarStaticItem";
            // 
            // SelectionScopeBarEditItem
            // 
            resources.ApplyResources(this.SelectionScopeBarEditItem, "SelectionScopeBarEditItem");
            this.SelectionScopeBarEditItem.Edit = this.SelectionScopeLookUpEdit;
            this.SelectionScopeBarEditItem.Id = 5;
            this.SelectionScopeBarEditItem.EditWidth = 150;
            this.SelectionScopeBarEditItem.Name = "SelectionScopeBarEditItem";
            this.SelectionScopeBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // SelectionScopeLookUpEdit
            // 
            this.SelectionScopeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SelectionScopeLookUpEdit.Buttons"))))});
            this.SelectionScopeLookUpEdit.Name = "SelectionScopeLookUpEdit";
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
            // PointManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.CoordinatesGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PointManager";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.CoordinatesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionScopeLookUpEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl CoordinatesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView GridView;
        private DevExpress.XtraGrid.Columns.GridColumn NumberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn XGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn YGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ZGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LayerGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ExportedDateGridColumn;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar Bar;
        private DevExpress.XtraBars.BarButtonItem ExportPointsButton;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraBars.BarStaticItem PointOriginBarStaticItem;
        private DevExpress.XtraBars.BarEditItem SelectionScopeBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit SelectionScopeLookUpEdit;
        private DevExpress.XtraBars.BarButtonItem ImportPointsButtonItem;
        private DevExpress.XtraBars.BarButtonItem ExportGridDataButton;
        private DevExpress.XtraBars.BarButtonItem AutoButton;
        private DevExpress.XtraBars.BarButtonItem LocateElementButton;
        private DevExpress.XtraGrid.Columns.GridColumn DocumentGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn HostGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IsNestedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TypeNameGridColumn;
    }
}
