/*
 * Shows a modal dialog where the user picks a title block family and one of its types, and places
 * a title block family instance in the active Revit document. When the dialog is built, it
 * receives a map from family names to type names. Changing the family selection refills the type
 * list from that map. PromptSheetOptions fills and shows the dialog, and it returns the chosen
 * pair only when the user confirms. SheetGenerationCommand loads the title block family from the
 * content folder, takes its first type and hands it to Revit's interactive placement.
 */
using Autodesk.Revit.Attributes;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using alleBex.UIFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


namespace alleBex.Core.Revit.Sheets.Forms
{
    /// <summary>
    /// Modal form whose only entry point is PromptSheetOptions, because the constructor is private.
    /// </summary>
    internal sealed class GenerateSheetDialog : ValidatableForm
    {
        #region Constructor
        private GenerateSheetDialog(Dictionary<string, string[]> familyLookup)
        {
            this.InitializeComponent();
            // Each family change clears the type list and refills it from the family-to-types map,
            // passing an empty array as the fallback. The first type is preselected, or an empty
            // string is used when there are no types.
            this.TitleBlockComboEdit.SelectedValueChanged += (_, _) =>
            {
                this.TitleBlockTypeComboEdit.Properties.Items.Clear();
                var types = familyLookup.GetOrDefault(this.TitleBlockComboEdit.Text, Array.Empty<string>());
                this.TitleBlockTypeComboEdit.Properties.Items.AddRange(types);
                this.TitleBlockTypeComboEdit.Text = types.FirstOrFallback("");
            };

            this.Validator.CreateEditValidator(this.TitleBlockComboEdit, this.TitleBlockLabel);
            // A type is only validated while a real family is chosen, since the NoTitleBlockTag
            // entry has no types to pick.
            this.Validator.CreateEditValidator(this.TitleBlockTypeComboEdit, this.TitleBlockTypeLabel)
                .SetIsEnabled(() => this.TitleBlockComboEdit.Text != NoTitleBlockTag.Value);
        }

        public static (string titleBlock, string type) PromptSheetOptions(Autodesk.Revit.DB.Document document,
            IWin32Window owner,
            string title,
            string defaultTitleBlock,
            Stream image,
            bool promptSelection = true,
            bool defaultOpenSheets = true)
        {
            var familyNames = document.GetFamilyNames();
            using var dialog = new GenerateSheetDialog(document.MapFamilyToTypeNames());
            dialog.Text = title;
            // Becomes null when the owner is not a ValidatableForm, even though ShowDialog still
            // receives the original owner.
            dialog.Owner = owner as ValidatableForm;
            dialog.InitializeForm(image, null, true);
            // The NoTitleBlockTag entry is added before the family names, so it always sits at the
            // top of the list.
            if (promptSelection)
            {
                _ = dialog.TitleBlockComboEdit.Properties.Items.Add(NoTitleBlockTag.Value);
            }

            dialog.TitleBlockComboEdit.Properties.Items.AddRange(familyNames);
            // The family items are filled before this line so the default can match an existing
            // entry.
            dialog.TitleBlockComboEdit.Text = defaultTitleBlock;
            dialog.OpenSheetsCheckEdit.Checked = Settings.Default.GenerateSheet.OpenSheets;
            // This flag only hides or shows the checkbox; its checked state still comes from the
            // saved setting.
            dialog.OpenSheetsCheckEdit.Visible = defaultOpenSheets;
            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                // The setting is written only on OK, so cancelling leaves the stored preference
                // unchanged.
                Settings.Default.GenerateSheet.OpenSheets = dialog.OpenSheetsCheckEdit.Checked;
                return (dialog.TitleBlockComboEdit.Text,
                    dialog.TitleBlockTypeComboEdit.Text);
            }

