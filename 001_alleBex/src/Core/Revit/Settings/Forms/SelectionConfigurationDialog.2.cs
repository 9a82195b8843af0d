/*
 * Lets the user pick, for each of twelve features, the selection filter that feature's tool uses,
 * and converts those choices to and from a TConfig settings object. FeatureSelectionFilterLookup
 * pairs each feature with a filter editor and a reset button. The Configuration getter, the
 * Configuration setter and the Load handler all iterate over that lookup. The setter stores each
 * feature's default filter, serialized, in its editor's Tag and shows either the saved filter or
 * that default. The getter returns only filters whose serialization differs from the Tag. The
 * editing and reset handlers attached on Load use the same Tag to snap an edit back to the default
 * or to restore it.
 */
using Autodesk.Revit.DB;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Settings.Forms
{
    using SelectionFilter = global::alleBex.Core.Revit.SelectionFilter.SelectionFilter;

    /// <summary>
    /// Generic over the settings type so one dialog can fill any SelectionConfigurationDataBase
    /// subclass; the new() constraint lets both Configuration accessors create fresh instances, one
    /// to return and one to ask for defaults.
    /// </summary>
    internal sealed class SelectionConfigurationDialog<TConfig> : ValidatableForm, IConfigurationProvider<TConfig>, ICommandInfo
        where TConfig : SelectionConfigurationDataBase, new()
    {
        /// <summary>
        /// Marker appended to the restart legend and to the labels of features whose filter change
        /// only applies after a restart.
        /// </summary>
        private const string RequiresRestartIndicator = "*";

        /// <summary>
        /// Each of these three properties builds its own ConfigureSelectionCommand, so the dialog
        /// reports that command's name, help link and icon as its own ICommandInfo.
        /// </summary>
        public string Title { get; } = new ConfigureSelectionCommand().CommandName;
        public string HelpLink { get; } = new ConfigureSelectionCommand().HelpUrl;
        public Stream IconResource { get; } = new ConfigureSelectionCommand().IconResource;

        /// <summary>
        /// Single source of truth for which features the dialog handles. A feature missing here is
        /// never loaded, never saved and never gets its reset button wired.
        /// </summary>
        private Dictionary<SelectionConfigurationFeatures, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)> FeatureSelectionFilterLookup { get; }

        public SelectionConfigurationDialog()
        {
            // Must run first: every control field used below is only assigned inside
            // InitializeComponent.
            InitializeComponent();

            // Appending after InitializeComponent keeps the resource text and adds the marker, so
            // the legend shows the same "*" as the marked labels.
            RestartRequiredLabelControl.Text = String.Concat(RestartRequiredLabelControl.Text, RequiresRestartIndicator);

            FeatureSelectionFilterLookup = new Dictionary<SelectionConfigurationFeatures, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)>()
            {
                { SelectionConfigurationFeatures.Alignment, (AlignmentSelectionFilterEditButton, AlignmentResetButton) },
                { SelectionConfigurationFeatures.AssignLevel, (AssignLevelSelectionFilterEditButton, AssignLevelResetButton) },
                { SelectionConfigurationFeatures.HangerPlacement, (HangerPlacementSelectionFilterEditButton, HangerPlacementResetButton) },
                { SelectionConfigurationFeatures.InsertConnectOffset, (OffsetSelectionFilterEdit, OffsetResetButton) },
                { SelectionConfigurationFeatures.LocationAreas, (LocationAreasSelectionFilterEditButton, LocationAreasResetButton) },
                { SelectionConfigurationFeatures.Packages, (PackagesSelectionFilterEditButton, PackagesResetButton) },
                { SelectionConfigurationFeatures.QuickTools, (QuickToolsSelectionFilterEditButton, QuickToolsResetButton) },
                { SelectionConfigurationFeatures.QuickDimension, (QuickDimensionSelectionFilterEditButton, QuickDimensionResetButton) },
                { SelectionConfigurationFeatures.Sleeves, (SleevesSelectionFilterEditButton, SleevesResetButton) },
                { SelectionConfigurationFeatures.Spooling, (SpoolingSelectionFilterEditButton, SpoolingResetButton) },
                { SelectionConfigurationFeatures.PlaceCouplings, (PlaceCouplingsSelectionFilterEdit, PlaceCouplingsResetButton) },
                { SelectionConfigurationFeatures.Swap, (SwapSelectionFilterEditButton, SwapResetButton) }
            };

            // Limits the Alignment editor to six run categories: pipes, ducts, cable trays,
            // conduits, and fabrication pipework and ductwork. The set is rebuilt on every call,
            // and a category passes only when its built-in category is in it.
            AlignmentSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                bool isDucts = builtInCategories.Add(BuiltInCategory.OST_DuctCurves);
                bool isCableTrays = builtInCategories.Add(BuiltInCategory.OST_CableTray);
                bool isConduits = builtInCategories.Add(BuiltInCategory.OST_Conduit);
                bool isFabricationPipework = builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isFabricationDuctwork = builtInCategories.Add(BuiltInCategory.OST_FabricationDuctwork);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // Uses the same six categories as Alignment plus fabrication containment, seven in
            // all.
            HangerPlacementSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipes = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                bool isDucts = builtInCategories.Add(BuiltInCategory.OST_DuctCurves);
                bool isCableTrays = builtInCategories.Add(BuiltInCategory.OST_CableTray);
                bool isConduits = builtInCategories.Add(BuiltInCategory.OST_Conduit);
                bool isFabricationPipework = builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isFabricationDuctwork = builtInCategories.Add(BuiltInCategory.OST_FabricationDuctwork);
                bool isFabricationContainment = builtInCategories.Add(BuiltInCategory.OST_FabricationContainment);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // The widest run filter, with 22 categories. It covers pipe and duct runs, fittings,
            // accessories and flex, cable tray and conduit with their fittings, four fabrication
            // categories including hangers, and several fixture and equipment categories.
            QuickToolsSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipes = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                bool isPipeFittings = builtInCategories.Add(BuiltInCategory.OST_PipeFitting);
                bool isPipeAccessories = builtInCategories.Add(BuiltInCategory.OST_PipeAccessory);
                bool isFlexPipes = builtInCategories.Add(BuiltInCategory.OST_FlexPipeCurves);
                bool isDucts = builtInCategories.Add(BuiltInCategory.OST_DuctCurves);
                bool isDuctFittings = builtInCategories.Add(BuiltInCategory.OST_DuctFitting);
                bool isDuctAccessories = builtInCategories.Add(BuiltInCategory.OST_DuctAccessory);
                bool isFlexDucts = builtInCategories.Add(BuiltInCategory.OST_FlexDuctCurves);
                builtInCategories.Add(BuiltInCategory.OST_CableTray);
                builtInCategories.Add(BuiltInCategory.OST_CableTrayFitting);
                builtInCategories.Add(BuiltInCategory.OST_Conduit);
                bool isConduitFittings = builtInCategories.Add(BuiltInCategory.OST_ConduitFitting);
                bool isFabricationPipework = builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isFabricationDuctwork = builtInCategories.Add(BuiltInCategory.OST_FabricationDuctwork);
                builtInCategories.Add(BuiltInCategory.OST_FabricationContainment);
                builtInCategories.Add(BuiltInCategory.OST_FabricationHangers);
                builtInCategories.Add(BuiltInCategory.OST_PlumbingFixtures);
                bool isMechanicalEquipment = builtInCategories.Add(BuiltInCategory.OST_MechanicalEquipment);
                builtInCategories.Add(BuiltInCategory.OST_Sprinklers);
                builtInCategories.Add(BuiltInCategory.OST_DuctTerminal);
                bool isGenericModels = builtInCategories.Add(BuiltInCategory.OST_GenericModel);
                bool isElectricalEquipment = builtInCategories.Add(BuiltInCategory.OST_ElectricalEquipment);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // Uses the same six run categories as Alignment.
            QuickDimensionSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipes = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                bool isDucts = builtInCategories.Add(BuiltInCategory.OST_DuctCurves);
                bool isCableTrays = builtInCategories.Add(BuiltInCategory.OST_CableTray);
                bool isConduits = builtInCategories.Add(BuiltInCategory.OST_Conduit);
                builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isFabricationDuctwork = builtInCategories.Add(BuiltInCategory.OST_FabricationDuctwork);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // Six categories: pipes, pipe fittings, pipe accessories, ducts, cable trays and
            // conduits. No fabrication category is accepted.
            SleevesSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipes = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                bool isPipeFittings = builtInCategories.Add(BuiltInCategory.OST_PipeFitting);
                bool isPipeAccessories = builtInCategories.Add(BuiltInCategory.OST_PipeAccessory);
                builtInCategories.Add(BuiltInCategory.OST_DuctCurves);
                builtInCategories.Add(BuiltInCategory.OST_CableTray);
                builtInCategories.Add(BuiltInCategory.OST_Conduit);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // Four pipe-only categories: pipes, fabrication pipework, pipe fittings and pipe
            // accessories. The Offset filter below accepts the same four.
            PlaceCouplingsSelectionFilterEdit.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipe = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isPipeFittings = builtInCategories.Add(BuiltInCategory.OST_PipeFitting);
                bool isPipeAccessories = builtInCategories.Add(BuiltInCategory.OST_PipeAccessory);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            OffsetSelectionFilterEdit.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                bool isPipes = builtInCategories.Add(BuiltInCategory.OST_PipeCurves);
                builtInCategories.Add(BuiltInCategory.OST_PipeFitting);
                builtInCategories.Add(BuiltInCategory.OST_PipeAccessory);
                builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // 27 categories of fittings, accessories, fabrication items, equipment, fixtures,
            // devices and structural framing. Straight pipe, duct, cable tray and conduit runs are
            // left out. AssignLevel, LocationAreas, Packages and Spooling get no filter assignment
            // in this constructor.
            SwapSelectionFilterEditButton.RepositoryItem.SelectionFilter = Category =>
            {
                HashSet<BuiltInCategory> builtInCategories = new HashSet<BuiltInCategory>();

                builtInCategories.Add(BuiltInCategory.OST_PipeFitting);
                builtInCategories.Add(BuiltInCategory.OST_PipeAccessory);
                builtInCategories.Add(BuiltInCategory.OST_DuctFitting);
                bool isDuctAccessories = builtInCategories.Add(BuiltInCategory.OST_DuctAccessory);
                builtInCategories.Add(BuiltInCategory.OST_CableTrayFitting);
                bool isConduitFittings = builtInCategories.Add(BuiltInCategory.OST_ConduitFitting);
                builtInCategories.Add(BuiltInCategory.OST_FabricationPipework);
                bool isFabricationDuctwork = builtInCategories.Add(BuiltInCategory.OST_FabricationDuctwork);
                bool isFabricationContainment = builtInCategories.Add(BuiltInCategory.OST_FabricationContainment);
                bool isFabricationHangers = builtInCategories.Add(BuiltInCategory.OST_FabricationHangers);
                bool isPlumbingFixtures = builtInCategories.Add(BuiltInCategory.OST_PlumbingFixtures);
                bool isMechanicalEquipment = builtInCategories.Add(BuiltInCategory.OST_MechanicalEquipment);
                bool isSprinklers = builtInCategories.Add(BuiltInCategory.OST_Sprinklers);
                bool isDuctTerminals = builtInCategories.Add(BuiltInCategory.OST_DuctTerminal);
                builtInCategories.Add(BuiltInCategory.OST_GenericModel);
                bool isElectricalEquipment = builtInCategories.Add(BuiltInCategory.OST_ElectricalEquipment);
                builtInCategories.Add(BuiltInCategory.OST_ElectricalFixtures);
                bool isLightingFixtures = builtInCategories.Add(BuiltInCategory.OST_LightingFixtures);
                builtInCategories.Add(BuiltInCategory.OST_LightingDevices);
                builtInCategories.Add(BuiltInCategory.OST_DataDevices);
                bool isCommunicationDevices = builtInCategories.Add(BuiltInCategory.OST_CommunicationDevices);
                builtInCategories.Add(BuiltInCategory.OST_FireAlarmDevices);
                bool isSecurityDevices = builtInCategories.Add(BuiltInCategory.OST_SecurityDevices);
                bool isNurseCallDevices = builtInCategories.Add(BuiltInCategory.OST_NurseCallDevices);
                builtInCategories.Add(BuiltInCategory.OST_TelephoneDevices);
                builtInCategories.Add(BuiltInCategory.OST_SpecialityEquipment);
                bool isStructuralFraming = builtInCategories.Add(BuiltInCategory.OST_StructuralFraming);

                return builtInCategories.Contains(Category.GetBuiltInCategory());
            };

            // Label texts are set after InitializeComponent so they replace the resource text.
            // Lines that use String.Concat extend that text instead.
            QuickToolsGroupControl.Text = Mechanical.Revit.RibbonResources.ToolsPanelText;

            SelectionFiltersGroupControl.Text = String.Concat(SelectionFiltersGroupControl.Text, new DefaultStreamFactory().CommandName);

            // The location areas label gets the literal " *", with a leading space, while Packages
            // below gets RequiresRestartIndicator.
            LocationAreasLabelControl.Text = String.Concat(new AssignLocationCommand().CommandName, " *");
            PackagesLabelControl.Text = String.Concat(new SheetSpoolCommand().CommandName, RequiresRestartIndicator);
            // The Spooling label takes its text from whatever default spool generator
            // SpoolManagerBase returns, not from a fixed command class.
            SpoolingLabelControl.Text = SpoolManagerBase.GetDefaultSpoolGenerator().CommandName;
            AssignLevelLabelControl.Text = new AssignLevelButton().CommandName;
            SleevesLabelControl.Text = new ManualSleevesCommand().CommandName;
            AlignmentLabelControl.Text = new AlignmentCommand().CommandName;
            HangerPlacementLabelControl.Text = new HangerPlacementCommand3().CommandName;
            PlaceCouplingsLabelControl.Text = new AutoCouplingCommand().CommandName;
            QuickToolsLabelControl.Text = String.Concat(QuickToolsLabelControl.Text, Mechanical.Revit.RibbonResources.ToolsPanelText);
            QuickDimensionLabelControl.Text = new QuickDimensionCommand().CommandName;
            SwapLabelControl.Text = new RouteCommand().CommandName;

            // Handler wiring waits for Load. Values assigned through Configuration before the form
            // loads therefore do not pass through OnSelectionFilterChanging.
            Load += OnFormLoad;
        }

        /// <summary>
        /// Normalizes a new editor value against the feature's default. A new filter that contains
        /// the default is replaced by the default itself. Otherwise, a filter still named after the
        /// default is renamed, so an edited filter is not mistaken for the default.
        /// </summary>
        private static void OnSelectionFilterChanging(object sender, ChangingEventArgs e)
        {
            SelectionFilterButtonEdit button = (SelectionFilterButtonEdit)sender;

            SelectionFilter currentSelectionFilter = (SelectionFilter)e.NewValue;
            // The Tag holds the default's serialization, written by the Configuration setter.
            SelectionFilter defaultSelectionFilter = SelectionFilter.FromString((string)button.Tag);

            if (currentSelectionFilter.IsContainingFilter(defaultSelectionFilter))
            {
                // Substituting the default makes its serialization equal the Tag, so the getter
                // stores nothing for this feature.
                e.NewValue = defaultSelectionFilter;
                return;
            }

            // This is an ordinal prefix test. A name such as "X copy" after a default named "X"
            // becomes SelectionFilter.CustomName.
            if (StringExtensions.StartsWithOrdinal(currentSelectionFilter.Name, defaultSelectionFilter.Name))
            {
                currentSelectionFilter.Name = SelectionFilter.CustomName;
            }
        }

        /// <summary>
        /// Round-trips the dialog state through TConfig, saving only the features the user moved
        /// away from their defaults.
        /// </summary>
        public TConfig Configuration
        {
            get
            {
                SelectionConfigurationDataBase base_ = new TConfig();

                // Each feature's value comes from GetFilterNameIfValid, which yields null for
                // unchanged filters. Entries rejected by the IsNullOrEmpty check are dropped. For
                // example, if 2 of the 12 features were changed, the array holds 2 entries.
                base_.FeatureSelectionInfos = FeatureSelectionFilterLookup.Select(x => new FeatureSelectionInfo
                {
                    Feature = x.Key,
                    SelectionFilterData = GetFilterNameIfValid(x.Value.selectionFilterButton)
                }).Where(x => !StringExtensions.IsNullOrEmpty(x.SelectionFilterData)).ToArray();

                // base_ was created as a TConfig, so the cast back succeeds.
                return (TConfig)(object)base_;
            }
            set
            {
                foreach (var item in FeatureSelectionFilterLookup)
                {
                    (SelectionConfigurationFeatures feature, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)) = item;

                    // Defaults come from a fresh TConfig, not from the incoming value. The saved
                    // data can therefore override a default but cannot redefine it.
                    new TConfig().CreateSelectionFilter(feature, out SelectionFilter selectionFilter);

                    // A feature with no entry, or with empty data, falls back to String.Empty and
                    // so to the default. When a feature appears more than once, the first entry
                    // wins.
                    string featureConfigurationValue = value.FeatureSelectionInfos.FirstOrDefault(x => x.Feature == feature)?.SelectionFilterData ?? String.Empty;

                    selectionFilterButton.EditValue = !StringExtensions.IsNullOrEmpty(featureConfigurationValue) ? SelectionFilter.FromString(featureConfigurationValue) : selectionFilter;

                    // The Tag is written for every feature. The reset button, the changing handler
                    // and GetFilterNameIfValid all compare against or rebuild from this string.
                    selectionFilterButton.Tag = selectionFilter.Serialize();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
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
        /// Attaches the normalizing handler and a reset action to every editor in the lookup.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            foreach (var item in FeatureSelectionFilterLookup)
            {
                (SelectionConfigurationFeatures feature, (SelectionFilterButtonEdit selectionFilterButton, SimpleButton resetButton)) = item;

                selectionFilterButton.EditValueChanging += OnSelectionFilterChanging;
                // The deconstructed variables are declared inside the loop, so each lambda
                // captures its own editor. Clicking a reset button rebuilds that feature's default
                // from the editor's Tag.
                resetButton.Click += (s, args) => selectionFilterButton.EditValue = SelectionFilter.FromString((string)selectionFilterButton.Tag);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionConfigurationDialog<TConfig>));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            LocationAreasSelectionFilterEditButton = new SelectionFilterButtonEdit();
            PackagesSelectionFilterEditButton = new SelectionFilterButtonEdit();
            SpoolingSelectionFilterEditButton = new SelectionFilterButtonEdit();
            QuickToolsSelectionFilterEditButton = new SelectionFilterButtonEdit();
            SelectionFiltersGroupControl = new DevExpress.XtraEditors.GroupControl();
            QuickToolsGroupControl = new DevExpress.XtraEditors.GroupControl();
            OffsetResetButton = new DevExpress.XtraEditors.SimpleButton();
            OffsetLabelControl = new DevExpress.XtraEditors.LabelControl();
            OffsetSelectionFilterEdit = new SelectionFilterButtonEdit();
            SwapResetButton = new DevExpress.XtraEditors.SimpleButton();
            SwapSelectionFilterEditButton = new SelectionFilterButtonEdit();
            SwapLabelControl = new DevExpress.XtraEditors.LabelControl();
            PlaceCouplingsResetButton = new DevExpress.XtraEditors.SimpleButton();
            QuickDimensionResetButton = new DevExpress.XtraEditors.SimpleButton();
            QuickDimensionLabelControl = new DevExpress.XtraEditors.LabelControl();
            QuickToolsLabelControl = new DevExpress.XtraEditors.LabelControl();
            QuickDimensionSelectionFilterEditButton = new SelectionFilterButtonEdit();
            QuickToolsResetButton = new DevExpress.XtraEditors.SimpleButton();
            AssignLevelSelectionFilterEditButton = new SelectionFilterButtonEdit();
            PlaceCouplingsSelectionFilterEdit = new SelectionFilterButtonEdit();
            AssignLevelLabelControl = new DevExpress.XtraEditors.LabelControl();
            PlaceCouplingsLabelControl = new DevExpress.XtraEditors.LabelControl();
            AssignLevelResetButton = new DevExpress.XtraEditors.SimpleButton();
            AlignmentSelectionFilterEditButton = new SelectionFilterButtonEdit();
            AlignmentLabelControl = new DevExpress.XtraEditors.LabelControl();
            AlignmentResetButton = new DevExpress.XtraEditors.SimpleButton();
            HangerPlacementResetButton = new DevExpress.XtraEditors.SimpleButton();
            HangerPlacementLabelControl = new DevExpress.XtraEditors.LabelControl();
            HangerPlacementSelectionFilterEditButton = new SelectionFilterButtonEdit();
            RestartRequiredLabelControl = new DevExpress.XtraEditors.LabelControl();
            SleevesResetButton = new DevExpress.XtraEditors.SimpleButton();
            SleevesLabelControl = new DevExpress.XtraEditors.LabelControl();
            SleevesSelectionFilterEditButton = new SelectionFilterButtonEdit();
            SpoolingResetButton = new DevExpress.XtraEditors.SimpleButton();
            PackagesResetButton = new DevExpress.XtraEditors.SimpleButton();
            LocationAreasResetButton = new DevExpress.XtraEditors.SimpleButton();
            SpoolingLabelControl = new DevExpress.XtraEditors.LabelControl();
            PackagesLabelControl = new DevExpress.XtraEditors.LabelControl();
            LocationAreasLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(LocationAreasSelectionFilterEditButton.RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PackagesSelectionFilterEditButton.RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SpoolingSelectionFilterEditButton.RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(QuickToolsSelectionFilterEditButton.RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectionFiltersGroupControl).BeginInit();
            SelectionFiltersGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)QuickToolsGroupControl).BeginInit();
            QuickToolsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetSelectionFilterEdit.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SwapSelectionFilterEditButton.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QuickDimensionSelectionFilterEditButton.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AssignLevelSelectionFilterEditButton.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PlaceCouplingsSelectionFilterEdit.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AlignmentSelectionFilterEditButton.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HangerPlacementSelectionFilterEditButton.RepositoryItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SleevesSelectionFilterEditButton.RepositoryItem).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = true;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = true;
            ConfigurationFormAction.TakeOwnershipVisible = true;
            // 
            // LocationAreasSelectionFilterEditButton
            // 
            resources.ApplyResources(LocationAreasSelectionFilterEditButton, "LocationAreasSelectionFilterEditButton");
            LocationAreasSelectionFilterEditButton.Name = "LocationAreasSelectionFilterEditButton";
            LocationAreasSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            LocationAreasSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            LocationAreasSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // PackagesSelectionFilterEditButton
            // 
            resources.ApplyResources(PackagesSelectionFilterEditButton, "PackagesSelectionFilterEditButton");
            PackagesSelectionFilterEditButton.Name = "PackagesSelectionFilterEditButton";
            PackagesSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            PackagesSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            PackagesSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // SpoolingSelectionFilterEditButton
            // 
            resources.ApplyResources(SpoolingSelectionFilterEditButton, "SpoolingSelectionFilterEditButton");
            SpoolingSelectionFilterEditButton.Name = "SpoolingSelectionFilterEditButton";
            SpoolingSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            SpoolingSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            SpoolingSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // QuickToolsSelectionFilterEditButton
            // 
            resources.ApplyResources(QuickToolsSelectionFilterEditButton, "QuickToolsSelectionFilterEditButton");
            QuickToolsSelectionFilterEditButton.Name = "QuickToolsSelectionFilterEditButton";
            QuickToolsSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            QuickToolsSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            QuickToolsSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // SelectionFiltersGroupControl
            // 
            resources.ApplyResources(SelectionFiltersGroupControl, "SelectionFiltersGroupControl");
            SelectionFiltersGroupControl.Controls.Add(QuickToolsGroupControl);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementResetButton);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementLabelControl);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(RestartRequiredLabelControl);
            SelectionFiltersGroupControl.Controls.Add(SleevesResetButton);
            SelectionFiltersGroupControl.Controls.Add(SleevesLabelControl);
            SelectionFiltersGroupControl.Controls.Add(SleevesSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingResetButton);
            SelectionFiltersGroupControl.Controls.Add(PackagesResetButton);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasResetButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingLabelControl);
            SelectionFiltersGroupControl.Controls.Add(PackagesLabelControl);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasLabelControl);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(PackagesSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingSelectionFilterEditButton);
            SelectionFiltersGroupControl.Name = "SelectionFiltersGroupControl";
            // 
            // QuickToolsGroupControl
            // 
            resources.ApplyResources(QuickToolsGroupControl, "QuickToolsGroupControl");
            QuickToolsGroupControl.Controls.Add(OffsetResetButton);
            QuickToolsGroupControl.Controls.Add(OffsetLabelControl);
            QuickToolsGroupControl.Controls.Add(OffsetSelectionFilterEdit);
            QuickToolsGroupControl.Controls.Add(SwapResetButton);
            QuickToolsGroupControl.Controls.Add(SwapSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(SwapLabelControl);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsResetButton);
            QuickToolsGroupControl.Controls.Add(QuickDimensionResetButton);
            QuickToolsGroupControl.Controls.Add(QuickToolsSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(QuickDimensionLabelControl);
            QuickToolsGroupControl.Controls.Add(QuickToolsLabelControl);
            QuickToolsGroupControl.Controls.Add(QuickDimensionSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(QuickToolsResetButton);
            QuickToolsGroupControl.Controls.Add(AssignLevelSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsSelectionFilterEdit);
            QuickToolsGroupControl.Controls.Add(AssignLevelLabelControl);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsLabelControl);
            QuickToolsGroupControl.Controls.Add(AssignLevelResetButton);
            QuickToolsGroupControl.Controls.Add(AlignmentSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(AlignmentLabelControl);
            QuickToolsGroupControl.Controls.Add(AlignmentResetButton);
            QuickToolsGroupControl.Name = "QuickToolsGroupControl";
            // 
            // OffsetResetButton
            // 
            resources.ApplyResources(OffsetResetButton, "OffsetResetButton");
            OffsetResetButton.Name = "OffsetResetButton";
            // 
            // OffsetLabelControl
            // 
            resources.ApplyResources(OffsetLabelControl, "OffsetLabelControl");
            OffsetLabelControl.Name = "OffsetLabelControl";
            // 
            // OffsetSelectionFilterEdit
            // 
            resources.ApplyResources(OffsetSelectionFilterEdit, "OffsetSelectionFilterEdit");
            OffsetSelectionFilterEdit.Name = "OffsetSelectionFilterEdit";
            OffsetSelectionFilterEdit.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            OffsetSelectionFilterEdit.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            OffsetSelectionFilterEdit.RepositoryItem.NullText = String.Empty;
            // 
            // SwapResetButton
            // 
            resources.ApplyResources(SwapResetButton, "SwapResetButton");
            SwapResetButton.Name = "SwapResetButton";
            // 
            // SwapSelectionFilterEditButton
            // 
            resources.ApplyResources(SwapSelectionFilterEditButton, "SwapSelectionFilterEditButton");
            SwapSelectionFilterEditButton.Name = "SwapSelectionFilterEditButton";
            SwapSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            SwapSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            SwapSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // SwapLabelControl
            // 
            resources.ApplyResources(SwapLabelControl, "SwapLabelControl");
            SwapLabelControl.Name = "SwapLabelControl";
            // 
            // PlaceCouplingsResetButton
            // 
            resources.ApplyResources(PlaceCouplingsResetButton, "PlaceCouplingsResetButton");
            PlaceCouplingsResetButton.Name = "PlaceCouplingsResetButton";
            // 
            // QuickDimensionResetButton
            // 
            resources.ApplyResources(QuickDimensionResetButton, "QuickDimensionResetButton");
            QuickDimensionResetButton.Name = "QuickDimensionResetButton";
            // 
            // QuickDimensionLabelControl
            // 
            resources.ApplyResources(QuickDimensionLabelControl, "QuickDimensionLabelControl");
            QuickDimensionLabelControl.Name = "QuickDimensionLabelControl";
            // 
            // QuickToolsLabelControl
            // 
            resources.ApplyResources(QuickToolsLabelControl, "QuickToolsLabelControl");
            QuickToolsLabelControl.Name = "QuickToolsLabelControl";
            // 
            // QuickDimensionSelectionFilterEditButton
            // 
            resources.ApplyResources(QuickDimensionSelectionFilterEditButton, "QuickDimensionSelectionFilterEditButton");
            QuickDimensionSelectionFilterEditButton.Name = "QuickDimensionSelectionFilterEditButton";
            QuickDimensionSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            QuickDimensionSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            QuickDimensionSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // QuickToolsResetButton
            // 
            resources.ApplyResources(QuickToolsResetButton, "QuickToolsResetButton");
            QuickToolsResetButton.Name = "QuickToolsResetButton";
            // 
            // AssignLevelSelectionFilterEditButton
            // 
            resources.ApplyResources(AssignLevelSelectionFilterEditButton, "AssignLevelSelectionFilterEditButton");
            AssignLevelSelectionFilterEditButton.Name = "AssignLevelSelectionFilterEditButton";
            AssignLevelSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            AssignLevelSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            AssignLevelSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // PlaceCouplingsSelectionFilterEdit
            // 
            resources.ApplyResources(PlaceCouplingsSelectionFilterEdit, "PlaceCouplingsSelectionFilterEdit");
            PlaceCouplingsSelectionFilterEdit.Name = "PlaceCouplingsSelectionFilterEdit";
            PlaceCouplingsSelectionFilterEdit.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            PlaceCouplingsSelectionFilterEdit.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            PlaceCouplingsSelectionFilterEdit.RepositoryItem.NullText = String.Empty;
            // 
            // AssignLevelLabelControl
            // 
            resources.ApplyResources(AssignLevelLabelControl, "AssignLevelLabelControl");
            AssignLevelLabelControl.Name = "AssignLevelLabelControl";
            // 
            // PlaceCouplingsLabelControl
            // 
            resources.ApplyResources(PlaceCouplingsLabelControl, "PlaceCouplingsLabelControl");
            PlaceCouplingsLabelControl.Name = "PlaceCouplingsLabelControl";
            // 
            // AssignLevelResetButton
            // 
            resources.ApplyResources(AssignLevelResetButton, "AssignLevelResetButton");
            AssignLevelResetButton.Name = "AssignLevelResetButton";
            // 
            // AlignmentSelectionFilterEditButton
            // 
            resources.ApplyResources(AlignmentSelectionFilterEditButton, "AlignmentSelectionFilterEditButton");
            AlignmentSelectionFilterEditButton.Name = "AlignmentSelectionFilterEditButton";
            AlignmentSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            AlignmentSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            AlignmentSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // AlignmentLabelControl
            // 
            resources.ApplyResources(AlignmentLabelControl, "AlignmentLabelControl");
            AlignmentLabelControl.Name = "AlignmentLabelControl";
            // 
            // AlignmentResetButton
            // 
            resources.ApplyResources(AlignmentResetButton, "AlignmentResetButton");
            AlignmentResetButton.Name = "AlignmentResetButton";
            // 
            // HangerPlacementResetButton
            // 
            resources.ApplyResources(HangerPlacementResetButton, "HangerPlacementResetButton");
            HangerPlacementResetButton.Name = "HangerPlacementResetButton";
            // 
            // HangerPlacementLabelControl
            // 
            resources.ApplyResources(HangerPlacementLabelControl, "HangerPlacementLabelControl");
            HangerPlacementLabelControl.Name = "HangerPlacementLabelControl";
            // 
            // HangerPlacementSelectionFilterEditButton
            // 
            resources.ApplyResources(HangerPlacementSelectionFilterEditButton, "HangerPlacementSelectionFilterEditButton");
            HangerPlacementSelectionFilterEditButton.Name = "HangerPlacementSelectionFilterEditButton";
            HangerPlacementSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            HangerPlacementSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            HangerPlacementSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // RestartRequiredLabelControl
            // 
            resources.ApplyResources(RestartRequiredLabelControl, "RestartRequiredLabelControl");
            RestartRequiredLabelControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("RestartRequiredLabelControl.Appearance.FontStyleDelta")));
            RestartRequiredLabelControl.Appearance.Options.UseFont = true;
            RestartRequiredLabelControl.Name = "RestartRequiredLabelControl";
            // 
            // SleevesResetButton
            // 
            resources.ApplyResources(SleevesResetButton, "SleevesResetButton");
            SleevesResetButton.Name = "SleevesResetButton";
            // 
            // SleevesLabelControl
            // 
            resources.ApplyResources(SleevesLabelControl, "SleevesLabelControl");
            SleevesLabelControl.Name = "SleevesLabelControl";
            // 
            // SleevesSelectionFilterEditButton
            // 
            resources.ApplyResources(SleevesSelectionFilterEditButton, "SleevesSelectionFilterEditButton");
            SleevesSelectionFilterEditButton.Name = "SleevesSelectionFilterEditButton";
            SleevesSelectionFilterEditButton.RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            SleevesSelectionFilterEditButton.RepositoryItem.DesignerTitle = "SelectionConfigurationDialog";
            SleevesSelectionFilterEditButton.RepositoryItem.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            SleevesSelectionFilterEditButton.RepositoryItem.NullText = String.Empty;
            // 
            // SpoolingResetButton
            // 
            resources.ApplyResources(SpoolingResetButton, "SpoolingResetButton");
            SpoolingResetButton.Name = "SpoolingResetButton";
            // 
            // PackagesResetButton
            // 
            resources.ApplyResources(PackagesResetButton, "PackagesResetButton");
            PackagesResetButton.Name = "PackagesResetButton";
            // 
            // LocationAreasResetButton
            // 
            resources.ApplyResources(LocationAreasResetButton, "LocationAreasResetButton");
            LocationAreasResetButton.Name = "LocationAreasResetButton";
            // 
            // SpoolingLabelControl
            // 
            resources.ApplyResources(SpoolingLabelControl, "SpoolingLabelControl");
            SpoolingLabelControl.Name = "SpoolingLabelControl";
            // 
            // PackagesLabelControl
            // 
            resources.ApplyResources(PackagesLabelControl, "PackagesLabelControl");
            PackagesLabelControl.Name = "PackagesLabelControl";
            // 
            // LocationAreasLabelControl
            // 
            resources.ApplyResources(LocationAreasLabelControl, "LocationAreasLabelControl");
            LocationAreasLabelControl.Name = "LocationAreasLabelControl";
            // 
            // SelectionConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(SelectionFiltersGroupControl);
            Controls.Add(ConfigurationFormAction);
            Name = "SelectionConfigurationDialog";
            ((System.ComponentModel.ISupportInitialize)(LocationAreasSelectionFilterEditButton.RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PackagesSelectionFilterEditButton.RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SpoolingSelectionFilterEditButton.RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(QuickToolsSelectionFilterEditButton.RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)SelectionFiltersGroupControl).EndInit();
            SelectionFiltersGroupControl.ResumeLayout(false);
            SelectionFiltersGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)QuickToolsGroupControl).EndInit();
            QuickToolsGroupControl.ResumeLayout(false);
            QuickToolsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetSelectionFilterEdit.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)SwapSelectionFilterEditButton.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)QuickDimensionSelectionFilterEditButton.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)AssignLevelSelectionFilterEditButton.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)PlaceCouplingsSelectionFilterEdit.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)AlignmentSelectionFilterEditButton.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)HangerPlacementSelectionFilterEditButton.RepositoryItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)SleevesSelectionFilterEditButton.RepositoryItem).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns the editor's serialized filter only when it differs from the default stored in
        /// the Tag, and null when they match. A null EditValue serializes as String.Empty, which is
        /// returned unless the Tag is also empty.
        /// </summary>
        internal static string GetFilterNameIfValid(SelectionFilterButtonEdit selectionFilterEditButton)
        {
            SelectionFilter selectionFilter = (SelectionFilter)selectionFilterEditButton.EditValue;

            string serializedSelectionFilter = selectionFilter == null ? String.Empty : selectionFilter.Serialize();

            return serializedSelectionFilter != (string)selectionFilterEditButton.Tag ? serializedSelectionFilter : null;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created host whose OK, Apply, Cancel and take-ownership buttons are all made
        /// visible in InitializeComponent.
        /// </summary>
        private ConfigurationFormAction ConfigurationFormAction;
        private SelectionFilterButtonEdit LocationAreasSelectionFilterEditButton;
        private SelectionFilterButtonEdit PackagesSelectionFilterEditButton;
        private SelectionFilterButtonEdit SpoolingSelectionFilterEditButton;
        private SelectionFilterButtonEdit QuickToolsSelectionFilterEditButton;
        private GroupControl SelectionFiltersGroupControl;
        private LabelControl QuickToolsLabelControl;
        private LabelControl SpoolingLabelControl;
        private LabelControl PackagesLabelControl;
        private LabelControl LocationAreasLabelControl;
        private SimpleButton QuickToolsResetButton;
        private SimpleButton SpoolingResetButton;
        private SimpleButton PackagesResetButton;
        private SimpleButton LocationAreasResetButton;
        private SimpleButton AssignLevelResetButton;
        private LabelControl AssignLevelLabelControl;
        private SelectionFilterButtonEdit AssignLevelSelectionFilterEditButton;
        private SimpleButton SleevesResetButton;
        private LabelControl SleevesLabelControl;
        private SelectionFilterButtonEdit SleevesSelectionFilterEditButton;
        private SimpleButton AlignmentResetButton;
        private LabelControl AlignmentLabelControl;
        private SelectionFilterButtonEdit AlignmentSelectionFilterEditButton;
        /// <summary>
        /// Legend label whose text gets RequiresRestartIndicator appended in the constructor.
        /// </summary>
        private LabelControl RestartRequiredLabelControl;
        private SimpleButton HangerPlacementResetButton;
        private LabelControl HangerPlacementLabelControl;
        private SelectionFilterButtonEdit HangerPlacementSelectionFilterEditButton;
        private SimpleButton QuickDimensionResetButton;
        private LabelControl QuickDimensionLabelControl;
        private SelectionFilterButtonEdit QuickDimensionSelectionFilterEditButton;
        private SimpleButton PlaceCouplingsResetButton;
        private SelectionFilterButtonEdit PlaceCouplingsSelectionFilterEdit;
        private LabelControl PlaceCouplingsLabelControl;
        private GroupControl QuickToolsGroupControl;
        private SimpleButton OffsetResetButton;
        private LabelControl OffsetLabelControl;
        private SelectionFilterButtonEdit OffsetSelectionFilterEdit;
        private SimpleButton SwapResetButton;
        private SelectionFilterButtonEdit SwapSelectionFilterEditButton;
        private LabelControl SwapLabelControl;

        #endregion Windows Form Designer generated code
    }
}
