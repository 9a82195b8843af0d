namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new()
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpoolManager<TSpoolData>));
            SpoolsGridControl = new DevExpress.XtraGrid.GridControl();
            SpoolsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ConditionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SpoolNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SpoolPreFabPackageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            LevelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TitleBlockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TitleBlockColumnComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            TitleBlockTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TitleBlockTypeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            StatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            StatusRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            LocationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            WeightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RotationAngleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackagesRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            BarManager = new DevExpress.XtraBars.BarManager(components);
            SpoolsBar = new DevExpress.XtraBars.Bar();
            LocateElementButton = new DevExpress.XtraBars.BarButtonItem();
            RenameButton = new DevExpress.XtraBars.BarButtonItem();
            DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            RenumberButton = new DevExpress.XtraBars.BarButtonItem();
            CreatePreFabPackageButton = new DevExpress.XtraBars.BarButtonItem();
            GenerateSheetsButton = new DevExpress.XtraBars.BarButtonItem();
            OpenButton = new DevExpress.XtraBars.BarButtonItem();
            CreateViewSheetSetButton = new DevExpress.XtraBars.BarButtonItem();
            CalcRotationAngleButton = new DevExpress.XtraBars.BarButtonItem();
            SpoolsBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            PreFabPackagesBar = new DevExpress.XtraBars.Bar();
            LocateElementPackageButton = new DevExpress.XtraBars.BarButtonItem();
            RenamePackagesButton = new DevExpress.XtraBars.BarButtonItem();
            UnpackageButton = new DevExpress.XtraBars.BarButtonItem();
            PreFabPackagesBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            TabControl = new DevExpress.XtraTab.XtraTabControl();
            SpoolsTabPage = new DevExpress.XtraTab.XtraTabPage();
            PreFabPackagesTabPage = new DevExpress.XtraTab.XtraTabPage();
            PreFabPackagesGridControl = new DevExpress.XtraGrid.GridControl();
            PreFabPackagesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            PreFabPackageConditionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackageLevelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackageTitleBlockGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackageTitleBlockTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            PreFabPackageStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SpoolStatusComponent = new alleBex.Core.Revit.UI.StatusComponent(components);
            StatusBindingSource = new System.Windows.Forms.BindingSource(components);
            SpoolFamilyTypeNamesComponent = new FamilyTypeSelector(components);
            ((System.ComponentModel.ISupportInitialize)SpoolsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SpoolsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TitleBlockColumnComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TitleBlockTypeComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusRepositoryItemComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesRepositoryItemComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TabControl).BeginInit();
            TabControl.SuspendLayout();
            SpoolsTabPage.SuspendLayout();
            PreFabPackagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SpoolStatusComponent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SpoolFamilyTypeNamesComponent).BeginInit();
            SuspendLayout();
            // 
            // DefaultPersistentRepository
            // 
            DefaultPersistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { StatusRepositoryItemComboBox });
            // 
            // SpoolsGridControl
            // 
            resources.ApplyResources(SpoolsGridControl, "SpoolsGridControl");
            SpoolsGridControl.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("SpoolsGridControl.EmbeddedNavigator.Margin");
            SpoolsGridControl.ExternalRepository = DefaultPersistentRepository;
            SpoolsGridControl.MainView = SpoolsGridView;
            SpoolsGridControl.Name = "SpoolsGridControl";
            SpoolsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { TitleBlockColumnComboBox, PreFabPackagesRepositoryItemComboBox, TitleBlockTypeComboBox });
            SpoolsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { SpoolsGridView });
            // 
            // SpoolsGridView
            // 
            SpoolsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { ConditionColumn, SpoolNameColumn, SpoolPreFabPackageColumn, LevelColumn, TitleBlockColumn, TitleBlockTypeColumn, StatusColumn, LocationColumn, WeightColumn, RotationAngleGridColumn });
            SpoolsGridView.DetailHeight = 431;
            SpoolsGridView.FixedLineWidth = 3;
            SpoolsGridView.GridControl = SpoolsGridControl;
            SpoolsGridView.LevelIndent = 0;
            SpoolsGridView.Name = "SpoolsGridView";
            SpoolsGridView.PreviewIndent = 0;
            // 
            // ConditionColumn
            // 
            resources.ApplyResources(ConditionColumn, "ConditionColumn");
            ConditionColumn.MinWidth = 27;
            ConditionColumn.Name = "ConditionColumn";
            // 
            // SpoolNameColumn
            // 
            resources.ApplyResources(SpoolNameColumn, "SpoolNameColumn");
            SpoolNameColumn.MinWidth = 27;
            SpoolNameColumn.Name = "SpoolNameColumn";
            // 
            // SpoolPreFabPackageColumn
            // 
            resources.ApplyResources(SpoolPreFabPackageColumn, "SpoolPreFabPackageColumn");
            SpoolPreFabPackageColumn.Name = "SpoolPreFabPackageColumn";
            // 
            // LevelColumn
            // 
            resources.ApplyResources(LevelColumn, "LevelColumn");
            LevelColumn.MinWidth = 27;
            LevelColumn.Name = "LevelColumn";
            // 
            // TitleBlockColumn
            // 
            resources.ApplyResources(TitleBlockColumn, "TitleBlockColumn");
            TitleBlockColumn.ColumnEdit = TitleBlockColumnComboBox;
            TitleBlockColumn.MinWidth = 27;
            TitleBlockColumn.Name = "TitleBlockColumn";
            // 
            // TitleBlockColumnComboBox
            // 
            TitleBlockColumnComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(TitleBlockColumnComboBox, "TitleBlockColumnComboBox");
            TitleBlockColumnComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TitleBlockColumnComboBox.Name = "TitleBlockColumnComboBox";
            TitleBlockColumnComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeColumn
            // 
            resources.ApplyResources(TitleBlockTypeColumn, "TitleBlockTypeColumn");
            TitleBlockTypeColumn.ColumnEdit = TitleBlockTypeComboBox;
            TitleBlockTypeColumn.Name = "TitleBlockTypeColumn";
            // 
            // TitleBlockTypeComboBox
            // 
            resources.ApplyResources(TitleBlockTypeComboBox, "TitleBlockTypeComboBox");
            TitleBlockTypeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TitleBlockTypeComboBox.Name = "TitleBlockTypeComboBox";
            // 
            // StatusColumn
            // 
            resources.ApplyResources(StatusColumn, "StatusColumn");
            StatusColumn.ColumnEdit = StatusRepositoryItemComboBox;
            StatusColumn.Name = "StatusColumn";
            // 
            // StatusRepositoryItemComboBox
            // 
            resources.ApplyResources(StatusRepositoryItemComboBox, "StatusRepositoryItemComboBox");
            StatusRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            StatusRepositoryItemComboBox.Name = "StatusRepositoryItemComboBox";
            // 
            // LocationColumn
            // 
            resources.ApplyResources(LocationColumn, "LocationColumn");
            LocationColumn.Name = "LocationColumn";
            // 
            // WeightColumn
            // 
            resources.ApplyResources(WeightColumn, "WeightColumn");
            WeightColumn.Name = "WeightColumn";
            // 
            // RotationAngleGridColumn
            // 
            resources.ApplyResources(RotationAngleGridColumn, "RotationAngleGridColumn");
            RotationAngleGridColumn.Name = "RotationAngleGridColumn";
            // 
            // PreFabPackagesRepositoryItemComboBox
            // 
            resources.ApplyResources(PreFabPackagesRepositoryItemComboBox, "PreFabPackagesRepositoryItemComboBox");
            PreFabPackagesRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            PreFabPackagesRepositoryItemComboBox.Name = "PreFabPackagesRepositoryItemComboBox";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.CausesValidation = false;
            ConfigurationFormAction.Enabled = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.TabStop = false;
            ConfigurationFormAction.Visible = false;
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { SpoolsBar, PreFabPackagesBar });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.DockControls.Add(SpoolsBarDockControl);
            BarManager.DockControls.Add(PreFabPackagesBarDockControl);
            BarManager.Form = this;
            BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { GenerateSheetsButton, RenameButton, OpenButton, CreateViewSheetSetButton, CreatePreFabPackageButton, UnpackageButton, RenamePackagesButton, RenumberButton, LocateElementButton, LocateElementPackageButton, DeleteButton, CalcRotationAngleButton });
            BarManager.MaxItemId = 30;
            // 
            // SpoolsBar
            // 
            SpoolsBar.BarName = "Main Menu";
            SpoolsBar.DockCol = 0;
            SpoolsBar.DockRow = 0;
            SpoolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            SpoolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(LocateElementButton), new DevExpress.XtraBars.LinkPersistInfo(RenameButton), new DevExpress.XtraBars.LinkPersistInfo(DeleteButton), new DevExpress.XtraBars.LinkPersistInfo(RenumberButton), new DevExpress.XtraBars.LinkPersistInfo(CreatePreFabPackageButton), new DevExpress.XtraBars.LinkPersistInfo(GenerateSheetsButton), new DevExpress.XtraBars.LinkPersistInfo(OpenButton), new DevExpress.XtraBars.LinkPersistInfo(CreateViewSheetSetButton), new DevExpress.XtraBars.LinkPersistInfo(CalcRotationAngleButton) });
            SpoolsBar.StandaloneBarDockControl = SpoolsBarDockControl;
            resources.ApplyResources(SpoolsBar, "SpoolsBar");
            // 
            // LocateElementButton
            // 
            resources.ApplyResources(LocateElementButton, "LocateElementButton");
            LocateElementButton.Id = 1;
            LocateElementButton.Name = "LocateElementButton";
            // 
            // RenameButton
            // 
            resources.ApplyResources(RenameButton, "RenameButton");
            RenameButton.Id = 9;
            RenameButton.Name = "RenameButton";
            // 
            // DeleteButton
            // 
            resources.ApplyResources(DeleteButton, "DeleteButton");
            DeleteButton.Id = 16;
            DeleteButton.Name = "DeleteButton";
            // 
            // RenumberButton
            // 
            resources.ApplyResources(RenumberButton, "RenumberButton");
            RenumberButton.Id = 15;
            RenumberButton.Name = "RenumberButton";
            // 
            // CreatePreFabPackageButton
            // 
            resources.ApplyResources(CreatePreFabPackageButton, "CreatePreFabPackageButton");
            CreatePreFabPackageButton.Id = 6;
            CreatePreFabPackageButton.Name = "CreatePreFabPackageButton";
            // 
            // GenerateSheetsButton
            // 
            resources.ApplyResources(GenerateSheetsButton, "GenerateSheetsButton");
            GenerateSheetsButton.Id = 0;
            GenerateSheetsButton.Name = "GenerateSheetsButton";
            // 
            // OpenButton
            // 
            resources.ApplyResources(OpenButton, "OpenButton");
            OpenButton.Id = 8;
            OpenButton.Name = "OpenButton";
            // 
            // CreateViewSheetSetButton
            // 
            resources.ApplyResources(CreateViewSheetSetButton, "CreateViewSheetSetButton");
            CreateViewSheetSetButton.Id = 10;
            CreateViewSheetSetButton.Name = "CreateViewSheetSetButton";
            // 
            // CalcRotationAngleButton
            // 
            resources.ApplyResources(CalcRotationAngleButton, "CalcRotationAngleButton");
            CalcRotationAngleButton.Id = 29;
            CalcRotationAngleButton.Name = "CalcRotationAngleButton";
            // 
            // SpoolsBarDockControl
            // 
            resources.ApplyResources(SpoolsBarDockControl, "SpoolsBarDockControl");
            SpoolsBarDockControl.CausesValidation = false;
            SpoolsBarDockControl.Manager = BarManager;
            SpoolsBarDockControl.Name = "SpoolsBarDockControl";
            // 
            // PreFabPackagesBar
            // 
            PreFabPackagesBar.BarName = "Main Menu";
            PreFabPackagesBar.DockCol = 0;
            PreFabPackagesBar.DockRow = 0;
            PreFabPackagesBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            PreFabPackagesBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(LocateElementPackageButton), new DevExpress.XtraBars.LinkPersistInfo(RenamePackagesButton), new DevExpress.XtraBars.LinkPersistInfo(UnpackageButton), new DevExpress.XtraBars.LinkPersistInfo(GenerateSheetsButton), new DevExpress.XtraBars.LinkPersistInfo(OpenButton), new DevExpress.XtraBars.LinkPersistInfo(CreateViewSheetSetButton) });
            PreFabPackagesBar.StandaloneBarDockControl = PreFabPackagesBarDockControl;
            resources.ApplyResources(PreFabPackagesBar, "PreFabPackagesBar");
            // 
            // LocateElementPackageButton
            // 
            resources.ApplyResources(LocateElementPackageButton, "LocateElementPackageButton");
            LocateElementPackageButton.Id = 11;
            LocateElementPackageButton.Name = "LocateElementPackageButton";
            // 
            // RenamePackagesButton
            // 
            resources.ApplyResources(RenamePackagesButton, "RenamePackagesButton");
            RenamePackagesButton.Id = 12;
            RenamePackagesButton.Name = "RenamePackagesButton";
            // 
            // UnpackageButton
            // 
            resources.ApplyResources(UnpackageButton, "UnpackageButton");
            UnpackageButton.Id = 13;
            UnpackageButton.Name = "UnpackageButton";
            // 
            // PreFabPackagesBarDockControl
            // 
            resources.ApplyResources(PreFabPackagesBarDockControl, "PreFabPackagesBarDockControl");
            PreFabPackagesBarDockControl.CausesValidation = false;
            PreFabPackagesBarDockControl.Manager = BarManager;
            PreFabPackagesBarDockControl.Name = "PreFabPackagesBarDockControl";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = BarManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = BarManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = BarManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = BarManager;
            // 
            // TabControl
            // 
            resources.ApplyResources(TabControl, "TabControl");
            TabControl.Name = "TabControl";
            TabControl.SelectedTabPage = SpoolsTabPage;
            TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { SpoolsTabPage, PreFabPackagesTabPage });
            // 
            // SpoolsTabPage
            // 
            SpoolsTabPage.Controls.Add(SpoolsBarDockControl);
            SpoolsTabPage.Controls.Add(SpoolsGridControl);
            SpoolsTabPage.Name = "SpoolsTabPage";
            resources.ApplyResources(SpoolsTabPage, "SpoolsTabPage");
            // 
            // PreFabPackagesTabPage
            // 
            PreFabPackagesTabPage.Controls.Add(PreFabPackagesBarDockControl);
            PreFabPackagesTabPage.Controls.Add(PreFabPackagesGridControl);
            PreFabPackagesTabPage.Name = "PreFabPackagesTabPage";
            resources.ApplyResources(PreFabPackagesTabPage, "PreFabPackagesTabPage");
            // 
            // PreFabPackagesGridControl
            // 
            resources.ApplyResources(PreFabPackagesGridControl, "PreFabPackagesGridControl");
            PreFabPackagesGridControl.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("PreFabPackagesGridControl.EmbeddedNavigator.Margin");
            PreFabPackagesGridControl.MainView = PreFabPackagesGridView;
            PreFabPackagesGridControl.Name = "PreFabPackagesGridControl";
            PreFabPackagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { PreFabPackagesGridView });
            // 
            // PreFabPackagesGridView
            // 
            PreFabPackagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { PreFabPackageConditionGridColumn, PreFabPackageNameGridColumn, PreFabPackageLevelGridColumn, PreFabPackageTitleBlockGridColumn, PreFabPackageTitleBlockTypeGridColumn, PreFabPackageStatusGridColumn });
            PreFabPackagesGridView.DetailHeight = 431;
            PreFabPackagesGridView.FixedLineWidth = 3;
            PreFabPackagesGridView.GridControl = PreFabPackagesGridControl;
            PreFabPackagesGridView.LevelIndent = 0;
            PreFabPackagesGridView.Name = "PreFabPackagesGridView";
            PreFabPackagesGridView.PreviewIndent = 0;
            // 
            // PreFabPackageConditionGridColumn
            // 
            resources.ApplyResources(PreFabPackageConditionGridColumn, "PreFabPackageConditionGridColumn");
            PreFabPackageConditionGridColumn.MinWidth = 27;
            PreFabPackageConditionGridColumn.Name = "PreFabPackageConditionGridColumn";
            // 
            // PreFabPackageNameGridColumn
            // 
            resources.ApplyResources(PreFabPackageNameGridColumn, "PreFabPackageNameGridColumn");
            PreFabPackageNameGridColumn.Name = "PreFabPackageNameGridColumn";
            // 
            // PreFabPackageLevelGridColumn
            // 
            resources.ApplyResources(PreFabPackageLevelGridColumn, "PreFabPackageLevelGridColumn");
            PreFabPackageLevelGridColumn.MinWidth = 27;
            PreFabPackageLevelGridColumn.Name = "PreFabPackageLevelGridColumn";
            // 
            // PreFabPackageTitleBlockGridColumn
            // 
            resources.ApplyResources(PreFabPackageTitleBlockGridColumn, "PreFabPackageTitleBlockGridColumn");
            PreFabPackageTitleBlockGridColumn.MinWidth = 27;
            PreFabPackageTitleBlockGridColumn.Name = "PreFabPackageTitleBlockGridColumn";
            // 
            // PreFabPackageTitleBlockTypeGridColumn
            // 
            resources.ApplyResources(PreFabPackageTitleBlockTypeGridColumn, "PreFabPackageTitleBlockTypeGridColumn");
            PreFabPackageTitleBlockTypeGridColumn.Name = "PreFabPackageTitleBlockTypeGridColumn";
            // 
            // PreFabPackageStatusGridColumn
            // 
            resources.ApplyResources(PreFabPackageStatusGridColumn, "PreFabPackageStatusGridColumn");
            PreFabPackageStatusGridColumn.ColumnEdit = StatusRepositoryItemComboBox;
            PreFabPackageStatusGridColumn.MinWidth = 27;
            PreFabPackageStatusGridColumn.Name = "PreFabPackageStatusGridColumn";
            // 
            // SpoolStatusComponent
            // 
            SpoolStatusComponent.DataSource = StatusBindingSource;
            SpoolStatusComponent.GridView = SpoolsGridView;
            SpoolStatusComponent.StatusComboBox = StatusRepositoryItemComboBox;
            // 
            // SpoolFamilyTypeNamesComponent
            // 
            SpoolFamilyTypeNamesComponent.FamilyTypeComboBox = TitleBlockTypeComboBox;
            SpoolFamilyTypeNamesComponent.FamilyTypeColumn = TitleBlockTypeColumn;
            SpoolFamilyTypeNamesComponent.FamilyNameColumn = TitleBlockColumn;
            // 
            // SpoolManagerBase
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(TabControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "SpoolManagerBase";
            Activated += Form_Activated;
            ((System.ComponentModel.ISupportInitialize)SpoolsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)SpoolsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)TitleBlockColumnComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)TitleBlockTypeComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusRepositoryItemComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesRepositoryItemComboBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)TabControl).EndInit();
            TabControl.ResumeLayout(false);
            SpoolsTabPage.ResumeLayout(false);
            PreFabPackagesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)PreFabPackagesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)SpoolStatusComponent).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)SpoolFamilyTypeNamesComponent).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