            // On cancel both tuple elements are null, which callers can use to tell cancel apart
            // from a choice.
            return default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateSheetDialog));
            this.TitleBlockLabel = new DevExpress.XtraEditors.LabelControl();
            this.TitleBlockComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.OpenSheetsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TitleBlockTypeComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TitleBlockTypeLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)this.TitleBlockComboEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.OpenSheetsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TitleBlockTypeComboEdit.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // TitleBlockLabel
            // 
            resources.ApplyResources(this.TitleBlockLabel, "TitleBlockLabel");
            this.TitleBlockLabel.Name = "TitleBlockLabel";
            // 
            // TitleBlockComboEdit
            // 
            resources.ApplyResources(this.TitleBlockComboEdit, "TitleBlockComboEdit");
            this.TitleBlockComboEdit.Name = "TitleBlockComboEdit";
            this.TitleBlockComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("TitleBlockComboEdit.Properties.Buttons"))});
            this.TitleBlockComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // OpenSheetsCheckEdit
            // 
            resources.ApplyResources(this.OpenSheetsCheckEdit, "OpenSheetsCheckEdit");
            this.OpenSheetsCheckEdit.Name = "OpenSheetsCheckEdit";
            this.OpenSheetsCheckEdit.Properties.AutoWidth = true;
            this.OpenSheetsCheckEdit.Properties.Caption = resources.GetString("OpenSheetsCheckEdit.Properties.Caption");
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = true;
            this.ConfigurationFormAction.ExportImportVisible = true;
            this.ConfigurationFormAction.LogoVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.SpringLeftmostButton = true;
            this.ConfigurationFormAction.TakeOwnershipVisible = true;
            // 
            // TitleBlockTypeComboEdit
            // 
            resources.ApplyResources(this.TitleBlockTypeComboEdit, "TitleBlockTypeComboEdit");
            this.TitleBlockTypeComboEdit.Name = "TitleBlockTypeComboEdit";
            this.TitleBlockTypeComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("TitleBlockTypeComboEdit.Properties.Buttons"))});
            this.TitleBlockTypeComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TitleBlockTypeLabel
            // 
            resources.ApplyResources(this.TitleBlockTypeLabel, "TitleBlockTypeLabel");
            this.TitleBlockTypeLabel.Name = "TitleBlockTypeLabel";
            // 
            // GenerateSheetDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleBlockTypeComboEdit);
            this.Controls.Add(this.TitleBlockTypeLabel);
            this.Controls.Add(this.OpenSheetsCheckEdit);
            this.Controls.Add(this.TitleBlockComboEdit);
            this.Controls.Add(this.TitleBlockLabel);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "GenerateSheetDialog";
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private LabelControl TitleBlockLabel;
        private ComboBoxEdit TitleBlockComboEdit;
        private CheckEdit OpenSheetsCheckEdit;
        private ConfigurationFormAction ConfigurationFormAction;
        private ComboBoxEdit TitleBlockTypeComboEdit;
        private LabelControl TitleBlockTypeLabel;
        #endregion
    }
}

namespace alleBex
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;

    #region Class: SheetGenerationCommand
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class SheetGenerationCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing value shared by all instances; HelpUrl returns null until something
        /// assigns HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;


        #region Public Properties
        protected override string ButtonText => "Generate Titleblocks";

        protected override string DisplayName => "Generate Titleblocks";


        internal static string HelpLinkUrl { get => SheetGenerationCommand.helpLinkUrl; set => SheetGenerationCommand.helpLinkUrl = value; }


        public override string HelpUrl => SheetGenerationCommand.HelpLinkUrl;
        public override Stream IconResource => Assembly.GetExecutingAssembly().OpenEmbeddedResource("alleBex.etility_Tutorials.png");
        #endregion

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            string familyPath = System.IO.Path.Combine(ColorizerSettingsKey.ContentFolder, "Families", "Annotations", "Title Block.rfa");
            // Loads the family from the content folder under Families/Annotations only when the
            // document needs it.
            Family family = document.LoadFamilyIfNeeded("Title Block", familyPath, true, FamilyLoadOptionsRegistry.FamilyLoadOptions);
            // Only the family's first type is placed.
            FamilySymbol symbol = (FamilySymbol)document.GetElement(family.GetFamilySymbolIds().First());
            try
            {
                // Pressing Escape ends placement with OperationCanceledException, which is
                // swallowed so that cancelling counts as success.
                uiDocument.PromptForFamilyInstancePlacement(symbol);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }

            return Result.Succeeded;
        }
    }
    #endregion
}
