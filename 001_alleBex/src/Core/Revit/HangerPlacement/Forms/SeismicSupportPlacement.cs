/*
 * Collects seismic support placement settings for the current Revit document in a DevExpress
 * WinForms form. The constructor finds the family types whose seismic category parameter contains
 * "Seismic Support" and groups them by family name into SeismicSupportSymbols; that map feeds the
 * family lookup, and a family choice refills the type lookup from it. The load-defaults button
 * loads library families that are not yet in the document inside one transaction, then rebuilds
 * the map. Configuration converts between the controls and SeismicSupportConfigurationData,
 * reading the rod-length radios through the RodLengthOption values the constructor puts in their
 * Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using alleBex.Core.Revit.Categories.SeismicSupport.SeismicSupport;
using alleBex.Core.Revit.DataUtilities;
using alleBex.Core.Utility;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal sealed partial class SeismicSupportPlacement : ValidatableForm, IConfigurationProvider<SeismicSupportConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Serves both as the value for the parameter filter and as the ordinal CategoryId prefix
        /// that picks library items.
        /// </summary>
        private const string SeismicSupportCategory = "Seismic Support";

        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true.
        /// </summary>
        private IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private LookUpEdit FamilyLookUpEdit;
        private LabelControl FamilyLabel;
        private CheckEdit EdgeOfStrutCheckEdit;
        private CheckEdit CenterOfRodCheckEdit;
        private XtraTabControl TabControl;
        private XtraTabPage PlacementTabPage;
        private GroupControl AttachmentMethodGroupControl;
        private GroupControl FamilyGroupControl;
        private XtraTabPage OptionsTabPage;
        private LabelControl Angle1LabelControl;
        private SpinEdit Angle1SpinEdit;
        private CheckEdit Angle2EnabledCheckEdit;
        private SpinEdit Angle2SpinEdit;
        private GroupControl AttachToGroupControl;
        private CheckEdit LinkedModelCheckEdit;
        private TextEdit DistanceBelowTextEdit;
        private CheckEdit DistanceBelowCheckEdit;
        /// <summary>
        /// The only rod-length radio with no companion input, so it gets no BindCheckEditToControl
        /// or mandatory rule.
        /// </summary>
        private CheckEdit NearestStructureCheckEdit;
        private LookUpEdit ReferencePlaneLookUpEdit;
        private CheckEdit ReferencePlaneCheckEdit;
        private LookUpEdit LinkedModelLookUpEdit;
        private LookUpEdit FamilyTypeLookUpEdit;
        private LabelControl TypeLabel;
        private SimpleButton LoadDefaultFamiliesButton;

        public SeismicSupportPlacement()
        {
            // Must be assigned before PopulateFamilyLookUpEdit, which clears it; as a getter-only
            // property it can only be set in the constructor.
            SeismicSupportSymbols = [];

            // Creates every control used below and wires OnFamilyEditValueChanged and the button
            // click, so it has to come first.
            InitializeComponent();

            PopulateFamilyLookUpEdit();

            (CheckEdit, RodLengthOption)[] options =
            [
                (DistanceBelowCheckEdit, RodLengthOption.DistanceBelowLevelAbove),
                (NearestStructureCheckEdit, RodLengthOption.ToStructureAbove),
                (LinkedModelCheckEdit, RodLengthOption.ToStructureLink),
                (ReferencePlaneCheckEdit, RodLengthOption.ToReferencePlane)
            ];
            // Each rod-length radio carries its enum value in Tag, so the Configuration
            // getter and setter can map between the checked radio and RodLengthOption without a
            // switch.
            options.ForEach(static option => option.Item1.Tag = option.Item2);

            // The getter unboxes this editor's EditValue as a double, so the mask and the setter's
            // boxed double keep that cast valid.
            ControlExtensions.SetNumericMask(DistanceBelowTextEdit.Properties, DocumentProvider.CurrentDocument, SpecTypeId.Length);

            ControlExtensions.BindReferencePlanes(ReferencePlaneLookUpEdit.Properties, true, DocumentProvider.CurrentDocument, ViewHolder.CurrentView);

            // Key and value are both the link title, so EditValue holds the plain title string
            // that the getter stores as LinkedModel.
            ControlExtensions.BindLookUpItems(LinkedModelLookUpEdit.Properties,
                RevitExtensions2.GetLinksByTitle(DocumentProvider.CurrentDocument).ToDictionary(static document => document.Key, static document => document.Key),
                "Title", StringHolder.Text);

            ControlExtensions.SetSuperTip(CenterOfRodCheckEdit, null, null, Resources.SupportAttachedToCenterOfRod);

            ControlExtensions.SetSuperTip(EdgeOfStrutCheckEdit, null, null, Resources.SupportAttachedToBottomOfStrut);

            BaseControl[] groups = [Angle1LabelControl, Angle1SpinEdit];
            // The tip goes on both the label and the spin edit, so hovering either one shows the
            // same text.
            groups.ForEach(static control => ControlExtensions.SetSuperTip(control, Resources.Angle1ToolTipTitle, null, Resources.Angle1ToolTipText));

            BaseControl[] optionalGroups = [Angle2EnabledCheckEdit, Angle2SpinEdit];
            optionalGroups.ForEach(static control => ControlExtensions.SetSuperTip(control, Resources.Angle2ToolTipTitle, null, Resources.Angle2ToolTipText));

            // Each optional input is paired with the check edit that selects it.
            ControlExtensions.BindCheckEditToControl(Angle2EnabledCheckEdit, Angle2SpinEdit);
            ControlExtensions.BindCheckEditToControl(DistanceBelowCheckEdit, DistanceBelowTextEdit);
            ControlExtensions.BindCheckEditToControl(LinkedModelCheckEdit, LinkedModelLookUpEdit);
            ControlExtensions.BindCheckEditToControl(ReferencePlaneCheckEdit, ReferencePlaneLookUpEdit);

            SetTextEditMandatory(FamilyLookUpEdit, FamilyLabel);
            SetTextEditMandatory(FamilyTypeLookUpEdit, TypeLabel);
            // The linked-model and reference-plane rules report to the shared status label, get
            // the radio caption for the not-empty check, and attach a check rule to their radio.
            SetTextEditMandatory(LinkedModelLookUpEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(LinkedModelCheckEdit.Text)
                .AddCheckRule(LinkedModelCheckEdit, true);
            SetTextEditMandatory(ReferencePlaneLookUpEdit, LabelRegistry.StatusLabel)
                .RequireNotEmptyLocalized(ReferencePlaneCheckEdit.Text)
                .AddCheckRule(ReferencePlaneCheckEdit, true);
        }

        /// <summary>
        /// Maps each family name to its type names. The keys are the family lookup items; the
        /// arrays are the choices for the type lookup.
        /// </summary>
        private Dictionary<string, string[]> SeismicSupportSymbols { get; }

        private void PopulateFamilyLookUpEdit()
        {
            // Cleared first so that a rebuild after loading defaults does not call Add with an
            // existing key, which would throw.
            SeismicSupportSymbols.Clear();

            ElementId parameterId = RevitExtensions2.FindParameterByName(DocumentProvider.CurrentDocument, Resources.SeismicCategoryParameterName).Id;

            FilterRule rule = RevitExtensions2.CreateParameterFilterRule(parameterId, RevitExtensions2.FilterOperator.Contains2,
                SeismicSupportCategory);

            // The cast assumes every element type passing the rule is a FamilySymbol; any other
            // type throws InvalidCastException.
            IEnumerable<FamilySymbol> seismicSupportSymbols = new FilteredElementCollector(DocumentProvider.CurrentDocument).
                WhereElementIsElementType().
                WherePasses(new ElementParameterFilter(rule)).
                Cast<FamilySymbol>();

            // Types "A" and "B" of family "X" become "X" -> ["A","B"]. Grouping yields each family
            // name once, so Add never sees a duplicate and every array has at least one entry.
            seismicSupportSymbols.GroupBy(static family => family.FamilyName).
                ForEach(group => SeismicSupportSymbols.Add(group.Key, group.Select(static supportType => supportType.Name).ToArray()));

            // Key and value are both the family name, so EditValue can index SeismicSupportSymbols
            // directly.
            ControlExtensions.BindLookUpItems(FamilyLookUpEdit.Properties, SeismicSupportSymbols.Keys.ToDictionary(static key => key, static key => key), null,
                StringHolder.Text);
        }

        private void OnFamilyEditValueChanged(object sender, EventArgs e)
        {
            // EditValue must be a family name present in the map; a null or unknown value throws.
            string[] typesCollection = SeismicSupportSymbols[(string)FamilyLookUpEdit.EditValue];

            RepositoryItemLookUpEdit familyTypeRepositoryItemLookUpEdit = FamilyTypeLookUpEdit.Properties;
            string[] typesCollectionFormatted = typesCollection;

            ControlExtensions.BindLookUpItems(familyTypeRepositoryItemLookUpEdit, typesCollectionFormatted.ToDictionary(static key => key, static key => key), null,
                StringHolder.Text);

            // First() cannot fail because each group has at least one type. Choosing the first
            // type here replaces any earlier type selection.
            FamilyTypeLookUpEdit.EditValue = typesCollection.First();
        }

        private void OnLoadDefaultFamiliesButtonClick(object sender, EventArgs e)
        {
            // Keeps library items whose CategoryId starts with the category text, one per family
            // name, and skips family names already in the lookup.
            FamilyItem[] unloadedSeismicSupportFamilyItems = FamilyContentLoader.LoadContentItems().
                Where(static item => StringExtensions.StartsWithOrdinal(item.CategoryId, SeismicSupportCategory)).
                DistinctBy(static item => item.Family).
                Where(item => !SeismicSupportSymbols.ContainsKey(item.Family)).
                ToArray();

            // With nothing to load, no transaction is opened and the lookups stay as they are.
            if (unloadedSeismicSupportFamilyItems.Length == 0) return;

            // A single options object is shared by every load, so its FamilyLoadAttempted flag is
            // read right after each failed load.
            FamilyLoadOptions reloadOptions = new();
            List<string> conflictedFamilyPaths = [];

            // All loads run in one transaction.
            RevitExtensions2.Transact(DocumentProvider.CurrentDocument, Resources.LoadDefaultFamiliesTransactionName, () =>
            {
                unloadedSeismicSupportFamilyItems.ForEach(item =>
                {
                    if (DocumentProvider.CurrentDocument.LoadFamily(item.FamilyFile, reloadOptions, out Family _))
                        return;
                    // A failed load counts as a conflict only when the options object reports an
                    // attempt; other failures are skipped without notice.
                    if (reloadOptions.FamilyLoadAttempted)
                    {
                        conflictedFamilyPaths.Add(item.FamilyFile);
                    }
                });
            });
            if (conflictedFamilyPaths.Any())
            {
                // Shown after the transaction has closed, listing every conflicting file path.
                ControlExtensions.ShowSorryMessage(conflictedFamilyPaths);
            }
            // Rebuilds the lookups so newly loaded families appear.
            PopulateFamilyLookUpEdit();
        }

        public SeismicSupportConfigurationData Configuration
        {
            get
            {
                // Each read builds a new snapshot object from the current control values.
                SeismicSupportConfigurationData data = new();

                data.Family = (string)FamilyLookUpEdit.EditValue;
                data.FamilyType = (string)FamilyTypeLookUpEdit.EditValue;

                // Any state other than edge-of-strut checked, including both radios unchecked,
                // maps to RodCenter.
                data.AttachmentPoint =
                    EdgeOfStrutCheckEdit.Checked ? SupportAttachmentPoint.StrutEdge : SupportAttachmentPoint.RodCenter;

                // The designer limits Angle1 to 1–90 and Angle2 to at most 90. Both are read as
                // decimal and converted to double.
                data.Angle1 = (double)Angle1SpinEdit.Value;
                data.Angle2Enabled = Angle2EnabledCheckEdit.Checked;
                // Angle2 is read even when Angle2Enabled is false, so its value is kept.
                data.Angle2 = (double)Angle2SpinEdit.Value;

                // Exactly one radio in AttachToGroupControl is expected to be checked; First()
                // throws if none is, since all four share RadioGroupIndex 1 and the constructor
                // tags each with its RodLengthOption in Tag.
                data.RodLengthOption = (RodLengthOption)AttachToGroupControl.Controls.OfType<CheckEdit>().Where(static edit => edit.Checked).Select(static edit => edit.
                    Tag).First();

                // Both lookups are read whichever radio is checked; an empty lookup gives null.
                data.LinkedModel = (string)LinkedModelLookUpEdit.EditValue;
                data.ReferencePlane = (string)ReferencePlaneLookUpEdit.EditValue;

                // Unboxing needs a boxed double; a null EditValue or one of another type throws.
                data.DistanceBelow = (double)DistanceBelowTextEdit.EditValue;

                return data;
            }
            set
            {
                RetryHelper.TryExecute(() =>
                {
                    // Family has to be set before FamilyType. Setting Family raises
                    // OnFamilyEditValueChanged, which rebinds the types and picks the first one,
                    // so the opposite order would overwrite FamilyType.
                    FamilyLookUpEdit.EditValue = value.Family;
                    FamilyTypeLookUpEdit.EditValue = value.FamilyType;
                }, null, null, 1, 0);

                EdgeOfStrutCheckEdit.Checked = value.AttachmentPoint == SupportAttachmentPoint.StrutEdge;
                // Both radios are set explicitly from the one enum value.
                CenterOfRodCheckEdit.Checked = value.AttachmentPoint == SupportAttachmentPoint.RodCenter;

                // Spin edits hold decimal values, so the doubles are converted back.
                Angle1SpinEdit.EditValue = (decimal)value.Angle1;
                Angle2EnabledCheckEdit.Checked = value.Angle2Enabled;
                Angle2SpinEdit.EditValue = (decimal)value.Angle2;

                // This lookup works only because the constructor stored a RodLengthOption in each
                // radio's Tag; a value with no matching radio makes First() throw.
                AttachToGroupControl.Controls.OfType<CheckEdit>().Where(edit => (RodLengthOption)edit.Tag == value.RodLengthOption).
                    First().Checked = true;

                // Stores a boxed double, matching the unboxing in the getter.
                DistanceBelowTextEdit.EditValue = value.DistanceBelow;

                RetryHelper.TryExecute(() =>
                {
                    LinkedModelLookUpEdit.EditValue = value.LinkedModel;
                }, null, null, 1, 0);

                RetryHelper.TryExecute(() =>
                {
                    ReferencePlaneLookUpEdit.EditValue = value.ReferencePlane;
                }, null, null, 1, 0);
            }
        }

        /// <summary>
        /// Each access creates a new command instance just to read this value.
        /// </summary>
        public string Title => new SeismicHangerPlacementCommand().CommandName;

        public Stream IconResource => new SeismicHangerPlacementCommand().IconResource;

        public string HelpLink => new SeismicHangerPlacementCommand().HelpUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Every BeginInit and SuspendLayout here is matched by an EndInit and
        /// ResumeLayout at the end. It also sets the radio style, RadioGroupIndex 1 and the spin
        /// limits that the Configuration property depends on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SeismicSupportPlacement));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            FamilyLookUpEdit = new LookUpEdit();
            FamilyLabel = new LabelControl();
            EdgeOfStrutCheckEdit = new CheckEdit();
            CenterOfRodCheckEdit = new CheckEdit();
            TabControl = new XtraTabControl();
            PlacementTabPage = new XtraTabPage();
            Angle2EnabledCheckEdit = new CheckEdit();
            Angle2SpinEdit = new SpinEdit();
            AttachmentMethodGroupControl = new GroupControl();
            Angle1LabelControl = new LabelControl();
            Angle1SpinEdit = new SpinEdit();
            FamilyGroupControl = new GroupControl();
            LoadDefaultFamiliesButton = new SimpleButton();
            FamilyTypeLookUpEdit = new LookUpEdit();
            TypeLabel = new LabelControl();
            OptionsTabPage = new XtraTabPage();
            AttachToGroupControl = new GroupControl();
            ReferencePlaneLookUpEdit = new LookUpEdit();
            ReferencePlaneCheckEdit = new CheckEdit();
            LinkedModelLookUpEdit = new LookUpEdit();
            LinkedModelCheckEdit = new CheckEdit();
            DistanceBelowTextEdit = new TextEdit();
            DistanceBelowCheckEdit = new CheckEdit();
            NearestStructureCheckEdit = new CheckEdit();
            ((ISupportInitialize)FamilyLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)EdgeOfStrutCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)CenterOfRodCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)TabControl).BeginInit();
            TabControl.SuspendLayout();
            PlacementTabPage.SuspendLayout();
            ((ISupportInitialize)Angle2EnabledCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)Angle2SpinEdit.Properties).BeginInit();
            ((ISupportInitialize)AttachmentMethodGroupControl).BeginInit();
            AttachmentMethodGroupControl.SuspendLayout();
            ((ISupportInitialize)Angle1SpinEdit.Properties).BeginInit();
            ((ISupportInitialize)FamilyGroupControl).BeginInit();
            FamilyGroupControl.SuspendLayout();
            ((ISupportInitialize)FamilyTypeLookUpEdit.Properties).BeginInit();
            OptionsTabPage.SuspendLayout();
            ((ISupportInitialize)AttachToGroupControl).BeginInit();
            AttachToGroupControl.SuspendLayout();
            ((ISupportInitialize)ReferencePlaneLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)ReferencePlaneCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)LinkedModelLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)LinkedModelCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)DistanceBelowTextEdit.Properties).BeginInit();
            ((ISupportInitialize)DistanceBelowCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)NearestStructureCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // DefaultToolTipController
            // 
            DefaultToolTipController.KeepWhileHovered = true;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // FamilyLookUpEdit
            // 
            resources.ApplyResources(FamilyLookUpEdit, "FamilyLookUpEdit");
            FamilyLookUpEdit.Name = "FamilyLookUpEdit";
            FamilyLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("FamilyLookUpEdit.Properties.Buttons"))
            });
            FamilyLookUpEdit.Properties.NullText = resources.GetString("FamilyLookUpEdit.Properties.NullText");
            FamilyLookUpEdit.EditValueChanged += OnFamilyEditValueChanged;
            // 
            // FamilyLabel
            // 
            resources.ApplyResources(FamilyLabel, "FamilyLabel");
            FamilyLabel.Name = "FamilyLabel";
            FamilyLabel.ToolTipController = DefaultToolTipController;
            // 
            // EdgeOfStrutCheckEdit
            // 
            resources.ApplyResources(EdgeOfStrutCheckEdit, "EdgeOfStrutCheckEdit");
            EdgeOfStrutCheckEdit.Name = "EdgeOfStrutCheckEdit";
            EdgeOfStrutCheckEdit.Properties.AutoWidth = true;
            EdgeOfStrutCheckEdit.Properties.Caption = resources.GetString("EdgeOfStrutCheckEdit.Properties.Caption");
            EdgeOfStrutCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            EdgeOfStrutCheckEdit.Properties.RadioGroupIndex = 1;
            EdgeOfStrutCheckEdit.TabStop = false;
            // 
            // CenterOfRodCheckEdit
            // 
            resources.ApplyResources(CenterOfRodCheckEdit, "CenterOfRodCheckEdit");
            CenterOfRodCheckEdit.Name = "CenterOfRodCheckEdit";
            CenterOfRodCheckEdit.Properties.AutoWidth = true;
            CenterOfRodCheckEdit.Properties.Caption = resources.GetString("CenterOfRodCheckEdit.Properties.Caption");
            CenterOfRodCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            CenterOfRodCheckEdit.Properties.RadioGroupIndex = 1;
            CenterOfRodCheckEdit.TabStop = false;
            // 
            // TabControl
            // 
            resources.ApplyResources(TabControl, "TabControl");
            TabControl.Name = "TabControl";
            TabControl.SelectedTabPage = PlacementTabPage;
            TabControl.TabPages.AddRange(new XtraTabPage[]
            {
                PlacementTabPage,
                OptionsTabPage
            });
            // 
            // PlacementTabPage
            // 
            PlacementTabPage.Controls.Add(Angle2EnabledCheckEdit);
            PlacementTabPage.Controls.Add(Angle2SpinEdit);
            PlacementTabPage.Controls.Add(AttachmentMethodGroupControl);
            PlacementTabPage.Controls.Add(Angle1LabelControl);
            PlacementTabPage.Controls.Add(Angle1SpinEdit);
            PlacementTabPage.Controls.Add(FamilyGroupControl);
            PlacementTabPage.Name = "PlacementTabPage";
            resources.ApplyResources(PlacementTabPage, "PlacementTabPage");
            // 
            // Angle2EnabledCheckEdit
            // 
            resources.ApplyResources(Angle2EnabledCheckEdit, "Angle2EnabledCheckEdit");
            Angle2EnabledCheckEdit.Name = "Angle2EnabledCheckEdit";
            Angle2EnabledCheckEdit.Properties.Caption = resources.GetString("Angle2EnabledCheckEdit.Properties.Caption");
            // 
            // Angle2SpinEdit
            // 
            resources.ApplyResources(Angle2SpinEdit, "Angle2SpinEdit");
            Angle2SpinEdit.Name = "Angle2SpinEdit";
            Angle2SpinEdit.Properties.AllowNullInput = DefaultBoolean.False;
            Angle2SpinEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("Angle2SpinEdit.Properties.Buttons"))
            });
            Angle2SpinEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            Angle2SpinEdit.Properties.ExportMode = ExportMode.DisplayText;
            Angle2SpinEdit.Properties.MaxValue = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // AttachmentMethodGroupControl
            // 
            resources.ApplyResources(AttachmentMethodGroupControl, "AttachmentMethodGroupControl");
            AttachmentMethodGroupControl.Controls.Add(EdgeOfStrutCheckEdit);
            AttachmentMethodGroupControl.Controls.Add(CenterOfRodCheckEdit);
            AttachmentMethodGroupControl.Name = "AttachmentMethodGroupControl";
            // 
            // Angle1LabelControl
            // 
            resources.ApplyResources(Angle1LabelControl, "Angle1LabelControl");
            Angle1LabelControl.Name = "Angle1LabelControl";
            // 
            // Angle1SpinEdit
            // 
            resources.ApplyResources(Angle1SpinEdit, "Angle1SpinEdit");
            Angle1SpinEdit.Name = "Angle1SpinEdit";
            Angle1SpinEdit.Properties.AllowNullInput = DefaultBoolean.False;
            Angle1SpinEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("Angle1SpinEdit.Properties.Buttons"))
            });
            Angle1SpinEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            Angle1SpinEdit.Properties.ExportMode = ExportMode.DisplayText;
            Angle1SpinEdit.Properties.MaxValue = new decimal(new int[] { 90, 0, 0, 0 });
            Angle1SpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            Angle1SpinEdit.ToolTipController = DefaultToolTipController;
            // 
            // FamilyGroupControl
            // 
            resources.ApplyResources(FamilyGroupControl, "FamilyGroupControl");
            FamilyGroupControl.Controls.Add(LoadDefaultFamiliesButton);
            FamilyGroupControl.Controls.Add(FamilyTypeLookUpEdit);
            FamilyGroupControl.Controls.Add(TypeLabel);
            FamilyGroupControl.Controls.Add(FamilyLabel);
            FamilyGroupControl.Controls.Add(FamilyLookUpEdit);
            FamilyGroupControl.Name = "FamilyGroupControl";
            // 
            // LoadDefaultFamiliesButton
            // 
            resources.ApplyResources(LoadDefaultFamiliesButton, "LoadDefaultFamiliesButton");
            LoadDefaultFamiliesButton.Name = "LoadDefaultFamiliesButton";
            LoadDefaultFamiliesButton.Click += OnLoadDefaultFamiliesButtonClick;
            // 
            // FamilyTypeLookUpEdit
            // 
            resources.ApplyResources(FamilyTypeLookUpEdit, "FamilyTypeLookUpEdit");
            FamilyTypeLookUpEdit.Name = "FamilyTypeLookUpEdit";
            FamilyTypeLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("FamilyTypeLookUpEdit.Properties.Buttons"))
            });
            FamilyTypeLookUpEdit.Properties.NullText = resources.GetString("FamilyTypeLookUpEdit.Properties.NullText");
            // 
            // TypeLabel
            // 
            resources.ApplyResources(TypeLabel, "TypeLabel");
            TypeLabel.Name = "TypeLabel";
            // 
            // OptionsTabPage
            // 
            OptionsTabPage.Controls.Add(AttachToGroupControl);
            OptionsTabPage.Name = "OptionsTabPage";
            resources.ApplyResources(OptionsTabPage, "OptionsTabPage");
            // 
            // AttachToGroupControl
            // 
            resources.ApplyResources(AttachToGroupControl, "AttachToGroupControl");
            AttachToGroupControl.Controls.Add(ReferencePlaneLookUpEdit);
            AttachToGroupControl.Controls.Add(ReferencePlaneCheckEdit);
            AttachToGroupControl.Controls.Add(LinkedModelLookUpEdit);
            AttachToGroupControl.Controls.Add(LinkedModelCheckEdit);
            AttachToGroupControl.Controls.Add(DistanceBelowTextEdit);
            AttachToGroupControl.Controls.Add(DistanceBelowCheckEdit);
            AttachToGroupControl.Controls.Add(NearestStructureCheckEdit);
            AttachToGroupControl.Name = "AttachToGroupControl";
            // 
            // ReferencePlaneLookUpEdit
            // 
            resources.ApplyResources(ReferencePlaneLookUpEdit, "ReferencePlaneLookUpEdit");
            ReferencePlaneLookUpEdit.Name = "ReferencePlaneLookUpEdit";
            ReferencePlaneLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("ReferencePlaneLookUpEdit.Properties.Buttons"))
            });
            // 
            // ReferencePlaneCheckEdit
            // 
            resources.ApplyResources(ReferencePlaneCheckEdit, "ReferencePlaneCheckEdit");
            ReferencePlaneCheckEdit.Name = "ReferencePlaneCheckEdit";
            ReferencePlaneCheckEdit.Properties.AutoWidth = true;
            ReferencePlaneCheckEdit.Properties.Caption = resources.GetString("ReferencePlaneCheckEdit.Properties.Caption");
            ReferencePlaneCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            ReferencePlaneCheckEdit.Properties.RadioGroupIndex = 1;
            ReferencePlaneCheckEdit.TabStop = false;
            // 
            // LinkedModelLookUpEdit
            // 
            resources.ApplyResources(LinkedModelLookUpEdit, "LinkedModelLookUpEdit");
            LinkedModelLookUpEdit.Name = "LinkedModelLookUpEdit";
            LinkedModelLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("LinkedModelLookUpEdit.Properties.Buttons"))
            });
            LinkedModelLookUpEdit.Properties.NullText = resources.GetString("LinkedModelLookUpEdit.Properties.NullText");
            // 
            // LinkedModelCheckEdit
            // 
            resources.ApplyResources(LinkedModelCheckEdit, "LinkedModelCheckEdit");
            LinkedModelCheckEdit.Name = "LinkedModelCheckEdit";
            LinkedModelCheckEdit.Properties.AutoWidth = true;
            LinkedModelCheckEdit.Properties.Caption = resources.GetString("LinkedModelCheckEdit.Properties.Caption");
            LinkedModelCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            LinkedModelCheckEdit.Properties.RadioGroupIndex = 1;
            LinkedModelCheckEdit.TabStop = false;
            // 
            // DistanceBelowTextEdit
            // 
            resources.ApplyResources(DistanceBelowTextEdit, "DistanceBelowTextEdit");
            DistanceBelowTextEdit.Name = "DistanceBelowTextEdit";
            // 
            // DistanceBelowCheckEdit
            // 
            resources.ApplyResources(DistanceBelowCheckEdit, "DistanceBelowCheckEdit");
            DistanceBelowCheckEdit.Name = "DistanceBelowCheckEdit";
            DistanceBelowCheckEdit.Properties.AutoWidth = true;
            DistanceBelowCheckEdit.Properties.Caption = resources.GetString("DistanceBelowCheckEdit.Properties.Caption");
            DistanceBelowCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            DistanceBelowCheckEdit.Properties.RadioGroupIndex = 1;
            DistanceBelowCheckEdit.TabStop = false;
            // 
            // NearestStructureCheckEdit
            // 
            resources.ApplyResources(NearestStructureCheckEdit, "NearestStructureCheckEdit");
            NearestStructureCheckEdit.Name = "NearestStructureCheckEdit";
            NearestStructureCheckEdit.Properties.AutoWidth = true;
            NearestStructureCheckEdit.Properties.Caption = resources.GetString("NearestStructureCheckEdit.Properties.Caption");
            NearestStructureCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            NearestStructureCheckEdit.Properties.RadioGroupIndex = 1;
            NearestStructureCheckEdit.TabStop = false;
            // 
            // SeismicSupportPlacement
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TabControl);
            Controls.Add(ConfigurationFormAction);
            Name = "SeismicSupportPlacement";
            ((ISupportInitialize)FamilyLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)EdgeOfStrutCheckEdit.Properties).EndInit();
            ((ISupportInitialize)CenterOfRodCheckEdit.Properties).EndInit();
            ((ISupportInitialize)TabControl).EndInit();
            TabControl.ResumeLayout(false);
            PlacementTabPage.ResumeLayout(false);
            PlacementTabPage.PerformLayout();
            ((ISupportInitialize)Angle2EnabledCheckEdit.Properties).EndInit();
            ((ISupportInitialize)Angle2SpinEdit.Properties).EndInit();
            ((ISupportInitialize)AttachmentMethodGroupControl).EndInit();
            AttachmentMethodGroupControl.ResumeLayout(false);
            AttachmentMethodGroupControl.PerformLayout();
            ((ISupportInitialize)Angle1SpinEdit.Properties).EndInit();
            ((ISupportInitialize)FamilyGroupControl).EndInit();
            FamilyGroupControl.ResumeLayout(false);
            FamilyGroupControl.PerformLayout();
            ((ISupportInitialize)FamilyTypeLookUpEdit.Properties).EndInit();
            OptionsTabPage.ResumeLayout(false);
            ((ISupportInitialize)AttachToGroupControl).EndInit();
            AttachToGroupControl.ResumeLayout(false);
            AttachToGroupControl.PerformLayout();
            ((ISupportInitialize)ReferencePlaneLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)ReferencePlaneCheckEdit.Properties).EndInit();
            ((ISupportInitialize)LinkedModelLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)LinkedModelCheckEdit.Properties).EndInit();
            ((ISupportInitialize)DistanceBelowTextEdit.Properties).EndInit();
            ((ISupportInitialize)DistanceBelowCheckEdit.Properties).EndInit();
            ((ISupportInitialize)NearestStructureCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
