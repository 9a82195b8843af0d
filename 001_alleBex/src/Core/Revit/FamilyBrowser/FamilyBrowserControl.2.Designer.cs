namespace alleBex.Core.Revit.FamilyBrowser
{
  internal sealed partial class FamilyBrowserControl : DockablePanelBase
  {
    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FamilyBrowserControl));
      DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
      DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
      DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
      DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
      DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
      DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
      DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
      DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
      DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
      DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
      DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
      DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
      this.ImageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.SubCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.DescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.FavoriteImageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.LogoGraphic = new DevExpress.XtraEditors.PictureEdit();
      this.ViewTabPane = new DevExpress.XtraBars.Navigation.TabPane();
      this.ViewTabPaneCardPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
      this.ResetGroupingHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
      this.SubCategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.CategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.LibraryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.LibraryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      this.LibraryLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.ManufacturerGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.ContentGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.ContentTileGridControl = new DevExpress.XtraGrid.GridControl();
      this.ContentTileView = new DevExpress.XtraGrid.Views.Tile.TileView();
      this.LibraryNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.FamilyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ManufacturerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ModelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.CategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Custom1Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Custom2Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Custom3Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Custom4Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Custom5Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ManufacturerCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      this.ManufacturerLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.SubCategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      this.SubCategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.CategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      this.CategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.ViewTabPaneGridPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
      this.ContentGridViewControl = new DevExpress.XtraGrid.GridControl();
      this.ContentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.GridViewFavoriteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.FavoriteCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.GridViewCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewDescColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewSubCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewManufacturerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewFamilyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewHardwareFinishColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewHardwareTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewLibraryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewModelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewHardwareSizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewHotKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewCustom1Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewCustom2Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewCustom3Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewCustom4Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridViewCustom5Column = new DevExpress.XtraGrid.Columns.GridColumn();
      this.RecentCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.FavoritesCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.AllCheckButton = new DevExpress.XtraEditors.CheckButton();
      this.LoadFavoritesButton = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.ViewTabPane)).BeginInit();
      this.ViewTabPane.SuspendLayout();
      this.ViewTabPaneCardPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.LibraryCheckedComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentGroupControl)).BeginInit();
      this.ContentGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ContentTileGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentTileView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ManufacturerCheckedComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SubCategoryCheckedComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CategoryCheckedComboBoxEdit.Properties)).BeginInit();
      this.ViewTabPaneGridPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ContentGridViewControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FavoriteCheckEdit)).BeginInit();
      this.SuspendLayout();
      // 
      // ImageColumn
      // 
      this.ImageColumn.FieldName = "Image";
      tileViewItemElement1.Column = this.ImageColumn;
      tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
      tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
      tileViewItemElement1.ImageSize = new System.Drawing.Size(65, 65);
      tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
      tileViewItemElement1.TextLocation = new System.Drawing.Point(0, -27);
      this.ImageColumn.UnboundExpression = resources.GetString("ImageColumn.UnboundExpression");
      this.ImageColumn.Visible = true;
      // 
      // SubCategoryColumn
      // 
      this.SubCategoryColumn.FieldName = "SubCategory";
      tileViewItemElement2.Column = this.SubCategoryColumn;
      tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
      tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
      tileViewItemElement2.ImageSize = new System.Drawing.Size(35, 35);
      tileViewItemElement2.Text = "SubCategory";
      tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
      tileViewItemElement2.TextLocation = new System.Drawing.Point(-4, 0);
      this.SubCategoryColumn.UnboundExpression = "SubCategory";
      this.SubCategoryColumn.Visible = true;
      // 
      // DescriptionColumn
      // 
      this.DescriptionColumn.FieldName = "Description";
      tileViewItemElement3.AppearanceItem.Normal.Options.UseTextOptions = true;
      tileViewItemElement3.AppearanceItem.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      tileViewItemElement3.Column = this.DescriptionColumn;
      tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
      tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
      tileViewItemElement3.ImageSize = new System.Drawing.Size(5, 5);
      tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
      tileViewItemElement3.TextLocation = new System.Drawing.Point(-16, 7);
      this.DescriptionColumn.UnboundExpression = "Description";
      this.DescriptionColumn.Visible = true;
      // 
      // FavoriteImageColumn
      // 
      this.FavoriteImageColumn.Caption = "IsFavorite";
      this.FavoriteImageColumn.FieldName = "FavoriteImage";
      tileViewItemElement4.Column = this.FavoriteImageColumn;
      tileViewItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
      tileViewItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
      tileViewItemElement4.ImageSize = new System.Drawing.Size(15, 15);
      tileViewItemElement4.Text = "FavoriteImage";
      tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
      tileViewItemElement4.TextLocation = new System.Drawing.Point(1, 1);
      this.FavoriteImageColumn.UnboundExpression = "FavoriteImage";
      this.FavoriteImageColumn.Visible = true;
      // 
      // LogoGraphic
      // 
      this.LogoGraphic.EditValue = ((object)(resources.GetObject("LogoGraphic.EditValue")));
      this.LogoGraphic.Location = new System.Drawing.Point(6, 4);
      this.LogoGraphic.Name = "LogoGraphic";
      this.LogoGraphic.Properties.NullText = "alleBex Tools";
      this.LogoGraphic.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.LogoGraphic.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
      this.LogoGraphic.Size = new System.Drawing.Size(215, 38);
      this.LogoGraphic.TabIndex = 19;
      // 
      // ViewTabPane
      // 
      this.ViewTabPane.Appearance.BackColor = System.Drawing.Color.White;
      this.ViewTabPane.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.ViewTabPane.Appearance.Options.UseBackColor = true;
      this.ViewTabPane.Appearance.Options.UseFont = true;
      this.ViewTabPane.Controls.Add(this.ViewTabPaneCardPage);
      this.ViewTabPane.Controls.Add(this.ViewTabPaneGridPage);
      this.ViewTabPane.Location = new System.Drawing.Point(6, 169);
      this.ViewTabPane.Name = "ViewTabPane";
      this.ViewTabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.ViewTabPaneCardPage,
            this.ViewTabPaneGridPage});
      this.ViewTabPane.RegularSize = new System.Drawing.Size(240, 570);
      this.ViewTabPane.SelectedPage = this.ViewTabPaneGridPage;
      this.ViewTabPane.TabIndex = 23;
      this.ViewTabPane.Text = "Category";
      // 
      // ViewTabPaneCardPage
      // 
      this.ViewTabPaneCardPage.Caption = "Category";
      this.ViewTabPaneCardPage.Controls.Add(this.ResetGroupingHyperlinkLabelControl);
      this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryGroupCheckButton);
      this.ViewTabPaneCardPage.Controls.Add(this.CategoryGroupCheckButton);
      this.ViewTabPaneCardPage.Controls.Add(this.LibraryGroupCheckButton);
      this.ViewTabPaneCardPage.Controls.Add(this.LibraryCheckedComboBoxEdit);
      this.ViewTabPaneCardPage.Controls.Add(this.LibraryLabelControl);
      this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerGroupCheckButton);
      this.ViewTabPaneCardPage.Controls.Add(this.ContentGroupControl);
      this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerCheckedComboBoxEdit);
      this.ViewTabPaneCardPage.Controls.Add(this.ManufacturerLabelControl);
      this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryCheckedComboBoxEdit);
      this.ViewTabPaneCardPage.Controls.Add(this.SubCategoryLabelControl);
      this.ViewTabPaneCardPage.Controls.Add(this.CategoryCheckedComboBoxEdit);
      this.ViewTabPaneCardPage.Controls.Add(this.CategoryLabelControl);
      this.ViewTabPaneCardPage.Name = "ViewTabPaneCardPage";
      // 
      // ResetGroupingHyperlinkLabelControl
      // 
      this.ResetGroupingHyperlinkLabelControl.Appearance.Font = new System.Drawing.Font("Roboto", 7F);
      this.ResetGroupingHyperlinkLabelControl.Appearance.Options.UseFont = true;
      this.ResetGroupingHyperlinkLabelControl.Appearance.Options.UseTextOptions = true;
      this.ResetGroupingHyperlinkLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ResetGroupingHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.ResetGroupingHyperlinkLabelControl.Location = new System.Drawing.Point(57, 175);
      this.ResetGroupingHyperlinkLabelControl.Name = "ResetGroupingHyperlinkLabelControl";
      this.ResetGroupingHyperlinkLabelControl.Size = new System.Drawing.Size(125, 16);
      this.ResetGroupingHyperlinkLabelControl.TabIndex = 14;
      this.ResetGroupingHyperlinkLabelControl.Text = "Reset/Clear Checked";
      this.ResetGroupingHyperlinkLabelControl.Click += new System.EventHandler(this.ClearFilters);
      // 
      // SubCategoryGroupCheckButton
      // 
      this.SubCategoryGroupCheckButton.Enabled = false;
      this.SubCategoryGroupCheckButton.Image = global::alleBex.Core.Properties.Resources.GroupOff_16x16;
      this.SubCategoryGroupCheckButton.Location = new System.Drawing.Point(171, 53);
      this.SubCategoryGroupCheckButton.Name = "SubCategoryGroupCheckButton";
      this.SubCategoryGroupCheckButton.Size = new System.Drawing.Size(28, 25);
      this.SubCategoryGroupCheckButton.TabIndex = 12;
      // 
      // CategoryGroupCheckButton
      // 
      this.CategoryGroupCheckButton.Enabled = false;
      this.CategoryGroupCheckButton.Image = global::alleBex.Core.Properties.Resources.GroupOff_16x16;
      this.CategoryGroupCheckButton.Location = new System.Drawing.Point(171, 22);
      this.CategoryGroupCheckButton.Name = "CategoryGroupCheckButton";
      this.CategoryGroupCheckButton.Size = new System.Drawing.Size(28, 25);
      this.CategoryGroupCheckButton.TabIndex = 13;
      // 
      // LibraryGroupCheckButton
      // 
      this.LibraryGroupCheckButton.Enabled = false;
      this.LibraryGroupCheckButton.Image = global::alleBex.Core.Properties.Resources.GroupOff_16x16;
      this.LibraryGroupCheckButton.Location = new System.Drawing.Point(6, 54);
      this.LibraryGroupCheckButton.Name = "LibraryGroupCheckButton";
      this.LibraryGroupCheckButton.Size = new System.Drawing.Size(28, 25);
      this.LibraryGroupCheckButton.TabIndex = 9;
      // 
      // LibraryCheckedComboBoxEdit
      // 
      this.LibraryCheckedComboBoxEdit.EditValue = "";
      this.LibraryCheckedComboBoxEdit.Location = new System.Drawing.Point(40, 55);
      this.LibraryCheckedComboBoxEdit.Name = "LibraryCheckedComboBoxEdit";
      this.LibraryCheckedComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.LibraryCheckedComboBoxEdit.Properties.Appearance.Options.UseFont = true;
      this.LibraryCheckedComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.LibraryCheckedComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.LibraryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.LibraryCheckedComboBoxEdit.Properties.NullText = "Select Libraries";
      this.LibraryCheckedComboBoxEdit.Size = new System.Drawing.Size(125, 22);
      this.LibraryCheckedComboBoxEdit.TabIndex = 8;
      // 
      // LibraryLabelControl
      // 
      this.LibraryLabelControl.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Bold);
      this.LibraryLabelControl.Appearance.Options.UseFont = true;
      this.LibraryLabelControl.Location = new System.Drawing.Point(39, 35);
      this.LibraryLabelControl.Name = "LibraryLabelControl";
      this.LibraryLabelControl.Size = new System.Drawing.Size(33, 16);
      this.LibraryLabelControl.TabIndex = 10;
      this.LibraryLabelControl.Text = "Library";
      // 
      // ManufacturerGroupCheckButton
      // 
      this.ManufacturerGroupCheckButton.Enabled = false;
      this.ManufacturerGroupCheckButton.Image = global::alleBex.Core.Properties.Resources.GroupOff_16x16;
      this.ManufacturerGroupCheckButton.Location = new System.Drawing.Point(5, 191);
      this.ManufacturerGroupCheckButton.Name = "ManufacturerGroupCheckButton";
      this.ManufacturerGroupCheckButton.Size = new System.Drawing.Size(46, 26);
      this.ManufacturerGroupCheckButton.TabIndex = 5;
      // 
      // ContentGroupControl
      // 
      this.ContentGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Bold);
      this.ContentGroupControl.AppearanceCaption.Options.UseFont = true;
      this.ContentGroupControl.Controls.Add(this.ContentTileGridControl);
      this.ContentGroupControl.Location = new System.Drawing.Point(0, 248);
      this.ContentGroupControl.Name = "ContentGroupControl";
      this.ContentGroupControl.Padding = new System.Windows.Forms.Padding(0);
      this.ContentGroupControl.Size = new System.Drawing.Size(222, 250);
      this.ContentGroupControl.TabIndex = 3;
      this.ContentGroupControl.Text = "Content";
      // 
      // ContentTileGridControl
      // 
      this.ContentTileGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ContentTileGridControl.Location = new System.Drawing.Point(2, 20);
      this.ContentTileGridControl.MainView = this.ContentTileView;
      this.ContentTileGridControl.Name = "ContentTileGridControl";
      this.ContentTileGridControl.Padding = new System.Windows.Forms.Padding(2);
      this.ContentTileGridControl.Size = new System.Drawing.Size(218, 228);
      this.ContentTileGridControl.TabIndex = 0;
      this.ContentTileGridControl.ToolTipController = this.ToolTipController;
      this.ContentTileGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ContentTileView});
      // 
      // ContentTileView
      // 
      this.ContentTileView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.LibraryNameColumn,
            this.ImageColumn,
            this.FamilyColumn,
            this.DescriptionColumn,
            this.ManufacturerColumn,
            this.ModelColumn,
            this.CategoryColumn,
            this.SubCategoryColumn,
            this.Custom1Column,
            this.Custom2Column,
            this.Custom3Column,
            this.Custom4Column,
            this.Custom5Column,
            this.FavoriteImageColumn});
      this.ContentTileView.GridControl = this.ContentTileGridControl;
      this.ContentTileView.Name = "ContentTileView";
      this.ContentTileView.OptionsBehavior.ReadOnly = true;
      this.ContentTileView.OptionsTiles.AllowItemHover = true;
      this.ContentTileView.OptionsTiles.IndentBetweenGroups = 8;
      this.ContentTileView.OptionsTiles.IndentBetweenItems = 8;
      this.ContentTileView.OptionsTiles.ItemSize = new System.Drawing.Size(208, 55);
      this.ContentTileView.OptionsTiles.Padding = new System.Windows.Forms.Padding(3, 3, 2, 2);
      this.ContentTileView.OptionsTiles.RowCount = 0;
      this.ContentTileView.TileColumns.Add(tableColumnDefinition1);
      this.ContentTileView.TileColumns.Add(tableColumnDefinition2);
      this.ContentTileView.TileColumns.Add(tableColumnDefinition3);
      this.ContentTileView.TileRows.Add(tableRowDefinition1);
      this.ContentTileView.TileRows.Add(tableRowDefinition2);
      this.ContentTileView.TileRows.Add(tableRowDefinition3);
      this.ContentTileView.TileSpans.Add(tableSpan1);
      this.ContentTileView.TileSpans.Add(tableSpan2);
      this.ContentTileView.TileTemplate.Add(tileViewItemElement1);
      this.ContentTileView.TileTemplate.Add(tileViewItemElement2);
      this.ContentTileView.TileTemplate.Add(tileViewItemElement3);
      this.ContentTileView.TileTemplate.Add(tileViewItemElement4);
      // 
      // LibraryNameColumn
      // 
      this.LibraryNameColumn.FieldName = "Library";
      this.LibraryNameColumn.Visible = true;
      // 
      // FamilyColumn
      // 
      this.FamilyColumn.Visible = true;
      // 
      // ManufacturerColumn
      // 
      this.ManufacturerColumn.FieldName = "Manufacturer";
      this.ManufacturerColumn.Visible = true;
      // 
      // ModelColumn
      // 
      this.ModelColumn.FieldName = "Model";
      this.ModelColumn.Visible = true;
      // 
      // CategoryColumn
      // 
      this.CategoryColumn.FieldName = "Category";
      this.CategoryColumn.Visible = true;
      // 
      // Custom1Column
      // 
      this.Custom1Column.FieldName = "Custom1";
      this.Custom1Column.Visible = true;
      // 
      // Custom2Column
      // 
      this.Custom2Column.Visible = true;
      // 
      // Custom3Column
      // 
      this.Custom3Column.Visible = true;
      // 
      // Custom4Column
      // 
      this.Custom4Column.FieldName = "Custom4";
      this.Custom4Column.Visible = true;
      // 
      // Custom5Column
      // 
      this.Custom5Column.FieldName = "Custom5";
      this.Custom5Column.Visible = true;
      // 
      // ManufacturerCheckedComboBoxEdit
      // 
      this.ManufacturerCheckedComboBoxEdit.EditValue = "";
      this.ManufacturerCheckedComboBoxEdit.Location = new System.Drawing.Point(40, 192);
      this.ManufacturerCheckedComboBoxEdit.Name = "ManufacturerCheckedComboBoxEdit";
      this.ManufacturerCheckedComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.ManufacturerCheckedComboBoxEdit.Properties.Appearance.Options.UseFont = true;
      this.ManufacturerCheckedComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.ManufacturerCheckedComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.ManufacturerCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ManufacturerCheckedComboBoxEdit.Properties.NullText = "Select Manufacturer";
      this.ManufacturerCheckedComboBoxEdit.Size = new System.Drawing.Size(125, 22);
      this.ManufacturerCheckedComboBoxEdit.TabIndex = 4;
      // 
      // ManufacturerLabelControl
      // 
      this.ManufacturerLabelControl.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Bold);
      this.ManufacturerLabelControl.Appearance.Options.UseFont = true;
      this.ManufacturerLabelControl.Location = new System.Drawing.Point(39, 171);
      this.ManufacturerLabelControl.Name = "ManufacturerLabelControl";
      this.ManufacturerLabelControl.Size = new System.Drawing.Size(86, 16);
      this.ManufacturerLabelControl.TabIndex = 6;
      this.ManufacturerLabelControl.Text = "Manufacturer";
      // 
      // SubCategoryCheckedComboBoxEdit
      // 
      this.SubCategoryCheckedComboBoxEdit.EditValue = "";
      this.SubCategoryCheckedComboBoxEdit.Location = new System.Drawing.Point(40, 73);
      this.SubCategoryCheckedComboBoxEdit.Name = "SubCategoryCheckedComboBoxEdit";
      this.SubCategoryCheckedComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.SubCategoryCheckedComboBoxEdit.Properties.Appearance.Options.UseFont = true;
      this.SubCategoryCheckedComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.SubCategoryCheckedComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.SubCategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.SubCategoryCheckedComboBoxEdit.Properties.NullText = "Select SubCategories";
      this.SubCategoryCheckedComboBoxEdit.Size = new System.Drawing.Size(125, 22);
      this.SubCategoryCheckedComboBoxEdit.TabIndex = 11;
      // 
      // SubCategoryLabelControl
      // 
      this.SubCategoryLabelControl.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Bold);
      this.SubCategoryLabelControl.Appearance.Options.UseFont = true;
      this.SubCategoryLabelControl.Location = new System.Drawing.Point(39, 54);
      this.SubCategoryLabelControl.Name = "SubCategoryLabelControl";
      this.SubCategoryLabelControl.Size = new System.Drawing.Size(76, 16);
      this.SubCategoryLabelControl.TabIndex = 13;
      this.SubCategoryLabelControl.Text = "SubCategory";
      // 
      // CategoryCheckedComboBoxEdit
      // 
      this.CategoryCheckedComboBoxEdit.EditValue = "";
      this.CategoryCheckedComboBoxEdit.Location = new System.Drawing.Point(40, 23);
      this.CategoryCheckedComboBoxEdit.Name = "CategoryCheckedComboBoxEdit";
      this.CategoryCheckedComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.CategoryCheckedComboBoxEdit.Properties.Appearance.Options.UseFont = true;
      this.CategoryCheckedComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Roboto", 8.25F);
      this.CategoryCheckedComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.CategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.CategoryCheckedComboBoxEdit.Properties.NullText = "Select Categories";
      this.CategoryCheckedComboBoxEdit.Size = new System.Drawing.Size(125, 22);
      this.CategoryCheckedComboBoxEdit.TabIndex = 14;
      // 
      // CategoryLabelControl
      // 
      this.CategoryLabelControl.Appearance.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Bold);
      this.CategoryLabelControl.Appearance.Options.UseFont = true;
      this.CategoryLabelControl.Location = new System.Drawing.Point(39, 3);
      this.CategoryLabelControl.Name = "CategoryLabelControl";
      this.CategoryLabelControl.Size = new System.Drawing.Size(46, 16);
      this.CategoryLabelControl.TabIndex = 15;
      this.CategoryLabelControl.Text = "Category";
      // 
      // ViewTabPaneGridPage
      // 
      this.ViewTabPaneGridPage.Caption = "Grid";
      this.ViewTabPaneGridPage.Controls.Add(this.ContentGridViewControl);
      this.ViewTabPaneGridPage.Name = "ViewTabPaneGridPage";
      // 
      // ContentGridViewControl
      // 
      this.ContentGridViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ContentGridViewControl.Location = new System.Drawing.Point(0, 0);
      this.ContentGridViewControl.MainView = this.ContentGridView;
      this.ContentGridViewControl.Name = "ContentGridViewControl";
      this.ContentGridViewControl.Padding = new System.Windows.Forms.Padding(0, 4, 2, 2);
      this.ContentGridViewControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.FavoriteCheckEdit});
      this.ContentGridViewControl.Size = new System.Drawing.Size(240, 570);
      this.ContentGridViewControl.TabIndex = 5;
      this.ContentGridViewControl.ToolTipController = this.ToolTipController;
      this.ContentGridViewControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ContentGridView});
      // 
      // ContentGridView
      // 
      this.ContentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridViewFavoriteColumn,
            this.GridViewCategoryColumn,
            this.GridViewDescColumn,
            this.GridViewSubCategoryColumn,
            this.GridViewManufacturerColumn,
            this.GridViewFamilyColumn,
            this.GridViewHardwareFinishColumn,
            this.GridViewHardwareTypeColumn,
            this.GridViewLibraryColumn,
            this.GridViewModelColumn,
            this.GridViewPathColumn,
            this.GridViewHardwareSizeColumn,
            this.GridViewHotKeyColumn,
            this.GridViewCustom1Column,
            this.GridViewCustom2Column,
            this.GridViewCustom3Column,
            this.GridViewCustom4Column,
            this.GridViewCustom5Column});
      this.ContentGridView.GridControl = this.ContentGridViewControl;
      this.ContentGridView.Name = "ContentGridView";
      this.ContentGridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
      this.ContentGridView.OptionsBehavior.AllowDrawEditorBorder = DevExpress.Utils.DefaultBoolean.False;
      // 
      // GridViewFavoriteColumn
      // 
      this.GridViewFavoriteColumn.AppearanceHeader.Font = new System.Drawing.Font("Roboto", 7F);
      this.GridViewFavoriteColumn.AppearanceHeader.Options.UseFont = true;
      this.GridViewFavoriteColumn.Caption = " IsFav";
      this.GridViewFavoriteColumn.ColumnEdit = this.FavoriteCheckEdit;
      this.GridViewFavoriteColumn.FieldName = "FavoriteImage";
      this.GridViewFavoriteColumn.MaxWidth = 42;
      this.GridViewFavoriteColumn.MinWidth = 42;
      this.GridViewFavoriteColumn.Name = "GridViewFavoriteColumn";
      this.GridViewFavoriteColumn.Visible = true;
      // 
      // FavoriteCheckEdit
      // 
      this.FavoriteCheckEdit.AutoHeight = false;
      this.FavoriteCheckEdit.Name = "FavoriteCheckEdit";
      this.FavoriteCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      // 
      // GridViewCategoryColumn
      // 
      this.GridViewCategoryColumn.FieldName = "Category";
      this.GridViewCategoryColumn.MaxWidth = 65;
      this.GridViewCategoryColumn.MinWidth = 65;
      this.GridViewCategoryColumn.Name = "GridViewCategoryColumn";
      this.GridViewCategoryColumn.Visible = true;
      this.GridViewCategoryColumn.VisibleIndex = 0;
      // 
      // GridViewDescColumn
      // 
      this.GridViewDescColumn.Caption = "Description";
      this.GridViewDescColumn.FieldName = "Description";
      this.GridViewDescColumn.Name = "GridViewDescColumn";
      this.GridViewDescColumn.Visible = true;
      this.GridViewDescColumn.VisibleIndex = 1;
      this.GridViewDescColumn.Width = 120;
      // 
      // GridViewSubCategoryColumn
      // 
      this.GridViewSubCategoryColumn.FieldName = "SubCategory";
      this.GridViewSubCategoryColumn.Name = "GridViewSubCategoryColumn";
      this.GridViewSubCategoryColumn.Visible = true;
      this.GridViewSubCategoryColumn.VisibleIndex = 3;
      this.GridViewSubCategoryColumn.Width = 126;
      // 
      // GridViewManufacturerColumn
      // 
      this.GridViewManufacturerColumn.Caption = "Manufacturer";
      this.GridViewManufacturerColumn.FieldName = "Manufacturer";
      this.GridViewManufacturerColumn.Name = "GridViewManufacturerColumn";
      this.GridViewManufacturerColumn.Visible = true;
      this.GridViewManufacturerColumn.VisibleIndex = 4;
      this.GridViewManufacturerColumn.Width = 131;
      // 
      // GridViewFamilyColumn
      // 
      this.GridViewFamilyColumn.FieldName = "Family";
      this.GridViewFamilyColumn.Name = "GridViewFamilyColumn";
      this.GridViewFamilyColumn.Visible = true;
      this.GridViewFamilyColumn.VisibleIndex = 9;
      this.GridViewFamilyColumn.Width = 10;
      // 
      // GridViewHardwareFinishColumn
      // 
      this.GridViewHardwareFinishColumn.FieldName = "HardwareFinish";
      this.GridViewHardwareFinishColumn.Name = "GridViewHardwareFinishColumn";
      this.GridViewHardwareFinishColumn.Width = 20;
      // 
      // GridViewHardwareTypeColumn
      // 
      this.GridViewHardwareTypeColumn.FieldName = "HardwareType";
      this.GridViewHardwareTypeColumn.Name = "GridViewHardwareTypeColumn";
      this.GridViewHardwareTypeColumn.Width = 20;
      // 
      // GridViewLibraryColumn
      // 
      this.GridViewLibraryColumn.FieldName = "Library";
      this.GridViewLibraryColumn.Name = "GridViewLibraryColumn";
      // 
      // GridViewModelColumn
      // 
      this.GridViewModelColumn.FieldName = "Model";
      this.GridViewModelColumn.Name = "GridViewModelColumn";
      this.GridViewModelColumn.Visible = true;
      this.GridViewModelColumn.VisibleIndex = 6;
      this.GridViewModelColumn.Width = 60;
      // 
      // GridViewPathColumn
      // 
      this.GridViewPathColumn.FieldName = "Path";
      this.GridViewPathColumn.Name = "GridViewPathColumn";
      // 
      // GridViewHardwareSizeColumn
      // 
      this.GridViewHardwareSizeColumn.FieldName = "HardwareSize";
      this.GridViewHardwareSizeColumn.Name = "GridViewHardwareSizeColumn";
      this.GridViewHardwareSizeColumn.Width = 20;
      // 
      // GridViewHotKeyColumn
      // 
      this.GridViewHotKeyColumn.FieldName = "HotKeyPath";
      this.GridViewHotKeyColumn.Name = "GridViewHotKeyColumn";
      // 
      // GridViewCustom1Column
      // 
      this.GridViewCustom1Column.FieldName = "Custom1";
      this.GridViewCustom1Column.Name = "GridViewCustom1Column";
      this.GridViewCustom1Column.Visible = true;
      this.GridViewCustom1Column.VisibleIndex = 2;
      this.GridViewCustom1Column.Width = 60;
      // 
      // GridViewCustom2Column
      // 
      this.GridViewCustom2Column.FieldName = "Custom2";
      this.GridViewCustom2Column.Name = "GridViewCustom2Column";
      this.GridViewCustom2Column.Width = 20;
      // 
      // GridViewCustom3Column
      // 
      this.GridViewCustom3Column.FieldName = "Custom3";
      this.GridViewCustom3Column.Name = "GridViewCustom3Column";
      this.GridViewCustom3Column.Width = 20;
      // 
      // GridViewCustom4Column
      // 
      this.GridViewCustom4Column.FieldName = "Custom4";
      this.GridViewCustom4Column.Name = "GridViewCustom4Column";
      this.GridViewCustom4Column.Visible = true;
      this.GridViewCustom4Column.VisibleIndex = 8;
      this.GridViewCustom4Column.Width = 10;
      // 
      // GridViewCustom5Column
      // 
      this.GridViewCustom5Column.FieldName = "Custom5";
      this.GridViewCustom5Column.Name = "GridViewCustom5Column";
      this.GridViewCustom5Column.Visible = true;
      this.GridViewCustom5Column.VisibleIndex = 7;
      this.GridViewCustom5Column.Width = 10;
      // 
      // RecentCheckButton
      // 
      this.RecentCheckButton.Appearance.Font = new System.Drawing.Font("Roboto", 7F);
      this.RecentCheckButton.Appearance.Options.UseFont = true;
      this.RecentCheckButton.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.RecentCheckButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TextAboveImage;
      this.RecentCheckButton.ImageOptions.ImageToTextIndent = 1;
      this.RecentCheckButton.Location = new System.Drawing.Point(6, 127);
      this.RecentCheckButton.Name = "RecentCheckButton";
      this.RecentCheckButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Standart;
      this.RecentCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.RecentCheckButton.ShowPressStateEdgePattern = DevExpress.Utils.DefaultBoolean.True;
      this.RecentCheckButton.Size = new System.Drawing.Size(70, 37);
      this.RecentCheckButton.TabIndex = 22;
      this.RecentCheckButton.Text = "Recent";
      // 
      // FavoritesCheckButton
      // 
      this.FavoritesCheckButton.Appearance.Font = new System.Drawing.Font("Roboto", 7F);
      this.FavoritesCheckButton.Appearance.Options.UseFont = true;
      this.FavoritesCheckButton.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.FavoritesCheckButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TextAboveImage;
      this.FavoritesCheckButton.ImageOptions.ImageToTextIndent = 1;
      this.FavoritesCheckButton.Location = new System.Drawing.Point(82, 127);
      this.FavoritesCheckButton.Name = "FavoritesCheckButton";
      this.FavoritesCheckButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Standart;
      this.FavoritesCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.FavoritesCheckButton.ShowPressStateEdgePattern = DevExpress.Utils.DefaultBoolean.True;
      this.FavoritesCheckButton.Size = new System.Drawing.Size(70, 37);
      this.FavoritesCheckButton.TabIndex = 23;
      this.FavoritesCheckButton.Text = "Favorites";
      // 
      // AllCheckButton
      // 
      this.AllCheckButton.Appearance.Font = new System.Drawing.Font("Roboto", 7F);
      this.AllCheckButton.Appearance.Options.UseFont = true;
      this.AllCheckButton.Checked = true;
      this.AllCheckButton.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.AllCheckButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TextAboveImage;
      this.AllCheckButton.ImageOptions.ImageToTextIndent = 1;
      this.AllCheckButton.Location = new System.Drawing.Point(158, 127);
      this.AllCheckButton.Name = "AllCheckButton";
      this.AllCheckButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Standart;
      this.AllCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.AllCheckButton.ShowPressStateEdgePattern = DevExpress.Utils.DefaultBoolean.True;
      this.AllCheckButton.Size = new System.Drawing.Size(70, 37);
      this.AllCheckButton.TabIndex = 24;
      this.AllCheckButton.Text = "All";
      // 
      // LoadFavoritesButton
      // 
      this.LoadFavoritesButton.Location = new System.Drawing.Point(2, 742);
      this.LoadFavoritesButton.Name = "LoadFavoritesButton";
      this.LoadFavoritesButton.Size = new System.Drawing.Size(225, 23);
      this.LoadFavoritesButton.TabIndex = 32;
      this.LoadFavoritesButton.Text = "Load Favorites";
      // 
      // FamilyBrowserControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.LoadFavoritesButton);
      this.Controls.Add(this.RecentCheckButton);
      this.Controls.Add(this.FavoritesCheckButton);
      this.Controls.Add(this.AllCheckButton);
      this.Controls.Add(this.ViewTabPane);
      this.Controls.Add(this.LogoGraphic);
      this.Name = "FamilyBrowserControl";
      this.Size = new System.Drawing.Size(240, 770);
      ((System.ComponentModel.ISupportInitialize)(this.ViewTabPane)).EndInit();
      this.ViewTabPane.ResumeLayout(false);
      this.ViewTabPaneCardPage.ResumeLayout(false);
      this.ViewTabPaneCardPage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.LibraryCheckedComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentGroupControl)).EndInit();
      this.ContentGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ContentTileGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentTileView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ManufacturerCheckedComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SubCategoryCheckedComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CategoryCheckedComboBoxEdit.Properties)).EndInit();
      this.ViewTabPaneGridPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ContentGridViewControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FavoriteCheckEdit)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PictureEdit LogoGraphic;
    internal DevExpress.XtraBars.Navigation.TabPane ViewTabPane;
    private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneCardPage;
    private DevExpress.XtraEditors.CheckedComboBoxEdit LibraryCheckedComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl LibraryLabelControl;
    private DevExpress.XtraEditors.CheckButton ManufacturerGroupCheckButton;
    private DevExpress.XtraEditors.GroupControl ContentGroupControl;
    private DevExpress.XtraGrid.GridControl ContentTileGridControl;
    private DevExpress.XtraGrid.Views.Tile.TileView ContentTileView;
    private DevExpress.XtraGrid.Columns.GridColumn ImageColumn;
    private DevExpress.XtraGrid.Columns.GridColumn FamilyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn SubCategoryColumn;
    private DevExpress.XtraGrid.Columns.GridColumn DescriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn ManufacturerColumn;
    private DevExpress.XtraGrid.Columns.GridColumn ModelColumn;
    private DevExpress.XtraEditors.CheckedComboBoxEdit ManufacturerCheckedComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl ManufacturerLabelControl;
    private DevExpress.XtraEditors.CheckedComboBoxEdit SubCategoryCheckedComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl SubCategoryLabelControl;
    private DevExpress.XtraEditors.CheckedComboBoxEdit CategoryCheckedComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl CategoryLabelControl;
    private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneGridPage;
    private DevExpress.XtraGrid.GridControl ContentGridViewControl;
    private DevExpress.XtraGrid.Views.Grid.GridView ContentGridView;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCategoryColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewDescColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewSubCategoryColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewManufacturerColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewFamilyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareFinishColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareTypeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewLibraryColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewModelColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewPathColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareSizeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewHotKeyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewFavoriteColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit FavoriteCheckEdit;
    private DevExpress.XtraEditors.CheckButton RecentCheckButton;
    private DevExpress.XtraEditors.CheckButton FavoritesCheckButton;
    private DevExpress.XtraEditors.CheckButton AllCheckButton;
    private DevExpress.XtraEditors.HyperlinkLabelControl ResetGroupingHyperlinkLabelControl;
    private DevExpress.Utils.ToolTipController ToolTipController;
    private DevExpress.XtraEditors.SimpleButton LoadFavoritesButton;
    private DevExpress.XtraGrid.Columns.GridColumn FavoriteImageColumn;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom1Column;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom2Column;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom3Column;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom4Column;
    private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom5Column;
    private DevExpress.XtraGrid.Columns.GridColumn Custom1Column;
    private DevExpress.XtraGrid.Columns.GridColumn Custom2Column;
    private DevExpress.XtraGrid.Columns.GridColumn Custom3Column;
    private DevExpress.XtraGrid.Columns.GridColumn Custom4Column;
    private DevExpress.XtraGrid.Columns.GridColumn Custom5Column;
    private DevExpress.XtraGrid.Columns.GridColumn CategoryColumn;
    private DevExpress.XtraEditors.CheckButton SubCategoryGroupCheckButton;
    private DevExpress.XtraEditors.CheckButton CategoryGroupCheckButton;
    private DevExpress.XtraEditors.CheckButton LibraryGroupCheckButton;
    private DevExpress.XtraGrid.Columns.GridColumn LibraryNameColumn;
  }
}
