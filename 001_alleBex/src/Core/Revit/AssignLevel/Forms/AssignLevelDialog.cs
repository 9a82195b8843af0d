/*
 * A modal dialog over the Revit window that lets the user pick a level from a supplied list,
 * choose a scope (project, view or selection) and optionally type an offset. TryPrompt builds the
 * dialog, shows it, reads the three values back, disposes it, and saves the chosen scope in
 * AssignLevelSettings. The constructor seeds the radio group from that saved scope. The offset box
 * is shown only for non-Project scopes and is cleared when hidden, so a hidden box yields no
 * offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Forms.UI;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.AssignLevel.Forms
{
    internal sealed partial class AssignLevelDialog : ValidatableForm
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private LabelControl LevelLabelControl;
        private LabelControl OffsetLabelControl;
        private LookUpEdit LevelLookUpEdit;
        private TextEdit OffsetTextEdit;
        private GroupControl OptionsGroupControl;
        private RadioGroup SelectionOptionsRadioGroup;

        private AssignLevelDialog(IEnumerable<Level> levels)
        {
            InitializeComponent();
            // The items are added before EditValue is set, so the saved scope matches one of these
            // three values.
            SelectionOptionsRadioGroup.Properties.Items.Clear();
            SelectionOptionsRadioGroup.Properties.Items.Add(new RadioGroupItem(AssignLevelSelectionOptions.Project, Properties.Resources.AssignLevelDialog_ProjectOption));
            SelectionOptionsRadioGroup.Properties.Items.Add(new RadioGroupItem(AssignLevelSelectionOptions.View, Properties.Resources.AssignLevelDialog_ViewOption));
            SelectionOptionsRadioGroup.Properties.Items.Add(new RadioGroupItem(AssignLevelSelectionOptions.Selection, Properties.Resources.AssignLevelDialog_SelectionOption));
            SelectionOptionsRadioGroup.EditValue = AssignLevelSettings.Default.SelectionConfiguration;
            ControlExtensions.SetNumericMask(OffsetTextEdit.Properties, DocumentProvider.Document, CultureInfo.CurrentCulture);
            // Levels are keyed by element and shown by Name; a level passed in twice makes
            // ToDictionary throw.
            ControlExtensions.BindLookUpItems(LevelLookUpEdit.Properties, levels.ToDictionary(element => element, element => element.Name), null, StringHolder.Text);
            // This runs once before the handler is attached, so the initial visibility fits the
            // seeded scope.
            UpdateOffsetEditVisibility();
            SelectionOptionsRadioGroup.SelectedIndexChanged += OnSelectedIndexChangedRadioGroup;
            ToolTipController toolTipController = DefaultToolTipController;
            RadioGroup radioGroupItems = SelectionOptionsRadioGroup;
            string[] items = new string[3];
            // Tooltip texts are looked up by value in the order Project, View, Selection; First
            // cannot fail because all three were just added.
            items[0] = SelectionOptionsRadioGroup.Properties.Items.First(item => (AssignLevelSelectionOptions) item.Value == AssignLevelSelectionOptions.Project).Description;
            items[1] = SelectionOptionsRadioGroup.Properties.Items.First(item => (AssignLevelSelectionOptions) item.Value == AssignLevelSelectionOptions.View).Description;
            items[2] = SelectionOptionsRadioGroup.Properties.Items.First(item => (AssignLevelSelectionOptions) item.Value == AssignLevelSelectionOptions.Selection).Description;
            ControlExtensions.ShowToolTip(radioGroupItems, toolTipController, SelectionOptionsRadioGroup, items);
            // This registers a validation rule whose message names the level label.
            OverlayStack.FormFor(this).AddRule(IsLevelSelected, string.Format(Properties.Resources.RequiredFieldMessage, LevelLabelControl.Text));
        }

        /// <summary>
        /// Returns false on any result but OK, leaving the outputs at null, null and Project and
        /// the saved scope unchanged. On OK, offset stays null when the box is empty.
        /// </summary>
        internal static bool TryPrompt(IEnumerable<Level> levels, out Element level, out double? offset, out AssignLevelSelectionOptions option)
        {
            level = null;
            offset = null;
            option = AssignLevelSelectionOptions.Project;
            AssignLevelDialog assignLevelDialog = new AssignLevelDialog(levels);

            try
            {
                assignLevelDialog.Text = new AssignLevelButton().CommandName;
                ControlExtensions.InitializeForm(assignLevelDialog, new AssignLevelButton(), true);

                if (assignLevelDialog.ShowDialog(DocumentProvider.RevitWindow) != DialogResult.OK)
                {
                    return false;
                }

                option = (AssignLevelSelectionOptions) assignLevelDialog.SelectionOptionsRadioGroup.EditValue;
                level = (Element) assignLevelDialog.LevelLookUpEdit.EditValue;
                if (!string.IsNullOrEmpty(assignLevelDialog.OffsetTextEdit.Text))
                {
                    // Non-empty text means an offset was entered; the edit value is unboxed as a
                    // double.
                    offset = new double?((double) assignLevelDialog.OffsetTextEdit.EditValue);
                }
            }
            finally
            {
                assignLevelDialog?.Dispose();
            }

            // This is reached only on OK, so a cancelled dialog never changes the scope the next
            // dialog opens with.
            AssignLevelSettings.Default.SelectionConfiguration = option;

            return true;
        }

        protected override SelectionConfigurationFeatures? SelectionFeatures => new SelectionConfigurationFeatures?(SelectionConfigurationFeatures.AssignLevel);

        /// <summary>
        /// InitializeComponent never assigns components, so the null check keeps this from
        /// throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout is matched by EndInit and ResumeLayout at the end, so
        /// property changes apply together; the constructor needs these controls before it touches
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AssignLevelDialog));
            ConfigurationFormAction = new ConfigurationFormAction();
            LevelLabelControl = new LabelControl();
            OffsetLabelControl = new LabelControl();
            LevelLookUpEdit = new LookUpEdit();
            OffsetTextEdit = new TextEdit();
            OptionsGroupControl = new GroupControl();
            SelectionOptionsRadioGroup = new RadioGroup();
            ((ISupportInitialize) LevelLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize) OffsetTextEdit.Properties).BeginInit();
            ((ISupportInitialize) OptionsGroupControl).BeginInit();
            OptionsGroupControl.SuspendLayout();
            ((ISupportInitialize) SelectionOptionsRadioGroup.Properties).BeginInit();
            SuspendLayout();
            resources.ApplyResources(ConfigurationFormAction, nameof(ConfigurationFormAction));
            ConfigurationFormAction.ExportImportVisible = true;
            ConfigurationFormAction.LogoVisible = true;
            ConfigurationFormAction.Name = nameof(ConfigurationFormAction);
            ConfigurationFormAction.TakeOwnershipVisible = true;
            resources.ApplyResources(LevelLabelControl, nameof(LevelLabelControl));
            LevelLabelControl.Name = nameof(LevelLabelControl);
            resources.ApplyResources(OffsetLabelControl, nameof(OffsetLabelControl));
            OffsetLabelControl.Name = nameof(OffsetLabelControl);
            resources.ApplyResources(LevelLookUpEdit, nameof(LevelLookUpEdit));
            LevelLookUpEdit.Name = nameof(LevelLookUpEdit);
            LevelLookUpEdit.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton((ButtonPredefines) resources.GetObject("ConfigurationFormAction_RepositoryItemsComboBox_Buttons"))
            });
            resources.ApplyResources(OffsetTextEdit, nameof(OffsetTextEdit));
            OffsetTextEdit.Name = nameof(OffsetTextEdit);
            resources.ApplyResources(OptionsGroupControl, nameof(OptionsGroupControl));
            OptionsGroupControl.Controls.Add(SelectionOptionsRadioGroup);
            OptionsGroupControl.Name = nameof(OptionsGroupControl);
            resources.ApplyResources(SelectionOptionsRadioGroup, nameof(SelectionOptionsRadioGroup));
            SelectionOptionsRadioGroup.Name = nameof(SelectionOptionsRadioGroup);
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OptionsGroupControl);
            Controls.Add(OffsetTextEdit);
            Controls.Add(LevelLookUpEdit);
            Controls.Add(OffsetLabelControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(LevelLabelControl);
            Name = nameof(AssignLevelDialog);
            ((ISupportInitialize) LevelLookUpEdit.Properties).EndInit();
            ((ISupportInitialize) OffsetTextEdit.Properties).EndInit();
            ((ISupportInitialize) OptionsGroupControl).EndInit();
            OptionsGroupControl.ResumeLayout(false);
            ((ISupportInitialize) SelectionOptionsRadioGroup.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void OnSelectedIndexChangedRadioGroup(object sender, EventArgs e)
        {
            UpdateOffsetEditVisibility();
        }

        private void UpdateOffsetEditVisibility()
        {
            // For example, choosing View makes the box visible, and choosing Project hides it.
            OffsetTextEdit.Visible = (AssignLevelSelectionOptions) SelectionOptionsRadioGroup.EditValue != AssignLevelSelectionOptions.Project;
            if (!OffsetTextEdit.Visible)
            {
                // Clearing the text makes TryPrompt report a null offset for the Project scope.
                OffsetTextEdit.Text = "";
            }
        }
    }
}
