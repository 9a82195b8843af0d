/*
 * Builds the configuration window for data profiles, with one grid for profile definitions and one
 * for profile fields, and gives its editors their lookup lists, captions and handlers. All setup
 * runs in the constructor after InitializeComponent, so every step can read the text and sizes the
 * designer set. Several editor item lists come from lookups on API, sorted by name before binding.
 * Two static dictionaries give display text for profile directions and selection scopes. Two
 * BindingLists hold the profile and field rows as instance state.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Extensions;
using alleBex.Core.Managers.Configuration;
using alleBex.Core.Managers.Configuration.Helpers;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Integration.DataManagement;
using alleBex.Core.Revit.Integration.DataManagement.Exports;
using alleBex.Core.Revit.Integration.DataManagement.Imports;
using alleBex.Core.Revit.Integration.Utilities;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Selection.SelectionManager.Utilities;
using alleBex.Core.Revit.UI;
using alleBex.Core.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal sealed partial class DataProfilesConfiguration : ValidatableForm, IConfigurationProvider<DataProfilesConfigurationData>, ICommandInfo
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl ProfilesGroupControl;
        private SplitContainerControl ProfilesSplitContainerControl;
        private GridControl ProfilesGridControl;
        private GridView ProfilesGridView;
        private GridColumn ProfileNameGridColumn;
        private GridColumn ProfileDescriptionGridColumn;
        private GridColumn ProfileSelectionFilterGridColumn;
        private GridColumn ProfileDirectionGridColumn;
        private GroupControl FieldsGroupControl;
        private GridControl FieldsGridControl;
        private BarButtonItem ImportBarButtonItem;
        private Bar MainMenuBar;
        private BarDockControl barDockControlTop;
        private BarManager BarManager;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private StandaloneBarDockControl ProfilesBarDockControl;
        private RepositoryItemSelectionFilterEditButton ProfileSelectionFilterEditButton;
        private GridColumn ProfileSelectionScope;
        private GridColumn ProfileColumnSelectionListGridColumn;
        private RepositoryItemComboBox FieldColumnNamesRepositoryItemComboBox;
        private GridColumn ProfileExpansionOptionsGridColumn;
        private AutoCompleteRepositoryItem FieldParameterRepositoryItemDynamicNameEdit;
        private RepositoryItemComboBox FieldParameterRepositoryItemComboBoxEdit;
        private GridView FieldsGridView;
        private GridColumn FieldOrderGridColumn;
        private GridColumn FieldColumnNameGridColumn;
        private GridColumn FieldDescriptionGridColumn;
        private GridColumn FieldParameterGridColumn;
        private GridColumn FieldUseDisplayValueGridColumn;
        private GridColumn FieldPowerShellScriptGridColumn;
        private RepositoryItemButtonEdit PowerShellScriptRepositoryItemButtonEdit;
        private LabelControl PowerShellNoticeLabelControl;
        private GridColumn ProfileGroupGridColumn;
        private GridColumn ProfileSubGroupGridColumn;
        private GridColumn FieldDataTypeGridColumn;
        private GridColumn FieldSpecialParameterGridColumn;
        private AutoCompleteRepositoryItem FieldSpecialParameterRepositoryItemDynamicNameEdit;
        private LabelControl FabAncillaryProcessingNoticeLabelControl;
        private RepositoryItemCheckedComboBoxEdit ProfileExpansionOptionsCheckedComboBoxEdit;
        private RepositoryItemMemoExEdit ProfileDescriptionRepositoryItemMemoExEdit;
        private GridColumn ProfileLimitToFeaturesGridColumn;
        private RepositoryItemCheckedComboBoxEdit ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit;
        private RepositoryItemLookUpEdit ProfileColumnSelectionListRepositoryItemLookUpEdit;
        private LabelControl ModifyDataProfileNoticeLabelControl;

        /// <summary>
        /// Each step below changes designer-built controls, so InitializeComponent must run first
        /// or these members would still be null.
        /// </summary>
        public DataProfilesConfiguration()
        {
            InitializeComponent();

            // The profiles group title is set here, before the validator is created further down,
            // because that validator is given this title.
            ProfilesGroupControl.Text = new ProfilesGroupTitle().Value;
            FieldsGroupControl.AccessibleName = FieldsGroupControl.Text;
            // Appends the form caption to the notice text the designer gave the label.
            ModifyDataProfileNoticeLabelControl.Text = ModifyDataProfileNoticeLabelControl.Text + Text;
            // Fits the label inside the group by taking away its left offset and a margin read
            // from NumericLiterals; for example, a group 800 wide with the label at Left 10 and a
            // margin m gives a width of 790 - m.
            ModifyDataProfileNoticeLabelControl.Width = ProfilesGroupControl.Width - ModifyDataProfileNoticeLabelControl.Left - NumericLiterals.ReadInt32(12660);

            // The label is shown only when the value read from NumericLiterals is not zero.
            ModifyDataProfileNoticeLabelControl.Visible = NumericLiterals.ReadInt32(12664) != 0;

            ProfileSelectionFilterGridColumn.ToolTip = new DefaultStreamFactory().CommandName;

            // The tooltip is built from its own designer text followed by the field column-name
            // tooltip.
            ProfileColumnSelectionListGridColumn.ToolTip = ProfileColumnSelectionListGridColumn.ToolTip + FieldColumnNameGridColumn.ToolTip;

            PowerShellIntegration.UpdateLabelText(PowerShellNoticeLabelControl);

            PowerShellNoticeLabelControl.ToolTip = PowerShellNoticeLabelControl.ToolTip + PowerShellIntegration.HelpLinkUrl;

            // Feature names are sorted and used as both key and display value; ToDictionary throws
            // an ArgumentException if two features share a name.
            ControlExtensions.BindCheckedComboItems(ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit, API.ImplementingFeaturesLookup.Value
                .OrderBy(x => x.Value)
                .ToDictionary(x => x.Value, x => x.Value), null, StringHolder.Text);

            // The separator character is read from NumericLiterals as an integer and cast to char.
            ProfileLimitToFeaturesRepositoryItemCheckedComboBoxEdit.SeparatorChar = (char)NumericLiterals.ReadInt32(12668);

            // Each entry maps a column name to the first item of its lookup tuple, sorted by name,
            // with a pair of empty strings placed first as a blank choice; ToDictionary would
            // throw if the lookup already had an empty-string key.
            ControlExtensions.BindLookUpItems(ProfileColumnSelectionListRepositoryItemLookUpEdit, EnumerableExtensions.PrependItem(API.FieldColumnNamesLookup.Value
                .Select(x => (Name: x.Key, Description: x.Value.Item1))
                .OrderBy(x => x.Name), (Name: "", Description: ""))
                .ToDictionary(x => x.Name, x => x.Description), null, StringHolder.Text);

            // An empty NullText means a cell with no value shows nothing instead of placeholder
            // text.
            ProfileColumnSelectionListRepositoryItemLookUpEdit.NullText = "";

            PowerShellScriptRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;

            // With the text editor hidden on the line above, the cell shows only its buttons, and
            // a press on any of them goes to OnFieldParameterButtonPressed.
            PowerShellScriptRepositoryItemButtonEdit.ButtonClick += new ButtonPressedEventHandler(OnFieldParameterButtonPressed);

            FormClosed += new FormClosedEventHandler(DelegateCache.Instance.OnFormClosed);

            ImportBarButtonItem.ImageOptions.Image = ResourceImages.ResourceImage143430;

            ImportBarButtonItem.ItemClick += new ItemClickEventHandler(OnImportItemClick);

            ControlExtensions.ConfigureBarManager(BarManager);

            // Registers column validation for DataProfileDefinition rows in the profiles grid and
            // uses the group title set above as its label.
            OverlayStack.Create(this).CreateGridColumnValidator<DataProfileDefinition>(ProfilesGridView, ProfilesGroupControl.Text);

            // A delegate is passed instead of a string, so the file path is read from
            // Configuration each time the binding calls it, not fixed at construction; the
            // returned object is discarded.
            _ = OverlayStack.Create(this).CreateFileLocationBinding(new Func<string>(Configuration.GetProfilesFileFullName));
        }

        /// <summary>
        /// Static and shared by every instance; it holds only the Export and Import entries, so the
        /// indexer throws KeyNotFoundException for any other direction.
        /// </summary>
        internal static Dictionary<ProfileDirection, string> DirectionDisplayLookup { get; } = new Dictionary<ProfileDirection, string>
        {
            [ProfileDirection.Export] = "Export covers configured administrative settings and fields (selected)",
            [ProfileDirection.Import] = "Import covers user interface settings and updates to fields (selected)"
        };

        /// <summary>
        /// Holds one description for each of the four scopes Project, Selection, Prompt and View.
        /// </summary>
        internal static Dictionary<SelectionScope, string> SelectionScopeDisplayLookup { get; } = new()
        {
            [SelectionScope.Project] = $"All model elements are selected with the exception of selection filters and selection limits configured below",
            [SelectionScope.Selection] = $"Uses any active Revit selection of elements (selection filters and limits still apply)",
            [SelectionScope.Prompt] = $"User selects elements based on selection filters and limits configured below",
            [SelectionScope.View] = $"Selection filters are applied without any selection limit defined below"
        };

        /// <summary>
        /// Get-only, so the same list object stays in place for anything bound to it, and only its
        /// contents change.
        /// </summary>
        private BindingList<DataProfileDefinition> ProfilesData { get; } = new BindingList<DataProfileDefinition>();

        /// <summary>
        /// Unlike ProfilesData this list has a setter, so the whole list can be replaced, and a
        /// control bound to the earlier instance keeps showing that instance.
        /// </summary>
        private BindingList<DataProfileFieldDefinition> FieldsData { get; set; } = new BindingList<DataProfileFieldDefinition>();
    }
}
