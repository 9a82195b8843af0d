using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms;

partial class UserSelectionOverlay
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSelectionOverlay));
        SingleSelectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        SelectionModeLayoutControl = new DevExpress.XtraLayout.LayoutControl();
        MultiSelectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        SingleSelectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        MultiSelectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        ConfigurationFormAction = new ConfigurationFormAction();
        SelectionModeGroupControl = new DevExpress.XtraEditors.GroupControl();
        PressEnterFeatureLabelControl = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)SingleSelectionCheckEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)SelectionModeLayoutControl).BeginInit();
        SelectionModeLayoutControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)MultiSelectionCheckEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)SingleSelectionLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)MultiSelectionLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)SelectionModeGroupControl).BeginInit();
        SelectionModeGroupControl.SuspendLayout();
        SuspendLayout();
        // 
        // SingleSelectionCheckEdit
        // 
        resources.ApplyResources(SingleSelectionCheckEdit, "SingleSelectionCheckEdit");
        SingleSelectionCheckEdit.Name = "SingleSelectionCheckEdit";
        SingleSelectionCheckEdit.Properties.Caption = resources.GetString("SingleSelectionCheckEdit.Properties.Caption");
        SingleSelectionCheckEdit.StyleController = SelectionModeLayoutControl;
        SingleSelectionCheckEdit.CheckedChanged += OnSelectionTypeChanged;
        // 
        // SelectionModeLayoutControl
        // 
        resources.ApplyResources(SelectionModeLayoutControl, "SelectionModeLayoutControl");
        SelectionModeLayoutControl.Controls.Add(MultiSelectionCheckEdit);
        SelectionModeLayoutControl.Controls.Add(SingleSelectionCheckEdit);
        SelectionModeLayoutControl.Name = "SelectionModeLayoutControl";
        SelectionModeLayoutControl.Root = Root;
        // 
        // MultiSelectionCheckEdit
        // 
        resources.ApplyResources(MultiSelectionCheckEdit, "MultiSelectionCheckEdit");
        MultiSelectionCheckEdit.Name = "MultiSelectionCheckEdit";
        MultiSelectionCheckEdit.Properties.Caption = resources.GetString("MultiSelectionCheckEdit.Properties.Caption");
        MultiSelectionCheckEdit.StyleController = SelectionModeLayoutControl;
        MultiSelectionCheckEdit.CheckedChanged += OnSelectionTypeChanged;
        // 
        // Root
        // 
        Root.GroupBordersVisible = false;
        Root.Items.AddRange([SingleSelectionLayoutControlItem, MultiSelectionLayoutControlItem]);
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        Root.Size = new System.Drawing.Size(279, 79);
        Root.TextVisible = false;
        // 
        // SingleSelectionLayoutControlItem
        // 
        SingleSelectionLayoutControlItem.ExpandOnDoubleClick = true;
        SingleSelectionLayoutControlItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
        SingleSelectionLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
        SingleSelectionLayoutControlItem.Control = SingleSelectionCheckEdit;
        SingleSelectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
        SingleSelectionLayoutControlItem.Name = "SingleSelectionLayoutControlItem";
        SingleSelectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        SingleSelectionLayoutControlItem.Size = new System.Drawing.Size(279, 37);
        SingleSelectionLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        SingleSelectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        SingleSelectionLayoutControlItem.TextVisible = false;
        // 
        // MultiSelectionLayoutControlItem
        // 
        MultiSelectionLayoutControlItem.ExpandOnDoubleClick = true;
        MultiSelectionLayoutControlItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
        MultiSelectionLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
        MultiSelectionLayoutControlItem.Control = MultiSelectionCheckEdit;
        MultiSelectionLayoutControlItem.Location = new System.Drawing.Point(0, 37);
        MultiSelectionLayoutControlItem.Name = "MultiSelectionLayoutControlItem";
        MultiSelectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        MultiSelectionLayoutControlItem.Size = new System.Drawing.Size(279, 42);
        MultiSelectionLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        MultiSelectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        MultiSelectionLayoutControlItem.TextVisible = false;
        // 
        // ConfigurationFormAction
        // 
        resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
        ConfigurationFormAction.CancelButtonVisible = true;
        ConfigurationFormAction.ExportImportVisible = false;
        ConfigurationFormAction.Name = "ConfigurationFormAction";
        ConfigurationFormAction.OKButtonVisible = true;
        // 
        // SelectionModeGroupControl
        // 
        resources.ApplyResources(SelectionModeGroupControl, "SelectionModeGroupControl");
        SelectionModeGroupControl.Controls.Add(SelectionModeLayoutControl);
        SelectionModeGroupControl.Name = "SelectionModeGroupControl";
        // 
        // PressEnterFeatureLabelControl
        // 
        PressEnterFeatureLabelControl.Appearance.Options.UseTextOptions = true;
        PressEnterFeatureLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(PressEnterFeatureLabelControl, "PressEnterFeatureLabelControl");
        PressEnterFeatureLabelControl.Name = "PressEnterFeatureLabelControl";
        // 
        // UserSelectionOverlay
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(PressEnterFeatureLabelControl);
        Controls.Add(SelectionModeGroupControl);
        Controls.Add(ConfigurationFormAction);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Name = "UserSelectionOverlay";
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        ((System.ComponentModel.ISupportInitialize)SingleSelectionCheckEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)SelectionModeLayoutControl).EndInit();
        SelectionModeLayoutControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)MultiSelectionCheckEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)SingleSelectionLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)MultiSelectionLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)SelectionModeGroupControl).EndInit();
        SelectionModeGroupControl.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.CheckEdit SingleSelectionCheckEdit;
    private DevExpress.XtraEditors.CheckEdit MultiSelectionCheckEdit;
    private ConfigurationFormAction ConfigurationFormAction;
    private DevExpress.XtraEditors.GroupControl SelectionModeGroupControl;
    private DevExpress.XtraLayout.LayoutControl SelectionModeLayoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem SingleSelectionLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem MultiSelectionLayoutControlItem;
    private DevExpress.XtraEditors.LabelControl PressEnterFeatureLabelControl;
}
