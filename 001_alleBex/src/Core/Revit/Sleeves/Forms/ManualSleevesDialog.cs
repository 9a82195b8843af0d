/*
 * Shows a dialog for placing sleeves or box-outs by hand, where the constructor's flag picks the
 * mode, the caption texts and whether the round or the rectangular predefined list is offered. The
 * constructor loads the sleeve configuration, wires the combo and text editors and registers
 * validators. The Load handler then restores the last values entered in the same mode, and picking
 * a predefined entry copies its family, type and sizes into the editors. Entered values are kept
 * per mode in a static dictionary shared by all instances, while the unfiltered-view choice is
 * written back to the document only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Revit.Properties;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Sleeves.Forms;

/// <summary>
///     UI interface of manual added MEP sleeve info form.
/// </summary>
internal sealed partial class ManualSleevesDialog : ValidatableForm
{
    public ManualSleevesDialog(bool boxOutMode)
    {
        InitializeComponent();

        this.BoxOutMode = boxOutMode;

        // The title, family and type captions are used as format strings, so any placeholder in
        // them receives the mode name.
        var modeName = BoxOutMode ? Properties.Resources.BoxOuts : Properties.Resources.Sleeves;

        this.Text = string.Format(this.Text, modeName);

        this.FamilyLabel.Text = string.Format(this.FamilyLabel.Text, modeName);
        this.TypeLabel.Text = string.Format(this.TypeLabel.Text, modeName);
        if (BoxOutMode)
        {
            HostNotRequiredCheckEdit.Text = Properties.Resources.BoxOutHostNotRequired;
            ManualGroupControl.Text = Properties.Resources.ManualBoxOut;
        }

        // LoadData fills the configuration and the predefined item list before any of the handlers
        // below are attached.
        this.LoadData();

        PredefinedRulesComboBoxEdit.Properties.TextEditStyle =
            TextEditStyles.DisableTextEditor;
        // Both the closed editor and each dropdown row go through GetDisplayText, so entries show
        // their CreateDisplayText result.
        PredefinedRulesComboBoxEdit.CustomDisplayText += (_, e) =>
            e.DisplayText =
                GetDisplayText(e.Value);
        PredefinedRulesComboBoxEdit.Properties.CustomItemDisplayText += (_, e) =>
            e.DisplayText =
                GetDisplayText(e.Value);
        PredefinedRulesComboBoxEdit.SelectedValueChanged += SelectExistingSleeveStyle;

        // Each call only blocks typing and subscribes SynchronizeListValues, so any change of
        // family or type selection refreshes the size fields.
        foreach (var comboBoxEdit in new[] { FamilyComboBoxEdit, TypeComboBoxEdit })
        {
            LoadTypesByFamilySelection(comboBoxEdit);
        }

        foreach (var textEdit in new[] { this.WidthTextEdit, this.HeightTextEdit, this.LengthTextEdit })
        {
            // The size editors use the document's length units and start at 0.0, so they hold a
            // number before the Load handler restores the last entries.
            textEdit.Properties.SetUnitMask(DocumentProvider.Document, Autodesk.Revit.DB.SpecTypeId.Length);
            textEdit.EditValue = 0.0;
        }

        this.EvaluateInsulationCheckEdit.Visible = HasInsulationEvaluationOption.Value;

        // Load runs after this constructor, so the remembered values replace the defaults set
        // above.
        this.Load += ManualSleevesDialog_Load;
        this.FormClosed += ManualSleevesDialog_FormClosed;

        this.Validator.CreateEditValidator(this.PredefinedRulesComboBoxEdit, null);

        this.Validator.CreateEditValidator(this.FamilyComboBoxEdit, this.FamilyLabel);
        this.Validator.CreateEditValidator(this.TypeComboBoxEdit, this.TypeLabel);

        this.Validator.CreateEditValidator(this.WidthTextEdit, null)
            .AddComparisonRule(true, this.WidthLabel.Text);

        // The height check is switched on only while HeightTextEdit is visible.
        this.Validator.CreateEditValidator(this.HeightTextEdit, null)
            .AddComparisonRule(true, this.HeightLabel.Text)
            .SetIsEnabled(this.ShouldRectangularBeVisibleOnHeightTextbox);

        this.Validator.CreateEditValidator(this.LengthTextEdit, null)
            .AddRule(this.ShouldLengthBeHighlighted, ErrorType.None);
    }

    static ManualSleevesDialog()
    {
        // Keyed by BoxOutMode, so sleeve and box-out entries are remembered separately and outlive
        // a single dialog instance.
        LastEnteredValues = new Dictionary<bool, ManualSleeveParameters>();
        // Read in the constructor to decide whether the evaluate-insulation checkbox is shown.
        HasInsulationEvaluationOption =
            new Setting<bool>(StringResource.ReadString(25953), false, false, null, null);
    }

    private static Dictionary<bool, ManualSleeveParameters> LastEnteredValues { get; }

    protected override SelectionConfigurationFeatures? SelectionFeatures
        => SelectionConfigurationFeatures.Sleeves;

    public override bool IsEnabled => false;

    internal static Setting<bool> HasInsulationEvaluationOption { get; }

    public override DialogResult ShowConfigurationDialog()
        => DocumentProvider.Document.ShowConfigurationForm<SleevesConfigurationData>();

    #region Prefill

    /// <summary>
    /// Box-out mode offers the rectangular list and sleeve mode the round one; the items are
    /// cleared first so a repeated call does not duplicate them.
    /// </summary>
    public override void LoadData()
    {
        Configuration = DocumentProvider.Document.LoadConfiguration<SleevesConfigurationData>();

        ForceUnfilteredViewCheckEdit.Checked = Configuration.ForceUnfilteredView;

        this.Predefined = !this.BoxOutMode
            ? Configuration.Round
            : Configuration.Rectangular;

        this.PredefinedRulesComboBoxEdit.Properties.Items.Clear();
        this.PredefinedRulesComboBoxEdit.Properties.Items.AddRange(this.Predefined);
    }

    private Dictionary<string, string[]> FamilyTypeMap { get; set; }

    private ISleeveParameters[] Predefined { get; set; }

    private bool BoxOutMode { get; }

    private bool RectangularSelected { get; set; }

    public SleevesConfigurationData Configuration { get; private set; }

    public bool ForceUnfilteredView => ForceUnfilteredViewCheckEdit.Checked;

    /// <summary>
    /// Only an OK close copies the checkbox into Configuration and stores it in the document; any
    /// other result leaves the stored configuration as it was.
    /// </summary>
    private void ManualSleevesDialog_FormClosed(object senser, FormClosedEventArgs e)
    {
        if (DialogResult != DialogResult.OK)
        {
            return;
        }

        Configuration.ForceUnfilteredView = ForceUnfilteredView;
        DocumentProvider.Document.StoreInDocument(Configuration);
    }

    private void ManualSleevesDialog_Load(object senser, EventArgs e)
    {
        // With nothing remembered for this mode, a fresh ManualSleeveParameters supplies the
        // values.
        var lastInfo = LastEnteredValues.GetValueOrDefault(this.BoxOutMode, new ManualSleeveParameters());

        HostNotRequiredCheckEdit.Checked = lastInfo.RoundHole;

        this.EvaluateInsulationCheckEdit.Checked = lastInfo.EvaluateInsulation;
        // One field serves two values: with RoundHole true and RoundExtension 50 it shows 50,
        // otherwise it shows Length.
        this.LengthTextEdit.EditValue = lastInfo.RoundHole ? lastInfo.RoundExtension : lastInfo.Length;
        this.WidthTextEdit.EditValue = lastInfo.Width;
        this.HeightTextEdit.EditValue = lastInfo.Height;
        // The handler is attached only after the checkbox is restored, so restoring does not run
        // RefreshSizeFields(true); the explicit call below passes false instead.
        this.HostNotRequiredCheckEdit.CheckedChanged += this.HostNotRequiredCheckEdit_CheckedChanged;
        this.RefreshSizeFields(false);

        // A null name keeps the current text, and RefreshComboSelection then clears any name that
        // is not among the items.
        FamilyComboBoxEdit.Text = lastInfo.Family ?? this.FamilyComboBoxEdit.Text;

        this.TypeComboBoxEdit.Text = lastInfo.Type ?? this.TypeComboBoxEdit.Text;

        RefreshComboSelection(this.FamilyComboBoxEdit);
        RefreshComboSelection(this.TypeComboBoxEdit);
    }

    /// <summary>
    /// Runs with the current SleeveParameters, which the next dialog of the same mode reads in its
    /// Load handler.
    /// </summary>
    protected override void SaveSettings() =>
        LastEnteredValues[this.BoxOutMode] = this.SleeveParameters;

    private void SelectExistingSleeveStyle(object senser, EventArgs e)
    {
        // A null or non-ISleeveParameters value ends here, which also covers any re-entry caused
        // by the reset below.
        var selected = PredefinedRulesComboBoxEdit.EditValue as ISleeveParameters;

        if (selected == null)
        {
            return;
        }

        // Resetting leaves the picker empty, so it acts as a one-shot action and the same entry
        // can be chosen again.
        this.PredefinedRulesComboBoxEdit.EditValue = null;

        var info = selected as ManualSleeveParameters;

        this.FamilyComboBoxEdit.Text = info.Family;

        this.TypeComboBoxEdit.Text = info.Type;


        // When the family or type is not in the lists, an entry without Symbol only gets a
        // warning; with a Symbol the user may resolve it through the global configuration, and a
        // resolved symbol refreshes the size fields.
        if (!this.TryResolveExistingInstanceTypeMatch(info))
        {
            var message = string.Format(Properties.Resources.InvalidInstanceType, this.FamilyLabel.Text,
                this.TypeLabel.Text);
            if (string.IsNullOrEmpty(info.Symbol))
            {
                Dialogs.ShowWarning(message, this.Text);
            }
            else if (Dialogs.Confirm(
                         message + StringResource.ReadString(1349) +
                         string.Format(Properties.Resources.DoUwantToUseGlobalConfig, info.Symbol),
                         this.Text))
            {
                var familySymbol = SleeveBuilder.ResolveFamilySymbol(DocumentProvider.Document,
                    info.Family, info.Type, info.Symbol, out _, true);

                if (familySymbol != null)
                {
                    this.RefreshSizeFields(true);
                }
            }
        }

        // Checked again after the optional resolution; if it still does not match, family and type
        // are blanked instead of holding names missing from the lists.
        if (!this.TryResolveExistingInstanceTypeMatch(info))
        {
            this.FamilyComboBoxEdit.Text = "";
            this.TypeComboBoxEdit.Text = "";
        }

        this.WidthTextEdit.EditValue = info.Width;
        this.HeightTextEdit.EditValue = info.Height;

        // Rectangular selection always takes Length; otherwise RoundHole true takes RoundExtension
        // and false takes Length, matching the Load handler.
        this.LengthTextEdit.EditValue =
            this.RectangularSelected ? info.Length : info.RoundHole ? info.RoundExtension : info.Length;

        this.EvaluateInsulationCheckEdit.Checked = info.EvaluateInsulation;
    }

    #endregion Prefill

    #region Events handling

    private void HostNotRequiredCheckEdit_CheckedChanged(object senser, EventArgs e)
    {
        this.RefreshSizeFields(true);
    }

    #endregion Events handling

    #region Domain Specific Validated Logic

    /// <summary>
    /// Used as the enabled predicate of the height validator.
    /// </summary>
    private bool
        ShouldRectangularBeVisibleOnHeightTextbox() => this.HeightTextEdit.Visible;

    private string? ShouldLengthBeHighlighted(TextEdit sender)
    {
        // In box-out mode, or with the host-not-required box ticked, a length of 0 returns the
        // message built from the length label; a round sleeve with a required host returns null
        // whatever the length.
        if ((this.BoxOutMode || this.HostNotRequiredCheckEdit.Checked)
            && (double)LengthTextEdit.EditValue <= 0.0)
        {
            return string.Format(Properties.Resources.lenghtToSleve, this.LengthLabel.Text);
        }

        return null;
    }

    #endregion Domain Specific Validated Logic

    #region External family symbol selectors support

    /// <summary>
    /// With items {"A","B"} and EditValue "C", SelectedIndex becomes -1 and the selection is
    /// cleared; a listed value is left as is.
    /// </summary>
    internal static void RefreshComboSelection(ComboBoxEdit sender)
    {
        if (!sender.Properties.Items.Contains(sender.EditValue))
        {
            sender.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// The family is tested by the combo's text, but the type by the parameter's Type rather than
    /// the type combo's text.
    /// </summary>
    private bool TryResolveExistingInstanceTypeMatch(ManualSleeveParameters selectedInfo)
    {
        if (this.FamilyComboBoxEdit.Properties.Items.Contains(this.FamilyComboBoxEdit.Text))
        {
            return this.TypeComboBoxEdit.Properties.Items.Contains(selectedInfo.Type);
        }

        return false;
    }

    private void ShowWhenRectangular(BaseControl sender)
    {
        // Visibility follows RectangularSelected at the moment of the call.
        sender.Visible = this.RectangularSelected;
    }

    #endregion External family symbol selectors support

    #region UI setup

    /// <summary>
    /// Returns null for null and for any ISleeveParameters that is not ManualSleeveParameters.
    /// </summary>
    internal static string GetDisplayText(object selectedItem)
    {
        var selectedSleeveTemplateItem = selectedItem as ISleeveParameters;

        if (selectedSleeveTemplateItem == null)
        {
            return null;
        }

        if (!(selectedSleeveTemplateItem is ManualSleeveParameters manualSleeveParameters))
        {
            return null;
        }

        return manualSleeveParameters.CreateDisplayText();
    }

    #endregion UI setup

    #region Type selection setup

    /// <summary>
    /// With the text editor disabled, the combo accepts only values from its item list.
    /// </summary>
    private void LoadTypesByFamilySelection(ComboBoxEdit comboBox)
    {
        comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

        comboBox.SelectedValueChanged += SynchronizeListValues;
    }

    #endregion Type selection setup

    #region Utilities

    private void SynchronizeListValues(object senser, EventArgs b)
    {
        this.RefreshSizeFields(true);
    }

    /// <summary>
    /// With items {"A","B"}, values {"A","B"} return early and keep the selection; {"B","A"} differ
    /// in order, so the items are replaced and "B" is selected; empty values clear the items and
    /// set EditValue to null.
    /// </summary>
    internal static void FillComboItems(ComboBoxEdit comboBox,
        IEnumerable<string> values)
    {
        var list = values.ToArray();

        // Ensure collection is different from existing, otherwise do nothing.
        if (comboBox.Properties.Items.Cast<string>().SequenceEqual(list))
        {
            return;
        }

        comboBox.Properties.Items.Clear();

        comboBox.Properties.Items.AddRange(list);

        comboBox.EditValue = list.FirstOrDefault();
    }

    #endregion Utilities
}
