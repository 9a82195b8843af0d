/*
 * Holds the options of the rod embed placement in a dialog. The constructor lists every
 * ExtendRodOptions value in the radio group. It binds the reference planes and a length unit mask
 * from the active document, and sets up validators that run only for the option they serve.
 * Assigning Configuration fills the controls and then updates which editors are enabled. Reading
 * Configuration builds a new data object from the current control state. Title, icon and help link
 * are each read from a new RodEmbedPlacementCommand.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// The options screen of the rod embed placement: how far each rod is extended (to the
    /// structure, to a reference plane or by a fixed length), whether the embed depth and the
    /// rounding of the rod embeds are added, and whether the embeds are dimensioned. The mapping
    /// of rod sizes to rod embeds is kept as it was loaded.
    /// </summary>
    internal sealed class RodEmbedConfiguration : ValidatableForm, IConfigurationProvider<RodEmbedConfigurationData>, ICommandInfo
    {
        private IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private GroupControl ExtendRodGroupControl;
        private RadioGroup ExtendRodRadioGroup;
        private LabelControl ReferencePlaneLabelControl;
        private LookUpEdit ReferencePlaneLookUpEdit;
        private LabelControl AdjustLengthLabelControl;
        private TextEdit AdjustLengthTextEdit;
        private GroupControl OptionsGroupControl;
        private CheckEdit UseEmbedDepthCheckEdit;
        private CheckEdit UseRoundingCheckEdit;
        private CheckEdit UseUpperAttachmentCheckEdit;
        private CheckEdit CreateDimensionsCheckEdit;

        /// <summary>
        /// Never shown or edited here. It starts as an empty array, so reading Configuration before
        /// it is assigned gives empty mappings rather than null.
        /// </summary>
        private RodEmbedStructureInsertMapping[] mappings = Array.Empty<RodEmbedStructureInsertMapping>();

        /// <summary>
        /// Carried unchanged from the assigned configuration to the one read back.
        /// </summary>
        private int userSpecific;

        public RodEmbedConfiguration()
        {
            InitializeComponent();

            foreach (ExtendRodOptions option in Enum.GetValues(typeof(ExtendRodOptions)))
            {
                // Each item is labelled by the resource named "ExtendRodOptions_" plus the option
                // name. If that resource is missing, the enum name itself is shown.
                ExtendRodRadioGroup.Properties.Items.Add(new RadioGroupItem(option, HangerResources.ResourceManager.GetString("ExtendRodOptions_" + option) ?? option.ToString()));
            }
            // Keeps the enabled state of the plane and length editors in step with the chosen
            // option as the user changes it.
            ExtendRodRadioGroup.EditValueChanged += (sender, e) => ShowOptionEditors();

            Document document = DocumentProvider.ActiveDocument;
            ControlExtensions.BindReferencePlanes(ReferencePlaneLookUpEdit.Properties, true, document, null);
            ControlExtensions.SetUnitMask(AdjustLengthTextEdit.Properties, document, SpecTypeId.Length);

            // The plane and the length are required only for the option that uses them.
            Validator.CreateEditValidator(ReferencePlaneLookUpEdit, ReferencePlaneLabelControl)
                .SetIsEnabled(() => SelectedOption == ExtendRodOptions.ReferencePlane)
                .RequireNotEmptyLocalized(ReferencePlaneLabelControl.Text);
            Validator.CreateEditValidator(AdjustLengthTextEdit, AdjustLengthLabelControl)
                .SetIsEnabled(() => SelectedOption == ExtendRodOptions.AdjustLength)
                .RequireNotEmptyLocalized(AdjustLengthLabelControl.Text);
        }

        /// <summary>
        /// With no selection, or an edit value that is not an ExtendRodOptions, Structure is
        /// assumed. The validators and ShowOptionEditors then treat an empty group as Structure.
        /// </summary>
        private ExtendRodOptions SelectedOption =>
            ExtendRodRadioGroup.EditValue is ExtendRodOptions option ? option : ExtendRodOptions.Structure;

        public RodEmbedConfigurationData Configuration
        {
            get
            {
                RodEmbedConfigurationData data = new RodEmbedConfigurationData();
                data.ExtendRodOption = SelectedOption;
                data.SelectedReferencePlaneId = ReferencePlaneLookUpEdit.EditValue as string;
                // A null result of the conversion becomes 0.
                data.ManualAdjustLength = AdjustLengthTextEdit.EditValue.GetNullableDouble().GetValueOrDefault();
                data.UseEmbedDepth = UseEmbedDepthCheckEdit.Checked;
                data.UseRounding = UseRoundingCheckEdit.Checked;
                data.UseUpperAttachment = UseUpperAttachmentCheckEdit.Checked;
                data.CreateDimensions = CreateDimensionsCheckEdit.Checked;
                data.RodEmbedStructureInsertMappings = mappings;
                data.UserSpecificAsInt = userSpecific;
                return data;
            }
            set
            {
                ExtendRodRadioGroup.EditValue = value.ExtendRodOption;
                ReferencePlaneLookUpEdit.EditValue = value.SelectedReferencePlaneId;
                AdjustLengthTextEdit.EditValue = value.ManualAdjustLength;
                UseEmbedDepthCheckEdit.Checked = value.UseEmbedDepth;
                UseRoundingCheckEdit.Checked = value.UseRounding;
                UseUpperAttachmentCheckEdit.Checked = value.UseUpperAttachment;
                CreateDimensionsCheckEdit.Checked = value.CreateDimensions;
                // A stored configuration without mappings is kept as an empty array, so the getter
                // never hands back null.
                mappings = value.RodEmbedStructureInsertMappings ?? Array.Empty<RodEmbedStructureInsertMapping>();
                userSpecific = value.UserSpecificAsInt;
                // Called directly so the enabled editors match the loaded option even when the
                // radio group's value did not change.
                ShowOptionEditors();
            }
        }

        /// <summary>
        /// Each read creates a new command just to take its name.
        /// </summary>
        public string Title => new RodEmbedPlacementCommand().CommandName;

        public Stream IconResource => new RodEmbedPlacementCommand().IconResource;

        public string HelpLink => new RodEmbedPlacementCommand().HelpUrl;

        private void ShowOptionEditors()
        {
            // Exactly one of the two editors can be enabled at a time, and neither is enabled for
            // Structure.
            ReferencePlaneLookUpEdit.Enabled = SelectedOption == ExtendRodOptions.ReferencePlane;
            AdjustLengthTextEdit.Enabled = SelectedOption == ExtendRodOptions.AdjustLength;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RodEmbedConfiguration));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ExtendRodGroupControl = new GroupControl();
            ExtendRodRadioGroup = new RadioGroup();
            ReferencePlaneLabelControl = new LabelControl();
            ReferencePlaneLookUpEdit = new LookUpEdit();
            AdjustLengthLabelControl = new LabelControl();
            AdjustLengthTextEdit = new TextEdit();
            OptionsGroupControl = new GroupControl();
            UseEmbedDepthCheckEdit = new CheckEdit();
            UseRoundingCheckEdit = new CheckEdit();
            UseUpperAttachmentCheckEdit = new CheckEdit();
            CreateDimensionsCheckEdit = new CheckEdit();
            SuspendLayout();
            //
            // ConfigurationFormAction
            //
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.Dock = DockStyle.Bottom;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            //
            // ExtendRodGroupControl
            //
            resources.ApplyResources(ExtendRodGroupControl, "ExtendRodGroupControl");
            ExtendRodGroupControl.Controls.Add(ExtendRodRadioGroup);
            ExtendRodGroupControl.Controls.Add(ReferencePlaneLabelControl);
            ExtendRodGroupControl.Controls.Add(ReferencePlaneLookUpEdit);
            ExtendRodGroupControl.Controls.Add(AdjustLengthLabelControl);
            ExtendRodGroupControl.Controls.Add(AdjustLengthTextEdit);
            ExtendRodGroupControl.Dock = DockStyle.Top;
            ExtendRodGroupControl.Name = "ExtendRodGroupControl";
            resources.ApplyResources(ExtendRodRadioGroup, "ExtendRodRadioGroup");
            ExtendRodRadioGroup.Name = "ExtendRodRadioGroup";
            resources.ApplyResources(ReferencePlaneLabelControl, "ReferencePlaneLabelControl");
            ReferencePlaneLabelControl.Name = "ReferencePlaneLabelControl";
            resources.ApplyResources(ReferencePlaneLookUpEdit, "ReferencePlaneLookUpEdit");
            ReferencePlaneLookUpEdit.Name = "ReferencePlaneLookUpEdit";
            resources.ApplyResources(AdjustLengthLabelControl, "AdjustLengthLabelControl");
            AdjustLengthLabelControl.Name = "AdjustLengthLabelControl";
            resources.ApplyResources(AdjustLengthTextEdit, "AdjustLengthTextEdit");
            AdjustLengthTextEdit.Name = "AdjustLengthTextEdit";
            //
            // OptionsGroupControl
            //
            resources.ApplyResources(OptionsGroupControl, "OptionsGroupControl");
            OptionsGroupControl.Controls.Add(UseEmbedDepthCheckEdit);
            OptionsGroupControl.Controls.Add(UseRoundingCheckEdit);
            OptionsGroupControl.Controls.Add(UseUpperAttachmentCheckEdit);
            OptionsGroupControl.Controls.Add(CreateDimensionsCheckEdit);
            OptionsGroupControl.Dock = DockStyle.Top;
            OptionsGroupControl.Name = "OptionsGroupControl";
            resources.ApplyResources(UseEmbedDepthCheckEdit, "UseEmbedDepthCheckEdit");
            UseEmbedDepthCheckEdit.Name = "UseEmbedDepthCheckEdit";
            UseEmbedDepthCheckEdit.Properties.Caption = resources.GetString("UseEmbedDepthCheckEdit.Properties.Caption");
            resources.ApplyResources(UseRoundingCheckEdit, "UseRoundingCheckEdit");
            UseRoundingCheckEdit.Name = "UseRoundingCheckEdit";
            UseRoundingCheckEdit.Properties.Caption = resources.GetString("UseRoundingCheckEdit.Properties.Caption");
            resources.ApplyResources(UseUpperAttachmentCheckEdit, "UseUpperAttachmentCheckEdit");
            UseUpperAttachmentCheckEdit.Name = "UseUpperAttachmentCheckEdit";
            UseUpperAttachmentCheckEdit.Properties.Caption = resources.GetString("UseUpperAttachmentCheckEdit.Properties.Caption");
            resources.ApplyResources(CreateDimensionsCheckEdit, "CreateDimensionsCheckEdit");
            CreateDimensionsCheckEdit.Name = "CreateDimensionsCheckEdit";
            CreateDimensionsCheckEdit.Properties.Caption = resources.GetString("CreateDimensionsCheckEdit.Properties.Caption");
            //
            // RodEmbedConfiguration
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OptionsGroupControl);
            Controls.Add(ExtendRodGroupControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RodEmbedConfiguration";
            ResumeLayout(false);
        }
    }
}
