/*
 * Builds the dialog's controls: a category checklist, a rules tree with five editor columns and a
 * popup menu, name fields, a Copy/Save/Load toolbar and a hidden options tab.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using alleBex.Core.Revit.Controls;
using alleBex.Core.Revit.SelectionFilter.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    sealed partial class SelectionFilterDesigner : ValidatableForm // Main dialog window for the Selection Filter 
    {
        /// <summary>
        /// BeginInit and SuspendLayout run before any property is set, and EndInit and ResumeLayout
        /// run last, so each control applies its settings together once setup is done.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterDesigner));
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            repositoryItemLookUpEdit2 = new RepositoryItemLookUpEdit();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            RulesTreeListPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
            RulesTreeListPopupAddAndButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupAddOrButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupAddButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupConvertAndButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupConvertOrButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupDeleteButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListPopupDuplicateButton = new DevExpress.XtraBars.BarButtonItem();
            RulesTreeListBarManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            DuplicateButton = new DevExpress.XtraEditors.SimpleButton();
            AddOrButton = new DevExpress.XtraEditors.SimpleButton();
            AddAndButton = new DevExpress.XtraEditors.SimpleButton();
            AddConditionButton = new DevExpress.XtraEditors.SimpleButton();
            RulesTreeList = new TreeList();
            RulesAndOrColumn = new TreeListColumn();
            RulesParameterColumn = new TreeListColumn();
            RulesParameterComboBoxEdit = new RepositoryItemComboBox();
            RulesOperatorColumn = new TreeListColumn();
            RulesOperatorLookUpEdit = new RepositoryItemLookUpEdit();
            RulesInputTypeColumn = new TreeListColumn();
            RulesInputTypeLookUpEdit = new RepositoryItemLookUpEdit();
            RulesValueColumn = new TreeListColumn();
            RulesValueTextEdit = new RepositoryItemTextEdit();
            UncheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            CheckAllCategoriesButton = new DevExpress.XtraEditors.SimpleButton();
            HideUncheckedCategoriesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CategoryTreeList = new TreeList();
            CategoryListNameColumn = new TreeListColumn();
            ConfigurationFormAction = new DevExpress.XtraEditors.SimpleButton();
            NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            NameGroupControl = new DevExpress.XtraEditors.GroupControl();
            SubGroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            SubGroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            GroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            GroupLabelControl = new DevExpress.XtraEditors.LabelControl();
            ToolBarManager = new DevExpress.XtraBars.BarManager(components);
            MainMenuBar = new DevExpress.XtraBars.Bar();
            CopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ExportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ImportButtonItem = new DevExpress.XtraBars.BarButtonItem();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            CategoriesGroupControl = new DevExpress.XtraEditors.GroupControl();
            RulesGroupControl = new DevExpress.XtraEditors.GroupControl();
            OptionsTabControl = new XtraTabControl();
            OptionsTabPage = new XtraTabPage();
            DefaultActionGroupControl = new DevExpress.XtraEditors.GroupControl();
            DefaultActionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            DefaultActionComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ExpansionOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            ExpansionOptionsNoteLabelControl = new DevExpress.XtraEditors.LabelControl();
            IncludeNestedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ExpandAssembliesGroupsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            IncludeInsulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            FilterOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            EditPowerShellScript = new DevExpress.XtraEditors.SimpleButton();
            IgnoreLinksCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            EnablePowerShellCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            CaseSensitiveConditionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            PrecisionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ForceDotNotEvaulationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            PrecisionLabelControl = new DevExpress.XtraEditors.LabelControl();
            LinkedModelsTabPage = new XtraTabPage();
            LinkedModelsCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeListPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeListBarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesParameterComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesOperatorLookUpEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesInputTypeLookUpEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RulesValueTextEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HideUncheckedCategoriesCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CategoryTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NameTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NameGroupControl).BeginInit();
            NameGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SubGroupTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GroupTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ToolBarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CategoriesGroupControl).BeginInit();
            CategoriesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RulesGroupControl).BeginInit();
            RulesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OptionsTabControl).BeginInit();
            OptionsTabControl.SuspendLayout();
            OptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DefaultActionGroupControl).BeginInit();
            DefaultActionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DefaultActionCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DefaultActionComboEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ExpansionOptionsGroupControl).BeginInit();
            ExpansionOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IncludeNestedCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ExpandAssembliesGroupsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IncludeInsulationCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FilterOptionsGroupControl).BeginInit();
            FilterOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IgnoreLinksCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EnablePowerShellCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CaseSensitiveConditionsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PrecisionSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ForceDotNotEvaulationCheckEdit.Properties).BeginInit();
            LinkedModelsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LinkedModelsCheckedListBox).BeginInit();
            SuspendLayout();
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // repositoryItemLookUpEdit2
            // 
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // RulesTreeListPopupMenu
            // 
            RulesTreeListPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupAddAndButton), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupAddOrButton), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupAddButton), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupConvertAndButton, true), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupConvertOrButton), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupDeleteButton, true), new DevExpress.XtraBars.LinkPersistInfo(RulesTreeListPopupDuplicateButton) });
            RulesTreeListPopupMenu.Manager = RulesTreeListBarManager;
            RulesTreeListPopupMenu.Name = "RulesTreeListPopupMenu";
            // 
            // RulesTreeListPopupAddAndButton
            // 
            RulesTreeListPopupAddAndButton.Caption = "Add &And";
            RulesTreeListPopupAddAndButton.Glyph = (Image)resources.GetObject("RulesTreeListPopupAddAndButton.Glyph");
            RulesTreeListPopupAddAndButton.Hint = "Add a new condition (And)";
            RulesTreeListPopupAddAndButton.Id = 9;
            RulesTreeListPopupAddAndButton.Name = "RulesTreeListPopupAddAndButton";
            // 
            // RulesTreeListPopupAddOrButton
            // 
            RulesTreeListPopupAddOrButton.Caption = "Add &Or";
            RulesTreeListPopupAddOrButton.Glyph = (Image)resources.GetObject("RulesTreeListPopupAddOrButton.Glyph");
            RulesTreeListPopupAddOrButton.Hint = "Add a new condition (Or)";
            RulesTreeListPopupAddOrButton.Id = 10;
            RulesTreeListPopupAddOrButton.Name = "RulesTreeListPopupAddOrButton";
            // 
            // RulesTreeListPopupAddButton
            // 
            RulesTreeListPopupAddButton.Caption = "Add Fil&ter";
            RulesTreeListPopupAddButton.Glyph = (Image)resources.GetObject("RulesTreeListPopupAddButton.Glyph");
            RulesTreeListPopupAddButton.Hint = "Add a new condition (Filter)";
            RulesTreeListPopupAddButton.Id = 8;
            RulesTreeListPopupAddButton.Name = "RulesTreeListPopupAddButton";
            // 
            // RulesTreeListPopupConvertAndButton
            // 
            RulesTreeListPopupConvertAndButton.Hint = "Convert to And Filter";
            RulesTreeListPopupConvertAndButton.Id = 0;
            RulesTreeListPopupConvertAndButton.Name = "RulesTreeListPopupConvertAndButton";
            // 
            // RulesTreeListPopupConvertOrButton
            // 
            RulesTreeListPopupConvertOrButton.Hint = "Convert to Or Filter";
            RulesTreeListPopupConvertOrButton.Id = 1;
            RulesTreeListPopupConvertOrButton.Name = "RulesTreeListPopupConvertOrButton";
            // 
            // RulesTreeListPopupDeleteButton
            // 
            RulesTreeListPopupDeleteButton.Hint = "Delete filter";
            RulesTreeListPopupDeleteButton.Id = 2;
            RulesTreeListPopupDeleteButton.Name = "RulesTreeListPopupDeleteButton";
            // 
            // RulesTreeListPopupDuplicateButton
            // 
            RulesTreeListPopupDuplicateButton.Caption = "&Duplicate";
            RulesTreeListPopupDuplicateButton.Glyph = (Image)resources.GetObject("RulesTreeListPopupDuplicateButton.Glyph");
            RulesTreeListPopupDuplicateButton.Hint = "Duplicate filter";
            RulesTreeListPopupDuplicateButton.Id = 3;
            RulesTreeListPopupDuplicateButton.Name = "RulesTreeListPopupDuplicateButton";
            // 
            // RulesTreeListBarManager
            // 
            RulesTreeListBarManager.DockControls.Add(barDockControlTop);
            RulesTreeListBarManager.DockControls.Add(barDockControlBottom);
            RulesTreeListBarManager.DockControls.Add(barDockControlLeft);
            RulesTreeListBarManager.DockControls.Add(barDockControlRight);
            RulesTreeListBarManager.Form = this;
            RulesTreeListBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { RulesTreeListPopupConvertOrButton, RulesTreeListPopupConvertAndButton, RulesTreeListPopupDeleteButton, RulesTreeListPopupDuplicateButton, RulesTreeListPopupAddAndButton, RulesTreeListPopupAddOrButton, RulesTreeListPopupAddButton });
            RulesTreeListBarManager.MaxItemId = 11;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = RulesTreeListBarManager;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControlTop.Size = new System.Drawing.Size(956, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 692);
            barDockControlBottom.Manager = RulesTreeListBarManager;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControlBottom.Size = new System.Drawing.Size(956, 1);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = RulesTreeListBarManager;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControlLeft.Size = new System.Drawing.Size(0, 692);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(956, 0);
            barDockControlRight.Manager = RulesTreeListBarManager;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControlRight.Size = new System.Drawing.Size(0, 692);
            // 
            // DeleteButton
            // 
            DeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            DeleteButton.Image = (Image)resources.GetObject("DeleteButton.Image");
            DeleteButton.Location = new System.Drawing.Point(7, 45);
            DeleteButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new System.Drawing.Size(25, 27);
            DeleteButton.TabIndex = 7;
            DeleteButton.ToolTip = resources.GetString("DeleteButton.ToolTip");
            DeleteButton.ToolTipController = DefaultToolTipController;
            DeleteButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            DeleteButton.Click += OnRuleRemoveClick;
            // 
            // DuplicateButton
            // 
            DuplicateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            DuplicateButton.Image = (Image)resources.GetObject("DuplicateButton.Image");
            DuplicateButton.Location = new System.Drawing.Point(37, 45);
            DuplicateButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DuplicateButton.Name = "DuplicateButton";
            DuplicateButton.Size = new System.Drawing.Size(27, 27);
            DuplicateButton.TabIndex = 8;
            DuplicateButton.ToolTip = resources.GetString("DuplicateButton.ToolTip");
            DuplicateButton.ToolTipController = DefaultToolTipController;
            DuplicateButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            DuplicateButton.Click += OnRuleDuplicateClick;
            // 
            // AddOrButton
            // 
            AddOrButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AddOrButton.Image = (Image)resources.GetObject("AddOrButton.Image");
            AddOrButton.Location = new System.Drawing.Point(69, 45);
            AddOrButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            AddOrButton.Name = "AddOrButton";
            AddOrButton.Size = new System.Drawing.Size(77, 27);
            AddOrButton.TabIndex = 9;
            AddOrButton.ToolTip = resources.GetString("AddOrButton.ToolTip");
            AddOrButton.ToolTipController = DefaultToolTipController;
            AddOrButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            AddOrButton.Click += OnOrAddClick;
            // 
            // AddAndButton
            // 
            AddAndButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AddAndButton.Image = (Image)resources.GetObject("AddAndButton.Image");
            AddAndButton.Location = new System.Drawing.Point(150, 45);
            AddAndButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            AddAndButton.Name = "AddAndButton";
            AddAndButton.Size = new System.Drawing.Size(77, 27);
            AddAndButton.TabIndex = 10;
            AddAndButton.ToolTip = resources.GetString("AddAndButton.ToolTip");
            AddAndButton.ToolTipController = DefaultToolTipController;
            AddAndButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            AddAndButton.Click += OnGroupAddClick;
            // 
            // AddConditionButton
            // 
            AddConditionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AddConditionButton.Image = (Image)resources.GetObject("AddConditionButton.Image");
            AddConditionButton.Location = new System.Drawing.Point(231, 45);
            AddConditionButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            AddConditionButton.Name = "AddConditionButton";
            AddConditionButton.Size = new System.Drawing.Size(149, 27);
            AddConditionButton.TabIndex = 11;
            AddConditionButton.ToolTip = resources.GetString("AddConditionButton.ToolTip");
            AddConditionButton.ToolTipController = DefaultToolTipController;
            AddConditionButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            AddConditionButton.Click += OnConditionAddClick;
            // 
            // RulesTreeList
            // 
            RulesTreeList.AllowDrop = true;
            RulesTreeList.Columns.AddRange(new TreeListColumn[] { RulesAndOrColumn, RulesParameterColumn, RulesOperatorColumn, RulesInputTypeColumn, RulesValueColumn });
            RulesTreeList.Name = "RulesTreeList";
            RulesTreeList.RepositoryItems.AddRange(new RepositoryItem[] { RulesParameterComboBoxEdit, RulesValueTextEdit, RulesOperatorLookUpEdit, RulesInputTypeLookUpEdit });
            RulesTreeList.Size = new System.Drawing.Size(927, 312);
            RulesTreeList.ToolTipController = DefaultToolTipController;
            // 
            // RulesAndOrColumn
            // 
            RulesAndOrColumn.AppearanceCell.Options.UseTextOptions = true;
            RulesAndOrColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            RulesAndOrColumn.AppearanceHeader.Options.UseTextOptions = true;
            RulesAndOrColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            RulesAndOrColumn.Caption = "Type";
            RulesAndOrColumn.FieldName = "RulesAndOrColumn";
            RulesAndOrColumn.MinWidth = 35;
            RulesAndOrColumn.Name = "RulesAndOrColumn";
            RulesAndOrColumn.Visible = true;
            RulesAndOrColumn.VisibleIndex = 0;
            RulesAndOrColumn.Width = 85;
            // 
            // RulesParameterColumn
            // 
            RulesParameterColumn.ColumnEdit = RulesParameterComboBoxEdit;
            RulesParameterColumn.Caption = "Parameter";
            RulesParameterColumn.FieldName = "RulesParameterColumn";
            RulesParameterColumn.MinWidth = 35;
            RulesParameterColumn.Name = "RulesParameterColumn";
            RulesParameterColumn.Visible = true;
            RulesParameterColumn.VisibleIndex = 1;
            RulesParameterColumn.Width = 325;
            // 
            // RulesParameterComboBoxEdit
            // 
            RulesParameterComboBoxEdit.AutoHeight = false;
            RulesParameterComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RulesParameterComboBoxEdit.Name = "RulesParameterComboBoxEdit";
            // 
            // RulesOperatorColumn
            // 
            RulesOperatorColumn.ColumnEdit = RulesOperatorLookUpEdit;
            RulesOperatorColumn.Caption = "Operator";
            RulesOperatorColumn.FieldName = "RulesOperatorColumn";
            RulesOperatorColumn.MinWidth = 35;
            RulesOperatorColumn.Name = "RulesOperatorColumn";
            RulesOperatorColumn.Visible = true;
            RulesOperatorColumn.VisibleIndex = 2;
            RulesOperatorColumn.Width = 400;
            // 
            // RulesOperatorLookUpEdit
            // 
            RulesOperatorLookUpEdit.AutoHeight = false;
            RulesOperatorLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RulesOperatorLookUpEdit.Name = "RulesOperatorLookUpEdit";
            // 
            // RulesInputTypeColumn
            // 
            RulesInputTypeColumn.ColumnEdit = RulesInputTypeLookUpEdit;
            RulesInputTypeColumn.Caption = "Var Type";
            RulesInputTypeColumn.FieldName = "RulesInputTypeColumn";
            RulesInputTypeColumn.MinWidth = 35;
            RulesInputTypeColumn.Name = "RulesInputTypeColumn";
            RulesInputTypeColumn.Visible = true;
            RulesInputTypeColumn.VisibleIndex = 3;
            RulesInputTypeColumn.Width = 400;
            // 
            // RulesInputTypeLookUpEdit
            // 
            RulesInputTypeLookUpEdit.AutoHeight = false;
            RulesInputTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RulesInputTypeLookUpEdit.Name = "RulesInputTypeLookUpEdit";
            // 
            // RulesValueColumn
            // 
            RulesValueColumn.ColumnEdit = RulesValueTextEdit;
            RulesValueColumn.Caption = "Value";
            RulesValueColumn.FieldName = "RulesValueColumn";
            RulesValueColumn.MinWidth = 35;
            RulesValueColumn.Name = "RulesValueColumn";
            RulesValueColumn.Visible = true;
            RulesValueColumn.VisibleIndex = 4;
            RulesValueColumn.Width = 400;
            // 
            // RulesValueTextEdit
            // 
            RulesValueTextEdit.AutoHeight = false;
            RulesValueTextEdit.Name = "RulesValueTextEdit";
            // 
            // UncheckAllCategoriesButton
            // 
            UncheckAllCategoriesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            UncheckAllCategoriesButton.Image = (Image)resources.GetObject("UncheckAllCategoriesButton.Image");
            UncheckAllCategoriesButton.Location = new System.Drawing.Point(858, 41);
            UncheckAllCategoriesButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            UncheckAllCategoriesButton.Name = "UncheckAllCategoriesButton";
            UncheckAllCategoriesButton.Size = new System.Drawing.Size(34, 27);
            UncheckAllCategoriesButton.TabIndex = 2;
            UncheckAllCategoriesButton.ToolTip = resources.GetString("UncheckAllCategoriesButton.ToolTip");
            UncheckAllCategoriesButton.ToolTipController = DefaultToolTipController;
            UncheckAllCategoriesButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // CheckAllCategoriesButton
            // 
            CheckAllCategoriesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CheckAllCategoriesButton.Image = (Image)resources.GetObject("CheckAllCategoriesButton.Image");
            CheckAllCategoriesButton.Location = new System.Drawing.Point(827, 41);
            CheckAllCategoriesButton.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            CheckAllCategoriesButton.Name = "CheckAllCategoriesButton";
            CheckAllCategoriesButton.Size = new System.Drawing.Size(27, 27);
            CheckAllCategoriesButton.TabIndex = 1;
            CheckAllCategoriesButton.ToolTip = resources.GetString("CheckAllCategoriesButton.ToolTip");
            CheckAllCategoriesButton.ToolTipController = DefaultToolTipController;
            CheckAllCategoriesButton.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // HideUncheckedCategoriesCheckEdit
            // 
            HideUncheckedCategoriesCheckEdit.AllowDrop = true;
            HideUncheckedCategoriesCheckEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            HideUncheckedCategoriesCheckEdit.Location = new System.Drawing.Point(424, 42);
            HideUncheckedCategoriesCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            HideUncheckedCategoriesCheckEdit.MenuManager = RulesTreeListBarManager;
            HideUncheckedCategoriesCheckEdit.Name = "HideUncheckedCategoriesCheckEdit";
            HideUncheckedCategoriesCheckEdit.Properties.Caption = "Hide Unchecked Categories";
            HideUncheckedCategoriesCheckEdit.Size = new System.Drawing.Size(212, 21);
            HideUncheckedCategoriesCheckEdit.ToolTip = "Hide Unchecked Categories from Category List";
            HideUncheckedCategoriesCheckEdit.ToolTipController = DefaultToolTipController;
            HideUncheckedCategoriesCheckEdit.ToolTipIconType = ToolTipIconType.Information;
            // 
            // CategoryTreeList
            // 
            CategoryTreeList.AllowDrop = true;
            CategoryTreeList.Columns.AddRange(new TreeListColumn[] { CategoryListNameColumn });
            CategoryTreeList.Name = "CategoryTreeList";
            CategoryTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            CategoryTreeList.OptionsView.AutoWidth = false;
            CategoryTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.ByUser;
            CategoryTreeList.Size = new System.Drawing.Size(828, 167);
            // 
            // CategoryListNameColumn
            // 
            CategoryListNameColumn.Caption = "Category";
            CategoryListNameColumn.FieldName = "CategoryListNameColumn";
            CategoryListNameColumn.MinWidth = 35;
            CategoryListNameColumn.Name = "CategoryListNameColumn";
            CategoryListNameColumn.Visible = true;
            CategoryListNameColumn.VisibleIndex = 0;
            CategoryListNameColumn.Width = 225;
            // 
            // ConfigurationFormAction
            // 
            ConfigurationFormAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ConfigurationFormAction.CausesValidation = false;
            ConfigurationFormAction.DialogResult = DialogResult.Cancel;
            ConfigurationFormAction.Image = (Image)resources.GetObject("ConfigurationFormAction.Image");
            ConfigurationFormAction.Location = new System.Drawing.Point(856, 658);
            ConfigurationFormAction.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.Size = new System.Drawing.Size(84, 33);
            ConfigurationFormAction.TabIndex = 2;
            ConfigurationFormAction.Text = "&Cancel";
            // 
            // NameTextEdit
            // 
            NameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NameTextEdit.Location = new System.Drawing.Point(5, 24);
            NameTextEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            NameTextEdit.MaximumSize = new System.Drawing.Size(309, 23);
            NameTextEdit.MenuManager = RulesTreeListBarManager;
            NameTextEdit.MinimumSize = new System.Drawing.Size(283, 23);
            NameTextEdit.Name = "NameTextEdit";
            NameTextEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 192, 192);
            NameTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            NameTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            NameTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            NameTextEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            NameTextEdit.Size = new System.Drawing.Size(297, 23);
            NameTextEdit.ToolTip = resources.GetString("NameTextEdit.ToolTip");
            NameTextEdit.ToolTipController = DefaultToolTipController;
            NameTextEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // NameGroupControl
            // 
            NameGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            NameGroupControl.Controls.Add(SubGroupTextEdit);
            NameGroupControl.Controls.Add(SubGroupLabelControl);
            NameGroupControl.Controls.Add(GroupTextEdit);
            NameGroupControl.Controls.Add(GroupLabelControl);
            NameGroupControl.Controls.Add(NameTextEdit);
            NameGroupControl.GroupBordersVisible = false;
            NameGroupControl.Location = new System.Drawing.Point(7, 0);
            NameGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            NameGroupControl.Name = "NameGroupControl";
            NameGroupControl.ShowCaption = false;
            NameGroupControl.Size = new System.Drawing.Size(307, 55);
            NameGroupControl.TabIndex = 0;
            // 
            // SubGroupTextEdit
            // 
            SubGroupTextEdit.AllowDrop = true;
            SubGroupTextEdit.Location = new System.Drawing.Point(5, 24);
            SubGroupTextEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            SubGroupTextEdit.MenuManager = RulesTreeListBarManager;
            SubGroupTextEdit.Name = "SubGroupTextEdit";
            SubGroupTextEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 192, 192);
            SubGroupTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            SubGroupTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            SubGroupTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            SubGroupTextEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            SubGroupTextEdit.Size = new System.Drawing.Size(149, 23);
            SubGroupTextEdit.ToolTip = "Category name on the left sub panel when Selection Filter is open.";
            SubGroupTextEdit.ToolTipController = DefaultToolTipController;
            SubGroupTextEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // SubGroupLabelControl
            // 
            SubGroupLabelControl.AllowDrop = true;
            SubGroupLabelControl.Location = new System.Drawing.Point(5, 4);
            SubGroupLabelControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            SubGroupLabelControl.Name = "SubGroupLabelControl";
            SubGroupLabelControl.Size = new System.Drawing.Size(75, 15);
            SubGroupLabelControl.ToolTip = "Category name on the left sub panel when Selection Filter is open.";
            SubGroupLabelControl.ToolTipController = DefaultToolTipController;
            SubGroupLabelControl.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // GroupTextEdit
            // 
            GroupTextEdit.AllowDrop = true;
            GroupTextEdit.Location = new System.Drawing.Point(151, 24);
            GroupTextEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            GroupTextEdit.MenuManager = RulesTreeListBarManager;
            GroupTextEdit.Name = "GroupTextEdit";
            GroupTextEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 192, 192);
            GroupTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            GroupTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            GroupTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GroupTextEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            GroupTextEdit.Size = new System.Drawing.Size(149, 23);
            GroupTextEdit.ToolTip = "Category name on the right sub panel when Selection Filter is open.";
            GroupTextEdit.ToolTipController = DefaultToolTipController;
            GroupTextEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // GroupLabelControl
            // 
            GroupLabelControl.AllowDrop = true;
            GroupLabelControl.Location = new System.Drawing.Point(152, 4);
            GroupLabelControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            GroupLabelControl.Name = "GroupLabelControl";
            GroupLabelControl.Size = new System.Drawing.Size(68, 15);
            GroupLabelControl.ToolTip = "Category name on the right sub panel when Selection Filter is open.";
            GroupLabelControl.ToolTipController = DefaultToolTipController;
            GroupLabelControl.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // ToolBarManager
            // 
            ToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { MainMenuBar });
            ToolBarManager.DockControls.Add(barDockControl1);
            ToolBarManager.DockControls.Add(barDockControl2);
            ToolBarManager.DockControls.Add(barDockControl3);
            ToolBarManager.DockControls.Add(barDockControl4);
            ToolBarManager.Form = this;
            ToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ExportButtonItem, ImportButtonItem, CopyButtonItem });
            ToolBarManager.MaxItemId = 14;
            // 
            // MainMenuBar
            // 
            MainMenuBar.BarName = "Custom 6";
            MainMenuBar.DockCol = 0;
            MainMenuBar.DockRow = 0;
            MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(CopyButtonItem), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, ExportButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(ImportButtonItem) });
            MainMenuBar.Text = resources.GetString("MainMenuBar.Text");
            // 
            // CopyButtonItem
            // 
            CopyButtonItem.Caption = "Copy";
            CopyButtonItem.Glyph = (Image)resources.GetObject("CopyButtonItem.Glyph");
            CopyButtonItem.Hint = "Copy current rule to clipboard";
            CopyButtonItem.Id = 12;
            CopyButtonItem.Name = "CopyButtonItem";
            CopyButtonItem.ItemClick += OnCopyButtonClick;
            // 
            // ExportButtonItem
            // 
            ExportButtonItem.Caption = "Save";
            ExportButtonItem.Glyph = (Image)resources.GetObject("ExportButtonItem.Glyph");
            ExportButtonItem.Hint = "Exports all rules";
            ExportButtonItem.Id = 11;
            ExportButtonItem.Name = "ExportButtonItem";
            ExportButtonItem.ItemClick += OnExportClick;
            // 
            // ImportButtonItem
            // 
            ImportButtonItem.Caption = "Load";
            ImportButtonItem.Glyph = (Image)resources.GetObject("ImportButtonItem.Glyph");
            ImportButtonItem.Hint = "Imports rules from a filter file";
            ImportButtonItem.Id = 13;
            ImportButtonItem.Name = "ImportButtonItem";
            ImportButtonItem.ItemClick += OnImportButtonClick;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 0);
            barDockControl1.Manager = ToolBarManager;
            barDockControl1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControl1.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 705);
            barDockControl2.Manager = ToolBarManager;
            barDockControl2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControl2.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 0);
            barDockControl3.Manager = ToolBarManager;
            barDockControl3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControl3.Size = new System.Drawing.Size(0, 705);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(970, 0);
            barDockControl4.Manager = ToolBarManager;
            barDockControl4.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            barDockControl4.Size = new System.Drawing.Size(0, 705);
            // 
            // CategoriesGroupControl
            // 
            CategoriesGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            CategoriesGroupControl.Controls.Add(UncheckAllCategoriesButton);
            CategoriesGroupControl.Controls.Add(CheckAllCategoriesButton);
            CategoriesGroupControl.Controls.Add(CategoryTreeList);
            CategoriesGroupControl.Controls.Add(HideUncheckedCategoriesCheckEdit);
            CategoriesGroupControl.GroupBordersVisible = false;
            CategoriesGroupControl.Location = new System.Drawing.Point(4, 79);
            CategoriesGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            CategoriesGroupControl.Name = "CategoriesGroupControl";
            CategoriesGroupControl.ShowCaption = false;
            CategoriesGroupControl.Size = new System.Drawing.Size(941, 210);
            CategoriesGroupControl.TabIndex = 1;
            // 
            // RulesGroupControl
            // 
            RulesGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RulesGroupControl.Controls.Add(DeleteButton);
            RulesGroupControl.Controls.Add(DuplicateButton);
            RulesGroupControl.Controls.Add(RulesTreeList);
            RulesGroupControl.Controls.Add(AddAndButton);
            RulesGroupControl.Controls.Add(AddOrButton);
            RulesGroupControl.Controls.Add(AddConditionButton);
            RulesGroupControl.GroupBordersVisible = false;
            RulesGroupControl.Location = new System.Drawing.Point(4, 296);
            RulesGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            RulesGroupControl.Name = "RulesGroupControl";
            RulesGroupControl.ShowCaption = false;
            RulesGroupControl.Size = new System.Drawing.Size(941, 380);
            RulesGroupControl.TabIndex = 3;
            // 
            // OptionsTabControl
            // 
            OptionsTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            OptionsTabControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            OptionsTabControl.Appearance.Options.UseBackColor = true;
            OptionsTabControl.AppearancePage.Header.FontStyleDelta = FontStyle.Regular;
            OptionsTabControl.AppearancePage.Header.FontSizeDelta = 1;
            OptionsTabControl.AppearancePage.Header.Options.UseFont = true;
            OptionsTabControl.Location = new System.Drawing.Point(4, 679);
            OptionsTabControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            OptionsTabControl.Name = "OptionsTabControl";
            OptionsTabControl.SelectedTabPage = OptionsTabPage;
            OptionsTabControl.Size = new System.Drawing.Size(210, 10);
            OptionsTabControl.TabIndex = 4;
            OptionsTabControl.TabPages.AddRange(new XtraTabPage[] { OptionsTabPage, LinkedModelsTabPage });
            OptionsTabControl.Visible = false;
            // 
            // OptionsTabPage
            // 
            OptionsTabPage.Controls.Add(DefaultActionGroupControl);
            OptionsTabPage.Controls.Add(ExpansionOptionsGroupControl);
            OptionsTabPage.Controls.Add(FilterOptionsGroupControl);
            OptionsTabPage.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            OptionsTabPage.Name = "OptionsTabPage";
            OptionsTabPage.Size = new System.Drawing.Size(208, 8);
            OptionsTabPage.Text = "&Options";
            // 
            // DefaultActionGroupControl
            // 
            DefaultActionGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            DefaultActionGroupControl.Controls.Add(DefaultActionCheckEdit);
            DefaultActionGroupControl.Controls.Add(DefaultActionComboEdit);
            DefaultActionGroupControl.GroupBordersVisible = false;
            DefaultActionGroupControl.Location = new System.Drawing.Point(3, 1);
            DefaultActionGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DefaultActionGroupControl.Name = "DefaultActionGroupControl";
            DefaultActionGroupControl.ShowCaption = false;
            DefaultActionGroupControl.Size = new System.Drawing.Size(202, 25);
            DefaultActionGroupControl.TabIndex = 3;
            // 
            // DefaultActionCheckEdit
            // 
            DefaultActionCheckEdit.AllowDrop = true;
            DefaultActionCheckEdit.Location = new System.Drawing.Point(9, 1);
            DefaultActionCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DefaultActionCheckEdit.MenuManager = RulesTreeListBarManager;
            DefaultActionCheckEdit.Name = "DefaultActionCheckEdit";
            DefaultActionCheckEdit.Properties.Caption = "Default Action on Selecting:";
            DefaultActionCheckEdit.Size = new System.Drawing.Size(170, 21);
            DefaultActionCheckEdit.ToolTip = "This setting changes the default action when selecting Categories from the Category List.\r\n";
            DefaultActionCheckEdit.ToolTipController = DefaultToolTipController;
            DefaultActionCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // DefaultActionComboEdit
            // 
            DefaultActionComboEdit.Location = new System.Drawing.Point(178, 3);
            DefaultActionComboEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DefaultActionComboEdit.MenuManager = RulesTreeListBarManager;
            DefaultActionComboEdit.Name = "DefaultActionComboEdit";
            DefaultActionComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            DefaultActionComboEdit.Size = new System.Drawing.Size(17, 20);
            DefaultActionComboEdit.ToolTip = "This setting changes the default action when selecting Categories from the Category List.\r\n";
            DefaultActionComboEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // ExpansionOptionsGroupControl
            // 
            ExpansionOptionsGroupControl.AllowDrop = true;
            ExpansionOptionsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            ExpansionOptionsGroupControl.Controls.Add(ExpansionOptionsNoteLabelControl);
            ExpansionOptionsGroupControl.Controls.Add(IncludeNestedCheckEdit);
            ExpansionOptionsGroupControl.Controls.Add(ExpandAssembliesGroupsCheckEdit);
            ExpansionOptionsGroupControl.Controls.Add(IncludeInsulationCheckEdit);
            ExpansionOptionsGroupControl.GroupBordersVisible = false;
            ExpansionOptionsGroupControl.Location = new System.Drawing.Point(3, 33);
            ExpansionOptionsGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            ExpansionOptionsGroupControl.Name = "ExpansionOptionsGroupControl";
            ExpansionOptionsGroupControl.ShowCaption = false;
            ExpansionOptionsGroupControl.Size = new System.Drawing.Size(203, 69);
            ExpansionOptionsGroupControl.TabIndex = 5;
            // 
            // ExpansionOptionsNoteLabelControl
            // 
            ExpansionOptionsNoteLabelControl.Appearance.FontStyleDelta = FontStyle.Italic;
            ExpansionOptionsNoteLabelControl.Appearance.Options.UseFont = true;
            ExpansionOptionsNoteLabelControl.Location = new System.Drawing.Point(5, 52);
            ExpansionOptionsNoteLabelControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            ExpansionOptionsNoteLabelControl.Name = "ExpansionOptionsNoteLabelControl";
            ExpansionOptionsNoteLabelControl.Size = new System.Drawing.Size(105, 15);
            ExpansionOptionsNoteLabelControl.TabIndex = 3;
            ExpansionOptionsNoteLabelControl.Text = "Experimental - Note";
            ExpansionOptionsNoteLabelControl.ToolTip = "Selection Filter forced an experimental change in the API to read data";
            ExpansionOptionsNoteLabelControl.ToolTipController = DefaultToolTipController;
            ExpansionOptionsNoteLabelControl.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // IncludeNestedCheckEdit
            // 
            IncludeNestedCheckEdit.AllowDrop = true;
            IncludeNestedCheckEdit.Location = new System.Drawing.Point(5, 4);
            IncludeNestedCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            IncludeNestedCheckEdit.MenuManager = RulesTreeListBarManager;
            IncludeNestedCheckEdit.Name = "IncludeNestedCheckEdit";
            IncludeNestedCheckEdit.Properties.Caption = "Include Nested Assembly Components";
            IncludeNestedCheckEdit.Size = new System.Drawing.Size(208, 21);
            IncludeNestedCheckEdit.ToolTip = "Include Nested Assembly Components";
            IncludeNestedCheckEdit.ToolTipController = DefaultToolTipController;
            IncludeNestedCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // ExpandAssembliesGroupsCheckEdit
            // 
            ExpandAssembliesGroupsCheckEdit.AllowDrop = true;
            ExpandAssembliesGroupsCheckEdit.Location = new System.Drawing.Point(5, 28);
            ExpandAssembliesGroupsCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            ExpandAssembliesGroupsCheckEdit.MenuManager = RulesTreeListBarManager;
            ExpandAssembliesGroupsCheckEdit.Name = "ExpandAssembliesGroupsCheckEdit";
            ExpandAssembliesGroupsCheckEdit.Properties.Caption = "Expand Assemblies & Groups";
            ExpandAssembliesGroupsCheckEdit.Size = new System.Drawing.Size(142, 21);
            ExpandAssembliesGroupsCheckEdit.ToolTip = "Experimental:\r\nEliminating API Assembly calls can speed up filter runtime.";
            ExpandAssembliesGroupsCheckEdit.ToolTipController = DefaultToolTipController;
            ExpandAssembliesGroupsCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // IncludeInsulationCheckEdit
            // 
            IncludeInsulationCheckEdit.AllowDrop = true;
            IncludeInsulationCheckEdit.Location = new System.Drawing.Point(5, 50);
            IncludeInsulationCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            IncludeInsulationCheckEdit.MenuManager = RulesTreeListBarManager;
            IncludeInsulationCheckEdit.Name = "IncludeInsulationCheckEdit";
            IncludeInsulationCheckEdit.Properties.Caption = "Include Insulation";
            IncludeInsulationCheckEdit.Size = new System.Drawing.Size(105, 21);
            IncludeInsulationCheckEdit.ToolTip = "This includes filtering Pipe and Duct Insulation";
            IncludeInsulationCheckEdit.ToolTipController = DefaultToolTipController;
            IncludeInsulationCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // FilterOptionsGroupControl
            // 
            FilterOptionsGroupControl.AllowDrop = true;
            FilterOptionsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            FilterOptionsGroupControl.Controls.Add(EditPowerShellScript);
            FilterOptionsGroupControl.Controls.Add(IgnoreLinksCheckEdit);
            FilterOptionsGroupControl.Controls.Add(EnablePowerShellCheckEdit);
            FilterOptionsGroupControl.Controls.Add(CaseSensitiveConditionsCheckEdit);
            FilterOptionsGroupControl.Controls.Add(PrecisionSpinEdit);
            FilterOptionsGroupControl.Controls.Add(ForceDotNotEvaulationCheckEdit);
            FilterOptionsGroupControl.Controls.Add(PrecisionLabelControl);
            FilterOptionsGroupControl.GroupBordersVisible = false;
            FilterOptionsGroupControl.Location = new System.Drawing.Point(3, 110);
            FilterOptionsGroupControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            FilterOptionsGroupControl.Name = "FilterOptionsGroupControl";
            FilterOptionsGroupControl.ShowCaption = false;
            FilterOptionsGroupControl.Size = new System.Drawing.Size(203, 119);
            FilterOptionsGroupControl.TabIndex = 6;
            // 
            // EditPowerShellScript
            // 
            EditPowerShellScript.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            EditPowerShellScript.Location = new System.Drawing.Point(111, 27);
            EditPowerShellScript.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            EditPowerShellScript.Name = "EditPowerShellScript";
            EditPowerShellScript.Size = new System.Drawing.Size(87, 18);
            EditPowerShellScript.TabIndex = 4;
            EditPowerShellScript.Text = "Edit Script";
            EditPowerShellScript.Click += OnEditPowerShellScriptClick;
            // 
            // IgnoreLinksCheckEdit
            // 
            IgnoreLinksCheckEdit.AllowDrop = true;
            IgnoreLinksCheckEdit.Location = new System.Drawing.Point(5, 3);
            IgnoreLinksCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            IgnoreLinksCheckEdit.MenuManager = RulesTreeListBarManager;
            IgnoreLinksCheckEdit.Name = "IgnoreLinksCheckEdit";
            IgnoreLinksCheckEdit.Properties.Caption = "Ignore Links";
            IgnoreLinksCheckEdit.Size = new System.Drawing.Size(102, 21);
            IgnoreLinksCheckEdit.ToolTip = "Experimental:\r\nThis setting ignores items in the Revit Model that are linked from " +
    "an outside source.\r\n";
            IgnoreLinksCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // EnablePowerShellCheckEdit
            // 
            EnablePowerShellCheckEdit.AllowDrop = true;
            EnablePowerShellCheckEdit.Location = new System.Drawing.Point(5, 27);
            EnablePowerShellCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            EnablePowerShellCheckEdit.MenuManager = RulesTreeListBarManager;
            EnablePowerShellCheckEdit.Name = "EnablePowerShellCheckEdit";
            EnablePowerShellCheckEdit.Properties.Caption = "Enable Power BI Filter by Scrip";
            EnablePowerShellCheckEdit.Size = new System.Drawing.Size(208, 21);
            EnablePowerShellCheckEdit.ToolTip = "Filtering by Power BI is experimental and is provided with no support at this time" +
    ".";
            EnablePowerShellCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // CaseSensitiveConditionsCheckEdit
            // 
            CaseSensitiveConditionsCheckEdit.AllowDrop = true;
            CaseSensitiveConditionsCheckEdit.Location = new System.Drawing.Point(5, 51);
            CaseSensitiveConditionsCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            CaseSensitiveConditionsCheckEdit.MenuManager = RulesTreeListBarManager;
            CaseSensitiveConditionsCheckEdit.Name = "CaseSensitiveConditionsCheckEdit";
            CaseSensitiveConditionsCheckEdit.Properties.Caption = "Case Sensitive Conditions";
            CaseSensitiveConditionsCheckEdit.Size = new System.Drawing.Size(188, 21);
            CaseSensitiveConditionsCheckEdit.ToolTip = resources.GetString("CaseSensitiveConditionsCheckEdit.ToolTip");
            CaseSensitiveConditionsCheckEdit.ToolTipController = DefaultToolTipController;
            CaseSensitiveConditionsCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // PrecisionSpinEdit
            // 
            PrecisionSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            PrecisionSpinEdit.Location = new System.Drawing.Point(166, 72);
            PrecisionSpinEdit.MenuManager = RulesTreeListBarManager;
            PrecisionSpinEdit.Name = "PrecisionSpinEdit";
            PrecisionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            PrecisionSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            PrecisionSpinEdit.Size = new System.Drawing.Size(30, 20);
            PrecisionSpinEdit.ToolTipController = DefaultToolTipController;
            PrecisionSpinEdit.Properties.Mask.EditMask = "00";
            PrecisionSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // ForceDotNotEvaulationCheckEdit
            // 
            ForceDotNotEvaulationCheckEdit.AllowDrop = true;
            ForceDotNotEvaulationCheckEdit.Location = new System.Drawing.Point(5, 74);
            ForceDotNotEvaulationCheckEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            ForceDotNotEvaulationCheckEdit.MenuManager = RulesTreeListBarManager;
            ForceDotNotEvaulationCheckEdit.Name = "ForceDotNotEvaulationCheckEdit";
            ForceDotNotEvaulationCheckEdit.Properties.Caption = "Force .NET Evaulations";
            ForceDotNotEvaulationCheckEdit.Size = new System.Drawing.Size(130, 21);
            ForceDotNotEvaulationCheckEdit.ToolTip = "Wherever possible this tool defaults to using Revit's Native \r\nselection filters " +
    "and libraries. \r\n\r\nThis tool can force .NET libraries for all evaluations.";
            ForceDotNotEvaulationCheckEdit.ToolTipController = DefaultToolTipController;
            ForceDotNotEvaulationCheckEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // PrecisionLabelControl
            // 
            PrecisionLabelControl.Location = new System.Drawing.Point(76, 74);
            PrecisionLabelControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            PrecisionLabelControl.Name = "PrecisionLabelControl";
            PrecisionLabelControl.Size = new System.Drawing.Size(123, 15);
            PrecisionLabelControl.ToolTip = resources.GetString("PrecisionLabelControl.ToolTip");
            PrecisionLabelControl.ToolTipController = DefaultToolTipController;
            PrecisionLabelControl.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // LinkedModelsTabPage
            // 
            LinkedModelsTabPage.Controls.Add(LinkedModelsCheckedListBox);
            LinkedModelsTabPage.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            LinkedModelsTabPage.Name = "LinkedModelsTabPage";
            LinkedModelsTabPage.Size = new System.Drawing.Size(208, 8);
            LinkedModelsTabPage.Text = "Li&nked Models";
            // 
            // LinkedModelsCheckedListBox
            // 
            LinkedModelsCheckedListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            LinkedModelsCheckedListBox.CheckOnClick = true;
            LinkedModelsCheckedListBox.Dock = DockStyle.Fill;
            LinkedModelsCheckedListBox.Location = new System.Drawing.Point(0, 0);
            LinkedModelsCheckedListBox.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            LinkedModelsCheckedListBox.Name = "LinkedModelsCheckedListBox";
            LinkedModelsCheckedListBox.Size = new System.Drawing.Size(208, 8);
            LinkedModelsCheckedListBox.TabIndex = 1;
            // 
            // SelectionFilterDesigner
            // 
            Appearance.FontStyleDelta = FontStyle.Regular;
            Appearance.FontSizeDelta = 1;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(970, 705);
            Controls.Add(OptionsTabControl);
            Controls.Add(RulesGroupControl);
            Controls.Add(CategoriesGroupControl);
            Controls.Add(NameGroupControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(872, 430);
            Name = "SelectionFilterDesigner";
            ShowIcon = false;
            Text = "alleBex Selection Filter";
            Load += InitializeControls;
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeListPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeListBarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesParameterComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesOperatorLookUpEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesInputTypeLookUpEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)RulesValueTextEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)HideUncheckedCategoriesCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CategoryTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)NameTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)NameGroupControl).EndInit();
            NameGroupControl.ResumeLayout(false);
            NameGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SubGroupTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)GroupTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ToolBarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)CategoriesGroupControl).EndInit();
            CategoriesGroupControl.ResumeLayout(false);
            CategoriesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RulesGroupControl).EndInit();
            RulesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)OptionsTabControl).EndInit();
            OptionsTabControl.ResumeLayout(false);
            OptionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DefaultActionGroupControl).EndInit();
            DefaultActionGroupControl.ResumeLayout(false);
            DefaultActionGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DefaultActionCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)DefaultActionComboEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ExpansionOptionsGroupControl).EndInit();
            ExpansionOptionsGroupControl.ResumeLayout(false);
            ExpansionOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)IncludeNestedCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ExpandAssembliesGroupsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)IncludeInsulationCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FilterOptionsGroupControl).EndInit();
            FilterOptionsGroupControl.ResumeLayout(false);
            FilterOptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)IgnoreLinksCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EnablePowerShellCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CaseSensitiveConditionsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)PrecisionSpinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ForceDotNotEvaulationCheckEdit.Properties).EndInit();
            LinkedModelsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LinkedModelsCheckedListBox).EndInit();
            ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
