/*
 * A DevExpress dialog that edits the sleeve and box-out placement settings for the document
 * exposed by DocumentProvider.Document. The constructor builds everything that comes from that
 * document: the linked model list, the status names, the sleeve and box-out family/type lookups
 * and the view list for placement. It also registers the validation rules. OnFormLoad then
 * finishes the grid setup and hooks tab switching. Sleeve and box-out rows are held in two binding
 * lists owned by the form, and both start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using alleBex.Core.Library;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves.Extensibility.Application;
using alleBex.Core.Revit.Sleeves.Views.ViewModels;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal sealed partial class SleevesConfigurationDialog : ValidatableForm,
        IConfigurationProvider<SleevesConfigurationData>, ICommandInfo
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private XtraTabControl TabControl;
        private XtraTabPage SleevesTabPage;
        private XtraTabPage SettingsTabPage;
        private GridControl SleevesGridControl;
        private GroupControl StatusGroupControl;
        private GroupControl SourceInfoGroupControl;
        private ComboBoxEdit StatusOnPlacementComboBoxEdit;
        private LabelControl StatusOnPlacementLabelControl;
        private GroupControl LinkedModelsGroupControl;
        private CheckedListBoxControl LinkedModelsCheckedListBoxControl;
        private CheckEdit IncludePrimaryModelAsSourceCheckEdit;
        private RepositoryItemComboBox SleevesIncrementWidthByOptionRepositoryItemComboBox;
        private RepositoryItemComboBox IncrementWidthValueRepositoryItemComboBox;
        private RepositoryItemComboBox SleevesHostFamilyRepositoryItemComboBox;
        private RepositoryItemComboBox SleevesTypeRepositoryItemComboBox;
        private RepositoryItemComboBox SleevesFamilyRepositoryItemComboBox;
        private RepositoryItemTextEdit SleevesIncrementWidthRepositoryItemTextEdit;
        private RepositoryItemComboBox IncrementWidthRepositoryItemComboBox;
        private RepositoryItemButtonEdit SleevesFamilyFilePathRepositoryItemButtonEdit;
        private CheckEdit PlaceAlignmentLocksCheckEdit;
        private Bar ToolBar;
        private XtraTabPage BoxOutTabPage;
        private BandedGridView SleevesGridView;
        private BandedGridColumn SleevesSleeveFamilyGridColumn;
        private BandedGridColumn SleevesSleeveTypeGridColumn;
        private BandedGridColumn SleevesIncrementWidthByOptionGridColumn;
        private BandedGridColumn SleevesIncrementWidthValueGridColumn;
        private BandedGridColumn SleevesIncrementLengthValueGridColumn;
        private BandedGridColumn SleevesSleeveFamilyFilePathGridColumn;
        private BandedGridColumn SleevesSelectionFilterNameGridColumn;
        private BandedGridColumn SleevesHostFilterNameGridColumn;
        private BandedGridColumn SleevesEvaluateInsulationGridColumn;
        private GridControl BoxOutGridControl;
        private BandedGridView BoxOutGridView;
        private BandedGridColumn BoxesRuleNameGridColumn;
        private BandedGridColumn BoxesBoxOutFamilyGridColumn;
        private BandedGridColumn BoxesBoxOutTypeGridColumn;
        private BandedGridColumn BoxesLoadedFilePathGridColumn;
        private BandedGridColumn BoxesAssociationMethodGridColumn;
        private BandedGridColumn BoxesAssociationValueGridColumn;
        private BandedGridColumn BoxesIncrementHeightValueGridColumn;
        private BandedGridColumn BoxesIncrementWidthValueGridColumn;
        private BandedGridColumn BoxesLengthExtensionValueGridColumn;
        private BandedGridColumn BoxesEvaluateInsulationGridColumn;
        private GridBand BoxesBlank1GridBand;
        private GridBand BoxesBoxOutGridBand;
        private GridBand BoxesBlank2GridBand;
        private GridBand BoxesOversizingGridBand;
        private RepositoryItemCheckEdit SleevesEvaluateInsulationRepositoryItemCheckEdit;
        private RepositoryItemCheckEdit BoxesEvaluateInsulationRepositoryItemCheckEdit;
        private RepositoryItemGridLookUpEdit SleevesHostTypeGridLookupRepositoryItem;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridBand SleevesSelectionGridBand;
        private GridBand SleevesHostGridBand;
        private GridBand SleevesSleeveGridBand;
        private GridBand SleevesOversizingGridBand;
        private GridBand SleevesBlankBand1;
        private BandedGridColumn SleevesConvertToBoxOutColumn;
        private RepositoryItemComboBox BoxesBoxOutFamilyComboBoxRepositoryItem;
        private RepositoryItemComboBox BoxesBoxOutTypeComboBoxRepositoryItem;
        private RepositoryItemComboBox SleevesConvertToBoxOutComboBox;
        private RepositoryItemButtonEdit BoxesLoadedFilePathButtonEdit;
        private FamilyTypeSelector BoxOutFamilyTypeNamesComponent;
        private FamilyTypeSelector SleeveFamilyTypeNamesComponent;
        private CheckEdit UseSourceElementLevelCheckEdit;
        private GroupControl PlacementViewGroupControl;
        private ComboBoxEdit PlacementViewComboBoxEdit;

        public SleevesConfigurationDialog()
        {
            // Both definition lists are getter-only properties, so they can only be assigned here
            // in the constructor.
            this.SleeveDefinitions = new BindingList<SleevePlacementDefinition>();

            this.BoxOutDefinitions = new BindingList<BoxOutPlacementDefinition>();

            // The control fields used below are assigned inside InitializeComponent, so this call
            // must come before any of them is touched.
            InitializeComponent();

            // Set up Linked Models.
            this.LinkedModelsCheckedListBoxControl.Items.AddRange(
                DocumentProvider.Document.GetLinkedModels().ToArray());

            // Set up Status on Placement -- Need to ensure that we actually have items to set up
            string[] statusOnPlacementValues = AlleBexApplication.Current.GetStatusNames(DocumentProvider.Document);
            // A null result disables the combo's drop-down button instead of filling it. An empty
            // array is not null, so it takes the else branch and leaves the combo with no items.
            if (statusOnPlacementValues == null)
                this.StatusOnPlacementComboBoxEdit.Properties.Buttons[0].Enabled = false;
            else
                PopulateComboBoxItems(this.StatusOnPlacementComboBoxEdit.Properties, statusOnPlacementValues,
                    TextEditStyles.DisableTextEditor);

            // The checkbox copies the application-wide PlaceAlignmentLocks value when the dialog
            // opens.
            this.PlaceAlignmentLocksCheckEdit.Checked = AlleBexApplication.PlaceAlignmentLocks;

            // The boolean picks which symbols are grouped: false for sleeve families, true for
            // box-out families. Each lookup is built once per dialog instance.
            this.SleeveFamilyLookup = SleeveBuilder.GroupSleeveSymbolsByFamily(false);
            this.BoxOutFamilyLookup = SleeveBuilder.GroupSleeveSymbolsByFamily(true);

            // Set up Intersection View Selections
            this.IntersectionViewSelections =
                ViewLoader.BuildViewDictionary(DocumentProvider.Document);

            // Clearing first keeps only the views of the current document in the list. The values
            // of the dictionary are what the user sees, in the dictionary's enumeration order.
            this.PlacementViewComboBoxEdit.Properties.Items.Clear();
            this.PlacementViewComboBoxEdit.Properties.Items.AddRange(this.IntersectionViewSelections.Values);

            /* Validation */
            this.Validator.AddRule(new Func<bool>(HasSleevePlacements),
                string.Concat(SleevesTabPage.Text, StringResource.ReadString(31793), Environment.NewLine));

            // Each rule's message is the tab caption followed by the shared localized text and a
            // newline. The newline lets several failing rules stack one per line.
            this.Validator.AddRule(new Func<bool>(HasBoxOutPlacements),
                string.Concat(BoxOutTabPage.Text, StringResource.ReadString(31793), Environment.NewLine));

            // The placement view must be chosen before validation passes, and the group box
            // caption names the field in the error text.
            this.Validator.CreateEditValidator<ComboBoxEdit>(PlacementViewComboBoxEdit, LabelRegistry.StatusLabel)
                .RequireNotBlankLocalized(PlacementViewGroupControl.Text);
        }

        /// <summary>
        /// Sleeve placement rows, one per definition, created empty in the constructor.
        /// </summary>
        private BindingList<SleevePlacementDefinition> SleeveDefinitions { get; }

        /// <summary>
        /// Box-out placement rows, kept separate from the sleeve rows, created empty in the
        /// constructor.
        /// </summary>
        private BindingList<BoxOutPlacementDefinition> BoxOutDefinitions { get; }

        /// <summary>
        /// Filled from GroupSleeveSymbolsByFamily(false) in the constructor.
        /// </summary>
        private Dictionary<string /*Family Name*/, string[] /*Type Names*/> SleeveFamilyLookup { get; }

        /// <summary>
        /// Filled from GroupSleeveSymbolsByFamily(true) in the constructor.
        /// </summary>
        private Dictionary<string /*Family Name*/, string[] /*Type Names*/> BoxOutFamilyLookup { get; }

        protected override SelectionConfigurationFeatures? SelectionFeatures
        {
            // Always reports the Sleeves feature set, whatever the dialog's current state.
            get { return SelectionConfigurationFeatures.Sleeves; }
        }

        /// <summary>
        /// Only the values are loaded into PlacementViewComboBoxEdit.
        /// </summary>
        private Dictionary<string, string> IntersectionViewSelections { get; }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Controls are initialized before the box-out grid. The convert-to-box-out items are
            // refreshed last, after both setups have run.
            InitializeControls();
            InitializeBoxOutGrid();
            // The handler is attached only after the initialization calls, so any tab change made
            // during them does not reach OnTabPageChanged.
            this.TabControl.SelectedPageChanged += OnTabPageChanged;
            RefreshConvertToBoxOutItems();
        }
    }
}
