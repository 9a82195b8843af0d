/*
 * A DevExpress dialog that reads dimension families and types from the active Revit document and
 * maps quick dimensioning options to and from a QuickDimensionConfigurationData object. The
 * constructor loads the dimension types once and fills the family list. A family change then
 * refills the type list from that cached array. The DialogData getter builds a new settings object
 * from the controls, and the setter pushes one back into them. The interface Configuration
 * property forwards to DialogData in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using alleBex.Core.Revit.Dimensioning;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex.Core.Revit.QuickTools.Forms;

/// <summary>
/// Dialog for configuring quick dimensioning settings before execution.
/// Implements split dimension style controls (Type + Family) and new edge selection options.
/// </summary>
internal sealed class QuickDimensionConfigurationDialog
    : ValidatableForm, IConfigurationProvider<QuickDimensionConfigurationData>, ICommandInfo
{
    private System.ComponentModel.IContainer? components;

    public QuickDimensionConfigurationDialog()
    {
        InitializeComponent();

        ControlExtensions.SetSuperTip(CenterToCenterCheckEdit,
            "Dimensions from midpoint of one element to midpoint of another.\nUseful for aligning dimensions through centers of walls, ducts, pipes, etc.\nNo preference is given to either the left/right or top/bottom of elements.", CenterToCenterCheckEdit.Text, null);
        ControlExtensions.SetSuperTip(CenterToEdgeCheckEdit,
            "Dimensions from the midpoint of each element to its closest edge.\nCreates dimensions that reference the middle of one element and edge of another.\nCan help clean up duplicate string lines aligned through wall centers.", CenterToEdgeCheckEdit.Text, null);
        ControlExtensions.SetSuperTip(EdgeToEdgeCheckEdit,
            "Dimensions from outer bounding edges of elements.\nEnsures strings fit around outermost edges of selected elements.\nNo preference is given to left/right or top/bottom.", EdgeToEdgeCheckEdit.Text, null);

        foreach (BaseControl control in new BaseControl[] { MaxElementsLabelControl, MaxElementsSpinEdit })
        {
            // The label and the spin editor both show the spin editor's tooltip.
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, MaxElementsSpinEdit, Array.Empty<string>());
        }

        // All CheckEdit children of the method group, searched recursively, get the same
        // RadioGroupIndex, so checking one method unchecks the others. The info label is a
        // LabelControl and is skipped.
        foreach (CheckEdit checkEdit in ControlFinder.GetChildControls(DimensionMethodGroupControl, true).OfType<CheckEdit>())
        {
            checkEdit.Properties.RadioGroupIndex = 1;
        }

        // The types are read once here and captured by the handler below, so types added to the
        // document while the dialog is open do not appear.
        DimensionType[] dimensionTypes = RevitExtensions2.GetDimensionTypes(DocumentProvider.ActiveDocument).ToArray();

        DimensionFamilyComboBoxEdit.Properties.Items.Clear();
        // Family names are deduplicated and sorted, so several types sharing one family yield a
        // single entry.
        DimensionFamilyComboBoxEdit.Properties.Items.AddRange(
            dimensionTypes.Select(dt => dt.FamilyName).Distinct().OrderBy(fn => fn).ToArray());

        // Each family change clears and rebuilds the type list. Otherwise types from the
        // previously chosen family would remain selectable.
        DimensionFamilyComboBoxEdit.SelectedIndexChanged += (_, _) =>
        {
            DimensionTypeComboBoxEdit.Properties.Items.Clear();

            DevExpress.XtraEditors.Controls.ComboBoxItemCollection dimensionTypeComboBoxItems 
                = DimensionTypeComboBoxEdit.Properties.Items;

            // Only types in the chosen family are kept, their names are deduplicated, and a type
            // named exactly like the family is dropped. For example, family "Linear" with types
            // "Linear" and "Arch" lists only "Arch".
            dimensionTypeComboBoxItems.AddRange(
                dimensionTypes.Where(dt => IsInFamily(dt))
                              .Select(dt => dt.Name).Distinct().Where(nm => IsNotFamilyName(nm))
                .OrderBy(fn => fn)
                .ToArray());
        };

        Validator.CreateEditValidator(DimensionFamilyComboBoxEdit, FamilyLabel);
        Validator.CreateEditValidator(DimensionTypeComboBoxEdit, TypeLabel);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
        global::System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(QuickDimensionConfigurationDialog));
        this.ConfigurationFormAction = new ConfigurationFormAction();
        this.DimensionStyleGroupControl = new GroupControl();
        this.TypeLabel = new LabelControl();
        this.FamilyLabel = new LabelControl();
        this.DimensionTypeComboBoxEdit = new ComboBoxEdit();
        this.DimensionFamilyComboBoxEdit = new ComboBoxEdit();
        this.ContinuousCheckEdit = new CheckEdit();
        this.DimensionMethodGroupControl = new GroupControl();
        this.DimensionMethodInfoLabel = new LabelControl();
        this.CenterToCenterCheckEdit = new CheckEdit();
        this.EdgeToEdgeCheckEdit = new CheckEdit();
        this.CenterToEdgeCheckEdit = new CheckEdit();
        this.OptionsGroupControl = new GroupControl();
        this.MaxElementsSpinEdit = new SpinEdit();
        this.MaxElementsLabelControl = new LabelControl();
        this.PromptForLocationCheckEdit = new CheckEdit();
        this.SelectEdgesCheckEdit = new CheckEdit();
        this.SelectLinkedCheckEdit = new CheckEdit();
        ((ISupportInitialize)(this.DimensionStyleGroupControl)).BeginInit();
        this.DimensionStyleGroupControl.SuspendLayout();
        ((ISupportInitialize)(this.DimensionTypeComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.DimensionFamilyComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.ContinuousCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.DimensionMethodGroupControl)).BeginInit();
        this.DimensionMethodGroupControl.SuspendLayout();
        ((ISupportInitialize)(this.CenterToCenterCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.EdgeToEdgeCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.CenterToEdgeCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
        this.OptionsGroupControl.SuspendLayout();
        ((ISupportInitialize)(this.MaxElementsSpinEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.PromptForLocationCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.SelectEdgesCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.SelectLinkedCheckEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // ConfigurationFormAction
        // 
        resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
        this.ConfigurationFormAction.Name = "ConfigurationFormAction";
        this.ConfigurationFormAction.TakeOwnershipVisible = true;
        // 
        // DimensionStyleGroupControl
        // 
        resources.ApplyResources(this.DimensionStyleGroupControl, "DimensionStyleGroupControl");
        this.DimensionStyleGroupControl.Controls.Add(this.TypeLabel);
        this.DimensionStyleGroupControl.Controls.Add(this.FamilyLabel);
        this.DimensionStyleGroupControl.Controls.Add(this.DimensionTypeComboBoxEdit);
        this.DimensionStyleGroupControl.Controls.Add(this.DimensionFamilyComboBoxEdit);
        this.DimensionStyleGroupControl.Name = "DimensionStyleGroupControl";
        // 
        // TypeLabel
        // 
        resources.ApplyResources(this.TypeLabel, "TypeLabel");
        this.TypeLabel.Name = "TypeLabel";
        // 
        // FamilyLabel
        // 
        resources.ApplyResources(this.FamilyLabel, "FamilyLabel");
        this.FamilyLabel.Name = "FamilyLabel";
        // 
        // DimensionTypeComboBoxEdit
        // 
        resources.ApplyResources(this.DimensionTypeComboBoxEdit, "DimensionTypeComboBoxEdit");
        this.DimensionTypeComboBoxEdit.Name = "DimensionTypeComboBoxEdit";
        this.DimensionTypeComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.DimensionTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // DimensionFamilyComboBoxEdit
        // 
        resources.ApplyResources(this.DimensionFamilyComboBoxEdit, "DimensionFamilyComboBoxEdit");
        this.DimensionFamilyComboBoxEdit.Name = "DimensionFamilyComboBoxEdit";
        this.DimensionFamilyComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.DimensionFamilyComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // ContinuousCheckEdit
        // 
        resources.ApplyResources(this.ContinuousCheckEdit, "ContinuousCheckEdit");
        this.ContinuousCheckEdit.Name = "ContinuousCheckEdit";
        this.ContinuousCheckEdit.Properties.AutoWidth = true;
        this.ContinuousCheckEdit.Properties.Caption = resources.GetString("ContinuousCheckEdit.Properties.Caption");
        // 
        // DimensionMethodGroupControl
        // 
        this.DimensionMethodGroupControl.Controls.Add(this.DimensionMethodInfoLabel);
        this.DimensionMethodGroupControl.Controls.Add(this.CenterToCenterCheckEdit);
        this.DimensionMethodGroupControl.Controls.Add(this.EdgeToEdgeCheckEdit);
        this.DimensionMethodGroupControl.Controls.Add(this.CenterToEdgeCheckEdit);
        resources.ApplyResources(this.DimensionMethodGroupControl, "DimensionMethodGroupControl");
        this.DimensionMethodGroupControl.Name = "DimensionMethodGroupControl";
        // 
        // DimensionMethodInfoLabel
        // 
        this.DimensionMethodInfoLabel.Appearance.FontStyleDelta = FontStyle.Italic;
        this.DimensionMethodInfoLabel.Appearance.Options.UseFont = true;
        resources.ApplyResources(this.DimensionMethodInfoLabel, "DimensionMethodInfoLabel");
        this.DimensionMethodInfoLabel.Name = "DimensionMethodInfoLabel";
        // 
        // CenterToCenterCheckEdit
        // 
        resources.ApplyResources(this.CenterToCenterCheckEdit, "CenterToCenterCheckEdit");
        this.CenterToCenterCheckEdit.Name = "CenterToCenterCheckEdit";
        this.CenterToCenterCheckEdit.Properties.AutoWidth = true;
        this.CenterToCenterCheckEdit.Properties.Caption = resources.GetString("CenterToCenterCheckEdit.Properties.Caption");
        this.CenterToCenterCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        this.CenterToCenterCheckEdit.Properties.RadioGroupIndex = 0;
        this.CenterToCenterCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // EdgeToEdgeCheckEdit
        // 
        resources.ApplyResources(this.EdgeToEdgeCheckEdit, "EdgeToEdgeCheckEdit");
        this.EdgeToEdgeCheckEdit.Name = "EdgeToEdgeCheckEdit";
        this.EdgeToEdgeCheckEdit.Properties.AutoWidth = true;
        this.EdgeToEdgeCheckEdit.Properties.Caption = resources.GetString("EdgeToEdgeCheckEdit.Properties.Caption");
        this.EdgeToEdgeCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        this.EdgeToEdgeCheckEdit.Properties.RadioGroupIndex = 0;
        this.EdgeToEdgeCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // CenterToEdgeCheckEdit
        // 
        resources.ApplyResources(this.CenterToEdgeCheckEdit, "CenterToEdgeCheckEdit");
        this.CenterToEdgeCheckEdit.Name = "CenterToEdgeCheckEdit";
        this.CenterToEdgeCheckEdit.Properties.AutoWidth = true;
        this.CenterToEdgeCheckEdit.Properties.Caption = resources.GetString("CenterToEdgeCheckEdit.Properties.Caption");
        this.CenterToEdgeCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        this.CenterToEdgeCheckEdit.Properties.RadioGroupIndex = 0;
        this.CenterToEdgeCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // OptionsGroupControl
        // 
        resources.ApplyResources(this.OptionsGroupControl, "OptionsGroupControl");
        this.OptionsGroupControl.Controls.Add(this.MaxElementsSpinEdit);
        this.OptionsGroupControl.Controls.Add(this.MaxElementsLabelControl);
        this.OptionsGroupControl.Controls.Add(this.PromptForLocationCheckEdit);
        this.OptionsGroupControl.Controls.Add(this.SelectEdgesCheckEdit);
        this.OptionsGroupControl.Controls.Add(this.SelectLinkedCheckEdit);
        this.OptionsGroupControl.Name = "OptionsGroupControl";
        // 
        // MaxElementsSpinEdit
        // 
        resources.ApplyResources(this.MaxElementsSpinEdit, "MaxElementsSpinEdit");
        this.MaxElementsSpinEdit.Name = "MaxElementsSpinEdit";
        this.MaxElementsSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.MaxElementsSpinEdit.Properties.IsValueInEditTextChanged = true;
        this.MaxElementsSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        this.MaxElementsSpinEdit.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
        // 
        // MaxElementsLabelControl
        // 
        resources.ApplyResources(this.MaxElementsLabelControl, "MaxElementsLabelControl");
        this.MaxElementsLabelControl.Name = "MaxElementsLabelControl";
        // 
        // PromptForLocationCheckEdit
        // 
        resources.ApplyResources(this.PromptForLocationCheckEdit, "PromptForLocationCheckEdit");
        this.PromptForLocationCheckEdit.Name = "PromptForLocationCheckEdit";
        this.PromptForLocationCheckEdit.Properties.AutoWidth = true;
        this.PromptForLocationCheckEdit.Properties.Caption = resources.GetString("PromptForLocationCheckEdit.Properties.Caption");
        this.PromptForLocationCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // SelectEdgesCheckEdit
        // 
        resources.ApplyResources(this.SelectEdgesCheckEdit, "SelectEdgesCheckEdit");
        this.SelectEdgesCheckEdit.Name = "SelectEdgesCheckEdit";
        this.SelectEdgesCheckEdit.Properties.AutoWidth = true;
        this.SelectEdgesCheckEdit.Properties.Caption = resources.GetString("SelectEdgesCheckEdit.Properties.Caption");
        this.SelectEdgesCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // SelectLinkedCheckEdit
        // 
        resources.ApplyResources(this.SelectLinkedCheckEdit, "SelectLinkedCheckEdit");
        this.SelectLinkedCheckEdit.Name = "SelectLinkedCheckEdit";
        this.SelectLinkedCheckEdit.Properties.AutoWidth = true;
        this.SelectLinkedCheckEdit.Properties.Caption = resources.GetString("SelectLinkedCheckEdit.Properties.Caption");
        this.SelectLinkedCheckEdit.ToolTipController = this.DefaultToolTipController;
        // 
        // QuickDimensionConfigurationDialog
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.Controls.Add(this.OptionsGroupControl);
        this.Controls.Add(this.DimensionMethodGroupControl);
        this.Controls.Add(this.ContinuousCheckEdit);
        this.Controls.Add(this.DimensionStyleGroupControl);
        this.Controls.Add(this.ConfigurationFormAction);
        this.Name = "QuickDimensionConfigurationDialog";
        ((ISupportInitialize)(this.DimensionStyleGroupControl)).EndInit();
        this.DimensionStyleGroupControl.ResumeLayout(false);
        this.DimensionStyleGroupControl.PerformLayout();
        ((ISupportInitialize)(this.DimensionTypeComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.DimensionFamilyComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.ContinuousCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.DimensionMethodGroupControl)).EndInit();
        this.DimensionMethodGroupControl.ResumeLayout(false);
        this.DimensionMethodGroupControl.PerformLayout();
        ((ISupportInitialize)(this.CenterToCenterCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.EdgeToEdgeCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.CenterToEdgeCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.OptionsGroupControl)).EndInit();
        this.OptionsGroupControl.ResumeLayout(false);
        this.OptionsGroupControl.PerformLayout();
        ((ISupportInitialize)(this.MaxElementsSpinEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.PromptForLocationCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.SelectEdgesCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.SelectLinkedCheckEdit.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// These fields are assigned in InitializeComponent, which the constructor calls first; null!
    /// only silences the nullable warning until then.
    /// </summary>
    private ConfigurationFormAction ConfigurationFormAction = null!;
    private GroupControl DimensionStyleGroupControl = null!;
    private LabelControl TypeLabel = null!;
    private LabelControl FamilyLabel = null!;
    private ComboBoxEdit DimensionTypeComboBoxEdit = null!;
    private ComboBoxEdit DimensionFamilyComboBoxEdit = null!;
    private CheckEdit ContinuousCheckEdit = null!;

    private GroupControl DimensionMethodGroupControl = null!;
    private GroupControl OptionsGroupControl = null!;
    private CheckEdit SelectEdgesCheckEdit = null!;
    private CheckEdit SelectLinkedCheckEdit = null!;

    private CheckEdit CenterToCenterCheckEdit = null!;
    private CheckEdit EdgeToEdgeCheckEdit = null!;
    private CheckEdit CenterToEdgeCheckEdit = null!;
    private CheckEdit PromptForLocationCheckEdit = null!;
    private LabelControl MaxElementsLabelControl = null!;
    private SpinEdit MaxElementsSpinEdit = null!;
    private LabelControl DimensionMethodInfoLabel = null!;

    /// <summary>
    /// Gets the selection features offered by this dialog.
    /// </summary>
    protected override SelectionConfigurationFeatures? SelectionFeatures => SelectionConfigurationFeatures.QuickDimension;

    /// <summary>
    /// Gets or sets the configured dimension settings.
    /// </summary>
    public QuickDimensionConfigurationData DialogData
    {
        get
        {
            QuickDimensionConfigurationData configurationSettings = new();
            configurationSettings.DimensionFamilyName = DimensionFamilyComboBoxEdit.Text;
            configurationSettings.DimensionTypeName = DimensionTypeComboBoxEdit.Text;
            // The checks are tested in a fixed order: center-to-center first, then center-to-edge,
            // and anything else falls back to EdgeToEdge. That includes the case where no method
            // is checked.
            configurationSettings.DimensionMethod = (CenterToCenterCheckEdit.Checked)
                ? DimensionRefPointType.CenterToCenter
                : (CenterToEdgeCheckEdit.Checked)
                    ? DimensionRefPointType.CenterToEdge
                    : DimensionRefPointType.EdgeToEdge;
            configurationSettings.SelectEdges = SelectEdgesCheckEdit.Checked;

            configurationSettings.SelectLinkedModelOrigins = SelectLinkedCheckEdit.Checked;
            configurationSettings.PromptForDimensionLocation = PromptForLocationCheckEdit.Checked;
            // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so 4.5
            // becomes 4. The spin editor itself is bounded to 2 through 100.
            configurationSettings.MaxElementsPerString = Convert.ToInt32(MaxElementsSpinEdit.Value);
            configurationSettings.ContinuousDimension = ContinuousCheckEdit.Checked;

            return configurationSettings;
        }

        set
        {
            // The family is set before the type because the type list depends on the selected
            // family.
            DimensionFamilyComboBoxEdit.Text = value.DimensionFamilyName;
            // The type name is applied only if the type list already contains it. Otherwise the
            // type box keeps its current text rather than showing a type outside the list.
            if (DimensionTypeComboBoxEdit.Properties.Items.Contains(value.DimensionTypeName))
            {
                DimensionTypeComboBoxEdit.Text = value.DimensionTypeName;
            }

            // All three checks are assigned from the same value, so exactly one is checked for a
            // defined method. For a value matching none of them, all three are cleared, and the
            // getter would then report EdgeToEdge.
            CenterToCenterCheckEdit.Checked = value.DimensionMethod == DimensionRefPointType.CenterToCenter;
            CenterToEdgeCheckEdit.Checked = value.DimensionMethod == DimensionRefPointType.CenterToEdge;
            EdgeToEdgeCheckEdit.Checked = value.DimensionMethod == DimensionRefPointType.EdgeToEdge;

            SelectEdgesCheckEdit.Checked = value.SelectEdges;
            SelectLinkedCheckEdit.Checked = value.SelectLinkedModelOrigins;
            PromptForLocationCheckEdit.Checked = value.PromptForDimensionLocation;

            MaxElementsSpinEdit.EditValue = value.MaxElementsPerString;
            ContinuousCheckEdit.Checked = value.ContinuousDimension;
        }
    }

    /// <summary>
    /// Because this forwards to DialogData, every read builds a fresh settings object from the
    /// current control state.
    /// </summary>
    QuickDimensionConfigurationData IConfigurationProvider<QuickDimensionConfigurationData>.Configuration
    {
        get => DialogData;
        set => DialogData = value;
    }

    /// <summary>
    /// Gets the dialog title text.
    /// </summary>
    public string Title => new DialogResources().ToolTitleText;

    /// <summary>
    /// Gets the help link URL for this dialog.
    /// </summary>
    public string HelpLink => new DialogResources().HelpLink;

    /// <summary>
    /// Gets the icon resource for this dialog.
    /// </summary>
    public Stream IconResource => new DialogResources().IconResource;

    /// <summary>
    /// This compares against the family combo's current text, so it must run after the family
    /// selection has changed.
    /// </summary>
    private bool IsInFamily(DimensionType dimensionType) => dimensionType.FamilyName == DimensionFamilyComboBoxEdit.Text;

    /// <summary>
    /// This excludes a type whose name equals the selected family name, using an exact,
    /// case-sensitive string comparison.
    /// </summary>
    private bool IsNotFamilyName(string typeName) => typeName != DimensionFamilyComboBoxEdit.Text;
}
