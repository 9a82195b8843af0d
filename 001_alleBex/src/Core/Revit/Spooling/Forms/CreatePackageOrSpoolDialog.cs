/*
 * Shows a DevExpress dialog that asks for the name of a new package or spool and for optional
 * sheet settings: a title block family, a title block type, and whether to open the sheets. Both
 * public constructors chain into the private one, which builds the controls, sets up validation
 * and sets the initial Open Sheets state. Each public constructor then loads name suggestions and
 * calls PopulateTitleBlock, which fills the family combo from the active document and refills the
 * type combo whenever the family changes. Callers read the result through the read-only
 * properties, which return empty or false sheet values when sheet creation is unchecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class CreatePackageOrSpoolDialog : ValidatableForm
    {
        /// <summary>
        /// Shared setup for both dialog kinds; InitializeComponent must run first because every
        /// control used below is created there.
        /// </summary>
        private CreatePackageOrSpoolDialog(
            string title,
            bool openSheetsChecked)
            : base()
        {
            InitializeComponent();

            Text = title;

            ControlExtensions.InvokeCheckChanged(
                CreateSheetsCheckEdit);
            OpenSheetsCheckEdit.Checked =
                openSheetsChecked;

            // The name is a critical error when it is empty after trimming trailing whitespace, so
            // a name of only spaces such as "   " becomes "" and is rejected; the message is built
            // from the name label's caption.
            Validator
                .CreateEditValidator<DynamicNameTextEdit>(
                    NameDynamicNameTextEdit,
                    LabelRegistry.StatusLabel)
                .AddRule(
                    edit => string.IsNullOrEmpty(
                        NameDynamicNameTextEdit.Text.TrimEnd()) ?
                    string.Format(
                        ValidationMessages.RequiredFieldFormat,
                        NameLabelControl.Text) :
                    null,
                    ErrorType.Critical);

            // The family and type validators are switched on only while Create Sheets is checked.
            Validator
                .CreateEditValidator<ComboBoxEdit>(
                    TitleBlockComboEdit,
                    TitleBlockLabel)
                .SetIsEnabled(
                    () => CreateSheetsCheckEdit.Checked);

            Validator
                .CreateEditValidator<ComboBoxEdit>(
                    TitleBlockTypeComboEdit,
                    TitleBlockTypeLabel)
                .SetIsEnabled(
                    () => CreateSheetsCheckEdit.Checked);
        }

        /// <summary>
        /// Package variant: Open Sheets starts unchecked and IsSpoolDialog stays false.
        /// </summary>
        public CreatePackageOrSpoolDialog(
            string title,
            string spoolName)
            : this(
                title,
                false)
        {
            // Parameter names declared as string constants on PrefabPackageParameterNames are
            // collected so they can be removed from the name suggestions.
            HashSet<string> prefabPackageParamNames = ReflectionExtensions
                .GetConstants<string>(
                    typeof(PrefabPackageParameterNames))
                .ToHashSet();

            // The package selection filter gives the categories whose instance parameter names are
            // offered as name words.
            ConfigureSelectionCommand
                .GetConfigurationData(
                    DocumentProvider.ActiveDocument)
                .CreateSelectionFilter(
                    SelectionConfigurationFeatures.Packages,
                    out SelectionFilter.SelectionFilter selectionFilter);

            NameDynamicNameTextEdit.Properties.AddWords(
                RevitExtensions2.GetParameterNames(
                    DocumentProvider.ActiveDocument,
                    selectionFilter.GetCategories(),
                    ParameterScope.Instance,
                    true,
                    ParameterFilterSlot.CachedParameterFilter)
                .Where(
                    name => !prefabPackageParamNames
                    .Contains(
                        name))
                .ToArray());

            // A null spoolName leaves the field empty, so the required-name rule fails until the
            // user types a name.
            NameDynamicNameTextEdit.Text =
                spoolName ?? "";

            PopulateTitleBlock(
                null,
                StringHolder.Text);
        }

        /// <summary>
        /// Spool variant: Open Sheets starts from the stored user setting, which SaveSettings
        /// writes back.
        /// </summary>
        public CreatePackageOrSpoolDialog(
            string title,
            SpoolGenerationData data)
            : this(
                title,
                GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation)
        {
            // This flag selects the spooling selection features and turns on IsEnabled.
            IsSpoolDialog = true;

            NameDynamicNameTextEdit
                .Properties
                .AddWords(
                    SpoolingExtensions.EnumerateSelectableParameterNames(
                        DocumentProvider.ActiveDocument));

            NameDynamicNameTextEdit.Text =
                data.NextSpoolName ?? "";

            PopulateTitleBlock(
                data.LastSelectedTitleBlock,
                data.LastSelectedTitleBlockType);
        }

        /// <summary>
        /// Trims both ends, while the validation rule trims only the end, so "  A  " is returned as
        /// "A".
        /// </summary>
        public string SpoolName =>
            NameDynamicNameTextEdit.Text.Trim();

        public bool CreateSheets =>
            CreateSheetsCheckEdit.Checked;

        /// <summary>
        /// Returns false whenever sheets are not created, whatever the check box shows.
        /// </summary>
        public bool OpenSheets =>
            CreateSheets ?
            OpenSheetsCheckEdit.Checked :
            false;

        public string TitleBlockName =>
            CreateSheets ?
            TitleBlockComboEdit.Text :
            "";

        public string TitleBlockTypeName =>
            CreateSheets ?
            TitleBlockTypeComboEdit.Text :
            "";

        private bool IsSpoolDialog { get; }

        /// <summary>
        /// Stores the raw check state rather than OpenSheets, so the choice is kept even while
        /// sheet creation is off.
        /// </summary>
        protected override void SaveSettings()
        {
            GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation =
                OpenSheetsCheckEdit.Checked;
        }

        protected override SelectionConfigurationFeatures? SelectionFeatures =>
            IsSpoolDialog ?
            SelectionConfigurationFeatures.Spooling :
            SelectionConfigurationFeatures.Packages;

        public override bool IsEnabled => IsSpoolDialog;

        public override DialogResult ShowConfigurationDialog()
        {
            return SpoolManagerCommand.OpenSpoolConfiguration();
        }

        /// <summary>
        /// The lookup maps each title block family name to its type names and is captured by the
        /// handler below. The handler is attached before the family text is set, so a preselected
        /// family fills the type list before the type preselection runs.
        /// </summary>
        private void PopulateTitleBlock(
            string titleBlockFamilyToSelect,
            string titleBlockTypeToSelect)
        {
            Dictionary<string, string[]> familyLookup = RevitExtensions2
                .MapFamilyToTypeNames(
                    DocumentProvider.ActiveDocument);

            TitleBlockComboEdit
                .SelectedIndexChanged += (sender, e) =>
                {
                    TitleBlockTypeComboEdit.Properties.Items.Clear();

                    // An unknown or blank family gives an empty type list, and the type text falls
                    // back to "".
                    string[] types = familyLookup.GetValueOrDefault(
                        TitleBlockComboEdit.Text,
                        Array.Empty<string>());

                    TitleBlockTypeComboEdit.Properties.Items.AddRange(types);

                    TitleBlockTypeComboEdit.Text =
                        types.FirstOrFallback("");
                };

            TitleBlockComboEdit.Properties.Items.Clear();

            // Families are listed in sorted order, whatever order the lookup returns them in.
            TitleBlockComboEdit.Properties.Items.AddRange(
                familyLookup.Keys
                .OrderBy(name => name)
                .ToArray());

            // The remembered family is selected only if it still exists in the document; otherwise
            // the combo starts blank.
            TitleBlockComboEdit.Text =
                familyLookup.ContainsKey(
                    titleBlockFamilyToSelect ?? "") ?
                titleBlockFamilyToSelect :
                "";

            // The remembered type is kept only if it appears among the types now loaded. For
            // example, if the family has types {T1, T2} and T3 was requested, the text becomes "".
            TitleBlockTypeComboEdit.Text =
                TitleBlockTypeComboEdit
                .Properties
                .Items
                .Cast<string>()
                .Contains(
                    titleBlockTypeToSelect ?? "") ?
                titleBlockTypeToSelect :
                "";
        }

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(
                    typeof(CreatePackageOrSpoolDialog));
            NameLabelControl = new LabelControl();
            TitleBlockGroupControl = new GroupControl();
            TitleBlockTypeComboEdit = new ComboBoxEdit();
            TitleBlockTypeLabel = new LabelControl();
            TitleBlockComboEdit = new ComboBoxEdit();
            TitleBlockLabel = new LabelControl();
            OpenSheetsCheckEdit = new CheckEdit();
            CreateSheetsCheckEdit = new CheckEdit();
            ConfigurationFormAction = new ConfigurationFormAction();
            StartingSpoolNameDynamicNameTextEdit = new DynamicNameTextEdit();
            NameDynamicNameTextEdit = new DynamicNameTextEdit();

            ((ISupportInitialize)TitleBlockGroupControl).BeginInit();
            TitleBlockGroupControl.SuspendLayout();
            ((ISupportInitialize)TitleBlockTypeComboEdit.Properties).BeginInit();
            ((ISupportInitialize)TitleBlockComboEdit.Properties).BeginInit();
            ((ISupportInitialize)OpenSheetsCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)CreateSheetsCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)StartingSpoolNameDynamicNameTextEdit.Properties).BeginInit();
            ((ISupportInitialize)NameDynamicNameTextEdit.Properties).BeginInit();

            this.SuspendLayout();

            // 
            // NameLabelControl
            // 
            resources.ApplyResources(
                NameLabelControl,
                "NameLabelControl");
            NameLabelControl.Name = "NameLabelControl";
            // 
            // TitleBlockGroupControl
            // 
            resources.ApplyResources(
                TitleBlockGroupControl,
                "TitleBlockGroupControl");
            TitleBlockGroupControl.Controls.Add(TitleBlockTypeComboEdit);
            TitleBlockGroupControl.Controls.Add(TitleBlockTypeLabel);
            TitleBlockGroupControl.Controls.Add(TitleBlockComboEdit);
            TitleBlockGroupControl.Controls.Add(TitleBlockLabel);
            TitleBlockGroupControl.Controls.Add(OpenSheetsCheckEdit);
            TitleBlockGroupControl.Controls.Add(CreateSheetsCheckEdit);
            TitleBlockGroupControl.Name = "TitleBlockGroupControl";
            // 
            // TitleBlockTypeComboEdit
            // 
            resources.ApplyResources(
                TitleBlockTypeComboEdit,
                "TitleBlockTypeComboEdit");
            TitleBlockTypeComboEdit.Name = "TitleBlockTypeComboEdit";
            TitleBlockTypeComboEdit.Properties.Buttons.AddRange(
                new EditorButton[]
                {
                    new EditorButton(
                        ButtonPredefines
                    .Combo)
                }
            );
            TitleBlockTypeComboEdit.Properties.TextEditStyle =
                TextEditStyles
                .DisableTextEditor;
            // 
            // TitleBlockTypeLabel
            // 
            resources.ApplyResources(
                TitleBlockTypeLabel,
                "TitleBlockTypeLabel");
            TitleBlockTypeLabel.Name = "TitleBlockTypeLabel";
            // 
            // TitleBlockComboEdit
            // 
            resources.ApplyResources(
                TitleBlockComboEdit,
                "TitleBlockComboEdit");
            TitleBlockComboEdit.Name = "TitleBlockComboEdit";
            TitleBlockComboEdit.Properties.Buttons.AddRange(
                new EditorButton[]
                {
                    new EditorButton(
                        ButtonPredefines
                    .Combo)
                }
            );
            TitleBlockComboEdit.Properties.TextEditStyle =
                TextEditStyles
                .DisableTextEditor;
            // 
            // TitleBlockLabel
            // 
            resources.ApplyResources(
                TitleBlockLabel,
                "TitleBlockLabel");
            TitleBlockLabel.Name = "TitleBlockLabel";
            // 
            // OpenSheetsCheckEdit
            // 
            resources.ApplyResources(
                OpenSheetsCheckEdit,
                "OpenSheetsCheckEdit");
            OpenSheetsCheckEdit.Name = "OpenSheetsCheckEdit";
            OpenSheetsCheckEdit.Properties.AutoWidth =
                true;
            OpenSheetsCheckEdit.Properties.Caption =
                "Open folder after generation.";
            // 
            // CreateSheetsCheckEdit
            // 
            resources.ApplyResources(
                CreateSheetsCheckEdit,
                "CreateSheetsCheckEdit");
            CreateSheetsCheckEdit.Name = "CreateSheetsCheckEdit";
            CreateSheetsCheckEdit.Properties.AutoWidth =
                true;
            CreateSheetsCheckEdit.Properties.Caption =
                "Create iso sheets.";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(
                ConfigurationFormAction,
                "ConfigurationFormAction");
            ConfigurationFormAction.ExportToFileButton.Visible =
                false;
            ConfigurationFormAction.ImportFromFileButton.Visible =
                false;
            ConfigurationFormAction.RestoreDefaultButton.Visible =
                false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.LogoVisible =
                false;
            ConfigurationFormAction.TakeOwnershipVisible =
                true;
            // 
            // StartingSpoolNameDynamicNameTextEdit
            // 
            resources.ApplyResources(
                StartingSpoolNameDynamicNameTextEdit,
                "StartingSpoolNameDynamicNameTextEdit");
            StartingSpoolNameDynamicNameTextEdit.Name = "StartingSpoolNameDynamicNameTextEdit";
            // 
            // NameDynamicNameTextEdit
            // 
            resources.ApplyResources(
                NameDynamicNameTextEdit,
                "NameDynamicNameTextEdit");
            NameDynamicNameTextEdit.Name = "NameDynamicNameTextEdit";
            NameDynamicNameTextEdit.Properties.Buttons.AddRange(
                new EditorButton[]
                {
                    new EditorButton(
                        ButtonPredefines
                    .Combo)
                }
            );
            NameDynamicNameTextEdit.Properties.DontSetTextFromDynamicNameText =
                true;
            NameDynamicNameTextEdit.Properties.DontShowTextInDynamicNameTextControl =
                true;
            NameDynamicNameTextEdit.Properties.NormalTextWillBeUppercase =
                true;
            // 
            // CreatePackageOrSpoolDialog
            // 
            resources.ApplyResources(
                this,
                "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TitleBlockGroupControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(NameLabelControl);
            Controls.Add(NameDynamicNameTextEdit);
            Name = "CreatePackageOrSpoolDialog";

            ((ISupportInitialize)TitleBlockGroupControl).EndInit();
            TitleBlockGroupControl.ResumeLayout(
                false);
            TitleBlockGroupControl.PerformLayout();
            ((ISupportInitialize)TitleBlockTypeComboEdit.Properties).EndInit();
            ((ISupportInitialize)TitleBlockComboEdit.Properties).EndInit();
            ((ISupportInitialize)OpenSheetsCheckEdit.Properties).EndInit();
            ((ISupportInitialize)CreateSheetsCheckEdit.Properties).EndInit();
            ((ISupportInitialize)StartingSpoolNameDynamicNameTextEdit.Properties).EndInit();
            ((ISupportInitialize)NameDynamicNameTextEdit.Properties).EndInit();

            this.ResumeLayout(
                false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        #region Windows Form Designer generated fields

        private IContainer components;
        private LabelControl NameLabelControl;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl TitleBlockGroupControl;
        private CheckEdit OpenSheetsCheckEdit;
        private CheckEdit CreateSheetsCheckEdit;
        private DynamicNameTextEdit StartingSpoolNameDynamicNameTextEdit;
        /// <summary>
        /// Holds the editor whose text feeds SpoolName and the required-name rule; in the designer
        /// it shows typed text in uppercase.
        /// </summary>
        private DynamicNameTextEdit NameDynamicNameTextEdit;
        /// <summary>
        /// Its items are cleared and replaced every time the family selection changes.
        /// </summary>
        private ComboBoxEdit TitleBlockTypeComboEdit;
        private LabelControl TitleBlockTypeLabel;
        private ComboBoxEdit TitleBlockComboEdit;
        private LabelControl TitleBlockLabel;

        #endregion
    }
}
