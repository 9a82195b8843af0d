/*
 * Shows a dialog in which the user picks a destination folder from a drawing register tree, sets
 * name templates for sheets and views, and sets QR code placement for an export. The constructor
 * binds the flat folder array into the tree, offers the document's sheet and view parameter names
 * to the template editors, formats the numeric QR fields in length units, and registers validation
 * rules. The incoming settings are written into the controls only when the Load event fires.
 * BuildExportData reads the controls back into a new LorbenixModelExportData, so it depends on
 * those controls holding valid values.
 */
namespace alleBex.Core.Revit.Utilities.Forms
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using Autodesk.Revit.DB;
    using System.Collections.Generic;
    using alleBex.Core.Revit.UI;
    using alleBex.Core.Revit.ProductInfo;
    using static alleBex.Core.Revit.LorbenixApi.Responses;
    using Talnelia.Autodesk.Revit.PublicDefinitions;

    /// <summary>
    /// Form whose Validator rules, registered in the constructor, cover the folder choice, the
    /// three name templates and the QR code fields.
    /// </summary>
    internal sealed class LorbenixModelDataExportDestinationConfig : ValidatableForm
    {
        /// <summary>
        /// The settings object is only read, inside the Load handler, and it is never written to;
        /// results come back through BuildExportData instead.
        /// </summary>
        public LorbenixModelDataExportDestinationConfig(
            Document document,
            ProjectConfigurationData projectConfigurationData,
            DrawingRegisterFolder[] registerFolders,
            LorbenixModelExportData settings)
        {
            InitializeComponent();

            Text += ProductTitle.Suffix;

            ProjectNameLabelControl.Text = projectConfigurationData.ProjectName;
            
            // If any of this binding throws, the tree is emptied, so no node can be focused and
            // the folder rule fails until a folder is chosen.
            try
            {
                // The new folder instance serves only as the receiver for GetMemberName, which
                // yields the property names used as tree field names.
                var folder = new DrawingRegisterFolder();
                FolderTreeList.DataSource = registerFolders;
                FolderTreeList.KeyFieldName = folder.GetMemberName(f => f.folderId);
                FolderTreeList.ParentFieldName = folder.GetMemberName(f => f.parentFolderId);
                // Folders whose parentFolderId equals the project's root folder id become the
                // top-level nodes, and their children nest under them by folderId.
                FolderTreeList.RootValue = projectConfigurationData.DrawingRegisterRootFolderId;
                FolderTreeListColumn.FieldName = folder.GetMemberName(f => f.folderDescription);
            }
            catch
            {
                FolderTreeList.Nodes.Clear();
            }

            SheetGroupControl.Text += RevitExtensions2.Name(BuiltInCategory.OST_Sheets);

            // The sheet category's parameter names are computed once and given as words to both
            // sheet template editors.
            var sheetParameters =
                RevitExtensions2
                .GetParameterNames(document, EnumerableExtensions.Yield(BuiltInCategory.OST_Sheets), ParameterScope.All, false, ParameterFilterSlot.CachedParameterFilter)
                .ToArray();
            
            new[]
            {
                SheetIdDynamicNameTextEdit,
                SheetNameDynamicNameTextEdit
            }
            .ForEach(ctrl => ctrl.Properties.AddWords(sheetParameters));

            ViewGroupControl.Text += RevitExtensions2.Name(BuiltInCategory.OST_Views);

            var viewParameters =
                RevitExtensions2
                    .GetParameterNames(document, EnumerableExtensions.Yield(BuiltInCategory.OST_Views), ParameterScope.All, false, ParameterFilterSlot.CachedParameterFilter)
                    .ToArray();
            
            ViewNameDynamicNameTextEdit.Properties.AddWords(viewParameters);

            ControlExtensions.InvokeCheckChanged(QRCodeCheckEdit);

            QRCodeCheckEdit.Text += RevitExtensions2.Name(BuiltInCategory.OST_Sheets);

            new DevExpress.XtraEditors.BaseControl[]
            {
                QRCodeLocationLabelControl,
                QRCodeLocationLookUpEdit
            }
            .ForEach(ctrl => ControlExtensions.ShowToolTip(ctrl, DefaultToolTipController, QRCodeLocationLookUpEdit, Array.Empty<string>()));

            // Each of the four positions maps to its localized display text, so the lookup's
            // EditValue holds the enum value that BuildExportData casts back.
            var positions = new Dictionary<QRCodePositions, string>();
            positions.Add(QRCodePositions.TopLeft, Resources.QRCodePositionTopLeft);
            positions.Add(QRCodePositions.TopRight, Resources.QRCodePositionTopRight);
            positions.Add(QRCodePositions.BottomLeft, Resources.QRCodePositionBottomLeft);
            positions.Add(QRCodePositions.BottomRight, Resources.QRCodePositionBottomRight);
            ControlExtensions.BindLookUpItems<QRCodePositions>(QRCodeLocationLookUpEdit.Properties, positions, null, StringHolder.Text);
            
            // All three QR code values are shown and entered in the document's length units.
            new[]
            {
                QRCodeVerticalOffsetTextEdit,
                QRCodeHorizontalOffsetTextEdit,
                QRCodeImageSizeTextEdit,
            }
            .ForEach(ctrl => ControlExtensions.ApplyUnitFormat(ctrl.Properties, document, UnitSpecs.Length));
            
            Load += (sender, e) =>
            {
                // A null FolderId becomes an empty string before the lookup; when no node has that
                // key, nothing is focused and the folder rule reports it.
                FolderTreeList.FocusedNode = FolderTreeList.FindNodeByKeyID(settings.FolderId ?? "");
                // Stored templates are converted to localized names for display, and
                // BuildExportData saves the edited Text without converting it back.
                SheetIdDynamicNameTextEdit.Text = RevitExtensions2.ToLocalizedNames(settings.SheetIdTemplate, true, document, StringDictionaryHolder.StringDictionary);
                SheetNameDynamicNameTextEdit.Text = RevitExtensions2.ToLocalizedNames(settings.SheetNameTemplate, true, document, StringDictionaryHolder.StringDictionary);
                ViewNameDynamicNameTextEdit.Text = RevitExtensions2.ToLocalizedNames(settings.ViewNameTemplate, true, document, StringDictionaryHolder.StringDictionary);
                QRCodeCheckEdit.Checked = settings.QRCodeEnabled;
                // The QR code values are assigned as typed edit values, which the casts in
                // BuildExportData expect to find again.
                QRCodeLocationLookUpEdit.EditValue = settings.QRCodePosition;
                QRCodeVerticalOffsetTextEdit.EditValue = settings.QRCodeVerticalOffset;
                QRCodeHorizontalOffsetTextEdit.EditValue = settings.QRCodeHorizontalOffset;
                QRCodeImageSizeTextEdit.EditValue = settings.QRCodeImageSize;
            };

            // A null return means the rule passes. The rule passes when a folder is focused.
            Validator.AddRule(() =>
            {
                if (FolderTreeList.FocusedNode != null)
                {
                    return null;
                }
                // The message is prefixed with the folder group's caption, giving text such as
                // "caption: required-text".
                return string.Format("{0}: {1}", FolderGroupControl.Text, Resources.FolderRequired);
            });

            Validator.CreateEditValidator(SheetIdDynamicNameTextEdit, SheetIdLabelControl);
            Validator.CreateEditValidator(SheetNameDynamicNameTextEdit, SheetNameLabelControl);
            Validator.CreateEditValidator(ViewNameDynamicNameTextEdit, ViewNameLabelControl);
            Validator.CreateEditValidator(QRCodeLocationLookUpEdit, QRCodeLocationLabelControl)
                .AddCheckRule(QRCodeCheckEdit, true);
            Validator.CreateEditValidator(QRCodeHorizontalOffsetTextEdit, NumericTextValidator.Default)
                .AddCheckRule(QRCodeCheckEdit, true)
                .AddComparisonRule(true, QRCodeHorizontalOffsetLabelControl.Text);
            Validator.CreateEditValidator(QRCodeVerticalOffsetTextEdit, NumericTextValidator.Default)
                .AddCheckRule(QRCodeCheckEdit, true)
                .AddComparisonRule(true, QRCodeVerticalOffsetLabelControl.Text);
            // Image size passes false to AddComparisonRule where both offsets pass true, so it is
            // checked differently from them.
            Validator.CreateEditValidator(QRCodeImageSizeTextEdit, NumericTextValidator.Default)
                .AddCheckRule(QRCodeCheckEdit, true)
                .AddComparisonRule(false, QRCodeImageSizeLabelControl.Text);
        }

        /// <summary>
        /// Builds a fresh export settings object from the current control values; call it only
        /// after validation passes, because a missing folder or a null edit value makes the key
        /// lookup or an unboxing cast throw.
        /// </summary>
        public LorbenixModelExportData BuildExportData()
        {
            var output = new LorbenixModelExportData();

            // Stores the key of the focused folder. Without one this throws, and the folder rule
            // prevents that case.
            output.FolderId = FolderTreeList.FocusedNode.GetValue(FolderTreeList.KeyFieldName).ToString();
            output.SheetIdTemplate = SheetIdDynamicNameTextEdit.Text;
            output.SheetNameTemplate = SheetNameDynamicNameTextEdit.Text;
            output.ViewNameTemplate = ViewNameDynamicNameTextEdit.Text;
            output.QRCodeEnabled = QRCodeCheckEdit.Checked;
            // These unboxing casts need the exact boxed types; a value boxed as another numeric
            // type would throw here.
            output.QRCodePosition = (QRCodePositions)QRCodeLocationLookUpEdit.EditValue;
            output.QRCodeVerticalOffset = (double)QRCodeVerticalOffsetTextEdit.EditValue;
            output.QRCodeHorizontalOffset = (double)QRCodeHorizontalOffsetTextEdit.EditValue;
            output.QRCodeImageSize = (double)QRCodeImageSizeTextEdit.EditValue;

            return output;
        }

        /// <summary>
        /// Disposes the components container when disposing from code and it exists, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: every BeginInit and SuspendLayout call near the start is paired with
        /// an EndInit or ResumeLayout at the end, so layout runs once after all properties and
        /// resources are applied.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LorbenixModelDataExportDestinationConfig));
            ConfigurationFormAction = new ConfigurationFormAction();
            SheetGroupControl = new DevExpress.XtraEditors.GroupControl();
            SheetNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            SheetIdLabelControl = new DevExpress.XtraEditors.LabelControl();
            SheetNameDynamicNameTextEdit = new DynamicNameTextEdit();
            SheetIdDynamicNameTextEdit = new DynamicNameTextEdit();
            ProjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            ViewGroupControl = new DevExpress.XtraEditors.GroupControl();
            ViewNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            ViewNameDynamicNameTextEdit = new DynamicNameTextEdit();
            FolderGroupControl = new DevExpress.XtraEditors.GroupControl();
            FolderTreeList = new DevExpress.XtraTreeList.TreeList();
            FolderTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            QRCodeGroupControl = new DevExpress.XtraEditors.GroupControl();
            QRCodeImageSizeTextEdit = new DevExpress.XtraEditors.TextEdit();
            QRCodeImageSizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            QRCodeHorizontalOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            QRCodeVerticalOffsetTextEdit = new DevExpress.XtraEditors.TextEdit();
            QRCodeHorizontalOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            QRCodeVerticalOffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            QRCodeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            QRCodeLocationLabelControl = new DevExpress.XtraEditors.LabelControl();
            QRCodeLocationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)SheetGroupControl).BeginInit();
            SheetGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SheetNameDynamicNameTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SheetIdDynamicNameTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewGroupControl).BeginInit();
            ViewGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ViewNameDynamicNameTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FolderGroupControl).BeginInit();
            FolderGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FolderTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeGroupControl).BeginInit();
            QRCodeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)QRCodeImageSizeTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeHorizontalOffsetTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeVerticalOffsetTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeLocationLookUpEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.LogoVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = true;
            ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            // 
            // SheetGroupControl
            // 
            resources.ApplyResources(SheetGroupControl, "SheetGroupControl");
            SheetGroupControl.Controls.Add(SheetNameLabelControl);
            SheetGroupControl.Controls.Add(SheetIdLabelControl);
            SheetGroupControl.Controls.Add(SheetNameDynamicNameTextEdit);
            SheetGroupControl.Controls.Add(SheetIdDynamicNameTextEdit);
            SheetGroupControl.Name = "SheetGroupControl";
            // 
            // SheetNameLabelControl
            // 
            resources.ApplyResources(SheetNameLabelControl, "SheetNameLabelControl");
            SheetNameLabelControl.Name = "SheetNameLabelControl";
            // 
            // SheetIdLabelControl
            // 
            resources.ApplyResources(SheetIdLabelControl, "SheetIdLabelControl");
            SheetIdLabelControl.Name = "SheetIdLabelControl";
            // 
            // SheetNameDynamicNameTextEdit
            // 
            resources.ApplyResources(SheetNameDynamicNameTextEdit, "SheetNameDynamicNameTextEdit");
            SheetNameDynamicNameTextEdit.Name = "SheetNameDynamicNameTextEdit";
            SheetNameDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SheetNameDynamicNameTextEdit.Properties.Buttons"))))});
            SheetNameDynamicNameTextEdit.Properties.HideSelection = false;
            SheetNameDynamicNameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            SheetNameDynamicNameTextEdit.Properties.ShowNullValuePromptWhenFocused = true;
            SheetNameDynamicNameTextEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // SheetIdDynamicNameTextEdit
            // 
            resources.ApplyResources(SheetIdDynamicNameTextEdit, "SheetIdDynamicNameTextEdit");
            SheetIdDynamicNameTextEdit.Name = "SheetIdDynamicNameTextEdit";
            SheetIdDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SheetIdDynamicNameTextEdit.Properties.Buttons"))))});
            SheetIdDynamicNameTextEdit.Properties.HideSelection = false;
            SheetIdDynamicNameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            SheetIdDynamicNameTextEdit.Properties.ShowNullValuePromptWhenFocused = true;
            SheetIdDynamicNameTextEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // ProjectNameLabelControl
            // 
            resources.ApplyResources(ProjectNameLabelControl, "ProjectNameLabelControl");
            ProjectNameLabelControl.Name = "ProjectNameLabelControl";
            // 
            // ViewGroupControl
            // 
            resources.ApplyResources(ViewGroupControl, "ViewGroupControl");
            ViewGroupControl.Controls.Add(ViewNameLabelControl);
            ViewGroupControl.Controls.Add(ViewNameDynamicNameTextEdit);
            ViewGroupControl.Name = "ViewGroupControl";
            // 
            // ViewNameLabelControl
            // 
            resources.ApplyResources(ViewNameLabelControl, "ViewNameLabelControl");
            ViewNameLabelControl.Name = "ViewNameLabelControl";
            // 
            // ViewNameDynamicNameTextEdit
            // 
            resources.ApplyResources(ViewNameDynamicNameTextEdit, "ViewNameDynamicNameTextEdit");
            ViewNameDynamicNameTextEdit.Name = "ViewNameDynamicNameTextEdit";
            ViewNameDynamicNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ViewNameDynamicNameTextEdit.Properties.Buttons"))))});
            ViewNameDynamicNameTextEdit.Properties.HideSelection = false;
            ViewNameDynamicNameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            ViewNameDynamicNameTextEdit.Properties.ShowNullValuePromptWhenFocused = true;
            ViewNameDynamicNameTextEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // FolderGroupControl
            // 
            resources.ApplyResources(FolderGroupControl, "FolderGroupControl");
            FolderGroupControl.Controls.Add(FolderTreeList);
            FolderGroupControl.Name = "FolderGroupControl";
            // 
            // FolderTreeList
            // 
            resources.ApplyResources(FolderTreeList, "FolderTreeList");
            FolderTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { FolderTreeListColumn });
            FolderTreeList.Name = "FolderTreeList";
            FolderTreeList.OptionsBehavior.Editable = false;
            // 
            // FolderTreeListColumn
            // 
            resources.ApplyResources(FolderTreeListColumn, "FolderTreeListColumn");
            FolderTreeListColumn.FieldName = "folderDescription";
            FolderTreeListColumn.Name = "FolderTreeListColumn";
            // 
            // QRCodeGroupControl
            // 
            resources.ApplyResources(QRCodeGroupControl, "QRCodeGroupControl");
            QRCodeGroupControl.Controls.Add(QRCodeImageSizeTextEdit);
            QRCodeGroupControl.Controls.Add(QRCodeImageSizeLabelControl);
            QRCodeGroupControl.Controls.Add(QRCodeHorizontalOffsetTextEdit);
            QRCodeGroupControl.Controls.Add(QRCodeVerticalOffsetTextEdit);
            QRCodeGroupControl.Controls.Add(QRCodeHorizontalOffsetLabelControl);
            QRCodeGroupControl.Controls.Add(QRCodeVerticalOffsetLabelControl);
            QRCodeGroupControl.Controls.Add(QRCodeCheckEdit);
            QRCodeGroupControl.Controls.Add(QRCodeLocationLabelControl);
            QRCodeGroupControl.Controls.Add(QRCodeLocationLookUpEdit);
            QRCodeGroupControl.Name = "QRCodeGroupControl";
            // 
            // QRCodeImageSizeTextEdit
            // 
            resources.ApplyResources(QRCodeImageSizeTextEdit, "QRCodeImageSizeTextEdit");
            QRCodeImageSizeTextEdit.Name = "QRCodeImageSizeTextEdit";
            // 
            // QRCodeImageSizeLabelControl
            // 
            resources.ApplyResources(QRCodeImageSizeLabelControl, "QRCodeImageSizeLabelControl");
            QRCodeImageSizeLabelControl.Name = "QRCodeImageSizeLabelControl";
            // 
            // QRCodeHorizontalOffsetTextEdit
            // 
            resources.ApplyResources(QRCodeHorizontalOffsetTextEdit, "QRCodeHorizontalOffsetTextEdit");
            QRCodeHorizontalOffsetTextEdit.Name = "QRCodeHorizontalOffsetTextEdit";
            // 
            // QRCodeVerticalOffsetTextEdit
            // 
            resources.ApplyResources(QRCodeVerticalOffsetTextEdit, "QRCodeVerticalOffsetTextEdit");
            QRCodeVerticalOffsetTextEdit.Name = "QRCodeVerticalOffsetTextEdit";
            // 
            // QRCodeHorizontalOffsetLabelControl
            // 
            resources.ApplyResources(QRCodeHorizontalOffsetLabelControl, "QRCodeHorizontalOffsetLabelControl");
            QRCodeHorizontalOffsetLabelControl.Name = "QRCodeHorizontalOffsetLabelControl";
            // 
            // QRCodeVerticalOffsetLabelControl
            // 
            resources.ApplyResources(QRCodeVerticalOffsetLabelControl, "QRCodeVerticalOffsetLabelControl");
            QRCodeVerticalOffsetLabelControl.Name = "QRCodeVerticalOffsetLabelControl";
            // 
            // QRCodeCheckEdit
            // 
            resources.ApplyResources(QRCodeCheckEdit, "QRCodeCheckEdit");
            QRCodeCheckEdit.Name = "QRCodeCheckEdit";
            QRCodeCheckEdit.Properties.AllowFocused = false;
            QRCodeCheckEdit.Properties.Caption = resources.GetString("QRCodeCheckEdit.Properties.Caption");
            // 
            // QRCodeLocationLabelControl
            // 
            resources.ApplyResources(QRCodeLocationLabelControl, "QRCodeLocationLabelControl");
            QRCodeLocationLabelControl.Name = "QRCodeLocationLabelControl";
            // 
            // QRCodeLocationLookUpEdit
            // 
            resources.ApplyResources(QRCodeLocationLookUpEdit, "QRCodeLocationLookUpEdit");
            QRCodeLocationLookUpEdit.Name = "QRCodeLocationLookUpEdit";
            QRCodeLocationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("QRCodeLocationLookUpEdit.Properties.Buttons"))))});
            // 
            // LorbenixModelDataExportDestinationConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(QRCodeGroupControl);
            Controls.Add(FolderGroupControl);
            Controls.Add(ViewGroupControl);
            Controls.Add(ProjectNameLabelControl);
            Controls.Add(SheetGroupControl);
            Controls.Add(ConfigurationFormAction);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "LorbenixModelDataExportDestinationConfig";
            ((System.ComponentModel.ISupportInitialize)SheetGroupControl).EndInit();
            SheetGroupControl.ResumeLayout(false);
            SheetGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SheetNameDynamicNameTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SheetIdDynamicNameTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewGroupControl).EndInit();
            ViewGroupControl.ResumeLayout(false);
            ViewGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ViewNameDynamicNameTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FolderGroupControl).EndInit();
            FolderGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)FolderTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeGroupControl).EndInit();
            QRCodeGroupControl.ResumeLayout(false);
            QRCodeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)QRCodeImageSizeTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeHorizontalOffsetTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeVerticalOffsetTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRCodeLocationLookUpEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl SheetNameLabelControl;
        private DevExpress.XtraEditors.LabelControl SheetIdLabelControl;
        private DynamicNameTextEdit SheetNameDynamicNameTextEdit;
        private DynamicNameTextEdit SheetIdDynamicNameTextEdit;
        private DevExpress.XtraEditors.LabelControl ProjectNameLabelControl;
        private DevExpress.XtraEditors.LabelControl ViewNameLabelControl;
        private DynamicNameTextEdit ViewNameDynamicNameTextEdit;
        /// <summary>
        /// Its key field, set in the constructor, is read back through the focused node in
        /// BuildExportData.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList FolderTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn FolderTreeListColumn;
        private DevExpress.XtraEditors.LabelControl QRCodeLocationLabelControl;
        private DevExpress.XtraEditors.LookUpEdit QRCodeLocationLookUpEdit;
        /// <summary>
        /// Its Checked state gates the QR code validation rules and is saved as QRCodeEnabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit QRCodeCheckEdit;
        private DevExpress.XtraEditors.LabelControl QRCodeVerticalOffsetLabelControl;
        private DevExpress.XtraEditors.LabelControl QRCodeHorizontalOffsetLabelControl;
        private DevExpress.XtraEditors.TextEdit QRCodeHorizontalOffsetTextEdit;
        private DevExpress.XtraEditors.TextEdit QRCodeVerticalOffsetTextEdit;
        private DevExpress.XtraEditors.TextEdit QRCodeImageSizeTextEdit;
        private DevExpress.XtraEditors.LabelControl QRCodeImageSizeLabelControl;
        private DevExpress.XtraEditors.GroupControl SheetGroupControl;
        private DevExpress.XtraEditors.GroupControl ViewGroupControl;
        private DevExpress.XtraEditors.GroupControl FolderGroupControl;
        private ConfigurationFormAction ConfigurationFormAction;
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl QRCodeGroupControl;
    }
}
