/*
 * Lets the user edit a renumbering configuration made of a separator text in the top bar and a
 * grid of rules bound to a BindingList. The Configuration setter fills the separator and the list,
 * and its getter builds a new model from them. The Load handler maps grid columns to rule
 * properties and wires the cell-editor and button events. While a WriteTo or name cell is edited,
 * the editors are refilled with parameter names for the focused rule's selection filter, cached
 * per filter string. Dialog buttons edit one rule and mark it modified, and closing the form
 * reloads the selection filter rules for the active document.
 */
namespace alleBex.Core.Revit.Renumber.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Talnelia.Autodesk.Revit.PublicDefinitions;
    using Autodesk.Revit.DB;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using alleBex.Core.Revit.Framework.Forms;
    using alleBex.Core.Revit.SelectionFilter;
    using alleBex.Core.Revit.UI;

    internal sealed class RenumberConfiguration : ValidatableForm, IConfigurationProvider<RenumberConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Token separator for the WriteTo editor, the same character that SplitList and
        /// JoinWithSeparator use as a literal.
        /// </summary>
        private const char ListSeparator = ';';

        private IContainer components;
        private ConfigurationFormAction FormAction;
        private GridControl RulesGridControl;
        private BarManager BarManager;
        private Bar bar2;
        private BarStaticItem SeparatorBarStaticItem;
        private BarEditItem SeparatorBarEditItem;
        private RepositoryItemTextEdit SeparatorRepositoryItemTextEdit;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BandedGridView RulesBandedGridView;
        private BandedGridColumn OrderGridColumn;
        private BandedGridColumn DescriptionGridColumn;
        private BandedGridColumn PrefixGridColumn;
        private BandedGridColumn StartingNumberGridColumn;
        private BandedGridColumn SuffixGridColumn;
        private BandedGridColumn WriteToGridColumn;
        private BandedGridColumn TagElementGridColumn;
        private BandedGridColumn CommonNumberingEnabledGridColumn;
        private BandedGridColumn SettingsGridColumn;
        private RepositoryItemButtonEdit OpenSettingsRepositoryItemButtonEdit;
        private BandedGridColumn SelectionFilterGridColumn;
        private RepositoryItemTokenEdit WriteToRepositoryItemTokenEdit;
        private RepositoryItemSelectionFilterEditButton SelectionFilterEditButton;
        private AutoCompleteRepositoryItem ParameterNamesRepositoryItemDynamicNameTextEdit;
        private BandedGridColumn ProcessNestedGridColumn;
        private BandedGridColumn EnabledGridColumn;
        private BandedGridColumn AutoNumberGridColumn;
        private BandedGridColumn IgnoreNumberedGridColumn;
        private BandedGridColumn PowerShellCommonNumberingGridColumn;
        private RepositoryItemButtonEdit PowerShellRepositoryItemButtonEdit;
        private GridBand BlankGridBand;
        private GridBand CommonNumberingGridBand;
        private BandedGridColumn ParametersCommonNumberGridColumn;
        private LabelControl PowerShellNoticeLabelControl;

        /// <summary>
        /// Grid data source; the Configuration setter clears and refills it, and the getter copies
        /// it to an array.
        /// </summary>
        private BindingList<RenumberConfigurationRulesData> RulesData { get; } = new BindingList<RenumberConfigurationRulesData>();
        /// <summary>
        /// Cache of parameter names keyed by a rule's selection filter text, with "" for null;
        /// nothing shown clears it, so names are computed once per filter for each form instance.
        /// </summary>
        private Dictionary<string, string[]> AvailableParameters { get; } = new Dictionary<string, string[]>();

        public RenumberConfiguration()
        {
            this.InitializeComponent();

            PowerShellIntegration.UpdateLabelText(this.PowerShellNoticeLabelControl);

            this.SelectionFilterGridColumn.Caption = new DefaultStreamFactory().CommandName;
            this.SelectionFilterEditButton.DesignerTitle = this.Text;

            // Only ';' splits tokens and the same char joins the edit value, so tokens Mark and
            // Comments are stored as "Mark;Comments"; Manual mode lets typed text reach
            // ValidateToken.
            this.WriteToRepositoryItemTokenEdit.Separators.Clear();
            this.WriteToRepositoryItemTokenEdit.Separators.Add(ListSeparator.ToString());
            this.WriteToRepositoryItemTokenEdit.EditValueSeparatorChar = ListSeparator;
            this.WriteToRepositoryItemTokenEdit.DeleteTokenOnGlyphClick = DefaultBoolean.True;
            this.WriteToRepositoryItemTokenEdit.EditMode = TokenEditMode.Manual;
            // Typed text is accepted when it has a delimiter or changes under SubstituteText, and
            // its value becomes the localized names; other text keeps the editor's own validation.
            this.WriteToRepositoryItemTokenEdit.ValidateToken += (sender, e) =>
            {
                // Translate parameter templates into localized parameter names
                if (RevitExtensions2.HasDelimiter(e.Description) || e.Description != RevitExtensions2.SubstituteText(e.Description, ""))
                {
                    e.Value = RevitExtensions2.ToLocalizedNames(e.Description, true, DocumentProvider.ActiveDocument, StringDictionaryHolder.StringDictionary);
                    e.IsValid = true;
                }
            };

            this.FormClosed += (sender, e) =>
            {
                // Runs whether the dialog was accepted or not, reloading the updater's rules for
                // the active document.
                SelectionFilterRegistry.EnsureRulesLoaded(AutoRenumberApplication.AutoRenumberUpdater, DocumentProvider.ActiveDocument, true);
            };

            this.Validator.CreateGridColumnValidator<RenumberConfigurationRulesData>(this.RulesBandedGridView, StringHolder.Text);
        }

        /// <summary>
        /// Trims each part and drops blanks: " A ; ;B;" gives ["A","B"]; a null argument throws on
        /// Split.
        /// </summary>
        internal static string[] SplitList(string lst) => lst.Split(';')
            .Select(r => r.Trim()).Where(r => !string.IsNullOrWhiteSpace(r)).ToArray();

        /// <summary>
        /// Reverses SplitList for lists without blank entries: ["A","B"] gives "A;B", an empty list
        /// gives "".
        /// </summary>
        internal static string JoinWithSeparator(IEnumerable<string> lst) => string.Join(";", lst);

        private void VerticalOrientation_Load(object sender, EventArgs e)
        {
            // The data source is set before the column binder maps columns to rule properties.
            this.RulesGridControl.DataSource = this.RulesData;

            GridColumnHelpers.ToColumnBinder<RenumberConfigurationRulesData>(this.RulesBandedGridView, null, true, null, true, true)
                .MapColumnExpression(this.OrderGridColumn, x => x.Rank)
                .MapColumnExpression(this.DescriptionGridColumn, x => x.Name)
                .MapColumnExpression(this.SelectionFilterGridColumn, x => x.SelectionFilter)
                .MapColumnExpression(this.PrefixGridColumn, x => x.Prefix)
                .MapColumnExpression(this.StartingNumberGridColumn, x => x.StartingNum)
                .MapColumnExpression(this.SuffixGridColumn, x => x.Suffix)
                .MapColumnExpression(this.WriteToGridColumn, x => x.WriteToParametersDisplay)
                .MapColumnExpression(this.IgnoreNumberedGridColumn, x => x.IgnoreNumbered)
                .MapColumnExpression(this.ProcessNestedGridColumn, x => x.ProcessNestedElements)
                .MapColumnExpression(this.TagElementGridColumn, x => x.TagItems)
                .MapColumnExpression(this.EnabledGridColumn, x => x.IsEnabled)
                .MapColumnAccessors<bool>(this.AutoNumberGridColumn,
                    x => x.ExecuteOnEvent == ExecuteOn.Add,
                    (x, value) => x.ExecuteOnEvent = value ? ExecuteOn.Add : ExecuteOn.None)
                .MapColumnExpression(this.CommonNumberingEnabledGridColumn, x => x.SameForIdenticalParts)
                .MapColumnExpression(this.ParametersCommonNumberGridColumn, x => x.SourceParameterTemplate)
                .MapColumnExpression(this.PowerShellCommonNumberingGridColumn, x => x.PowerShellScriptDisplay)
                .ConfigureGridView();

            // Without an annotator the tag column is removed from the view, so its values are not
            // shown or edited.
            if (!RenumberCommandButton.HasAnnotator)
            {
                this.RulesBandedGridView.Columns.Remove(this.TagElementGridColumn);
            }

            PowerShellIntegration.ConfigureGridColumn(this.PowerShellCommonNumberingGridColumn);

            this.RulesBandedGridView.InitNewRow += this.VerticalOrientation_InitNewRow;

            this.RulesBandedGridView.CustomRowCellEdit += this.VerticalOrientation_CustomRowCellEdit;

            this.OpenSettingsRepositoryItemButtonEdit.ButtonPressed += this.SettingsRepositoryItemButtonEdit_OnButtonPressed;

            // Hides the text box so the cell shows only the button that opens the script dialog.
            this.PowerShellRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            this.PowerShellRepositoryItemButtonEdit.ButtonPressed += this.ScriptRepositoryItemButtonEdit_OnButtonPressed;

            ControlExtensions.ApplyBarSettings(this.BarManager);
        }

        /// <summary>
        /// Every other repository item, and a focused row that is not a rule, returns early with
        /// the editors unchanged.
        /// </summary>
        private void VerticalOrientation_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            RenumberConfigurationRulesData activeRule;
            RepositoryItem item = e.RepositoryItem;

            if (!new RepositoryItem[]
                    {
                        this.WriteToRepositoryItemTokenEdit,
                        this.ParameterNamesRepositoryItemDynamicNameTextEdit
                    }.Contains(item) || (activeRule = this.RulesBandedGridView.GetFocusedRow() as RenumberConfigurationRulesData) == null) return;

            // Repopulate the available context parameters
            string ruleKey = activeRule.SelectionFilterData ?? "";
            string[] availableParameters;
            // On a cache miss the filter is parsed to built-in categories and the parameter names
            // for those categories are read from the active document.
            if (!this.AvailableParameters.TryGetValue(ruleKey, out availableParameters)) 
            {
                IEnumerable<BuiltInCategory> context = FilterLookup.Parse(activeRule.SelectionFilterData).GetBuiltInCategories();
                availableParameters = RevitExtensions2.GetParameterNames(
                    DocumentProvider.ActiveDocument, context, ParameterScope.AnyOne, true, ParameterFilterSlot.CachedParameterFilter)
                    .ToArray();
                this.AvailableParameters.Add(ruleKey, availableParameters);
            }
            
            // Update the token and parameters
            this.WriteToRepositoryItemTokenEdit.BeginUpdate();
            // Both editors are shared by all rows, so the token list is cleared and refilled on
            // each call to match the focused rule's filter.
            this.WriteToRepositoryItemTokenEdit.Tokens.Clear();
            this.WriteToRepositoryItemTokenEdit.Tokens.AddRange(availableParameters.Select(token => new TokenEditToken(token)));
            this.WriteToRepositoryItemTokenEdit.EndUpdate();
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.AddWords(availableParameters);
        }

        private void SettingsRepositoryItemButtonEdit_OnButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Commits a pending new row first, so the focused row is a rule in RulesData before it
            // is handed to the dialog.
            if (this.RulesBandedGridView.IsNewItemRow(this.RulesBandedGridView.FocusedRowHandle))
            {
                this.RulesBandedGridView.UpdateCurrentRow();
            }
            
            RenumberConfigurationRulesData selectedRule = ControlExtensions.GetFocusedRowAs<RenumberConfigurationRulesData>(this.RulesBandedGridView);

            RenumberCommonNumberingSettings form = new RenumberCommonNumberingSettings(selectedRule);
            try
            {
                form.Text = this.CommonNumberingGridBand.Caption + " - " + this.SettingsGridColumn.Caption;
                ControlExtensions.InitializeForm(form, this.HelpLink, this, true);

                // Only OK marks the rule modified; cancel leaves its change state alone, and the
                // finally block disposes the dialog either way.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ChangeTrackerGrid.SetChangeState(selectedRule, ChangeTrackerState.Modified);
                }
            }
            finally
            {
                form?.Dispose();
            }
        }

        /// <summary>
        /// Title, IconResource and HelpLink each build a new AutoRenumberCommand on every access.
        /// </summary>
        public string Title => new AutoRenumberCommand().CommandName;

        public Stream IconResource => new AutoRenumberCommand().DefaultIconStream;

        public string HelpLink => new AutoRenumberCommand().HelpUrl;

        public RenumberConfigurationData Configuration
        {
            get
            {
                // A null bar value gives a null Separator; ToArray copies the list but not the
                // rule objects, so later grid edits change the returned rules.
                RenumberConfigurationData model = new RenumberConfigurationData();
                // Configuration settings
                model.Separator = this.SeparatorBarEditItem.EditValue?.ToString();
                // Rules
                model.RenumberRules = this.RulesData.ToArray();

                return model;
            }
            set
            {
                // Configuration settings
                this.SeparatorBarEditItem.EditValue = value.Separator;

                // Rules
                this.RulesData.Clear();
                // Clear runs first so earlier rules are replaced, and each rule is initialized
                // before it reaches the grid; a null value throws.
                this.RulesData.AddRange(value.RenumberRules.Apply(x => x.EnsureInitialized()));

                // Records the loaded rules as the change-tracking baseline.
                ChangeTrackerGrid.HasChangesPending(this.RulesData, StringHolder.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal, not from a finalizer.
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RenumberConfiguration));
            this.FormAction = new ConfigurationFormAction();
            this.RulesGridControl = new GridControl();
            this.RulesBandedGridView = new BandedGridView();
            this.BlankGridBand = new GridBand();
            this.OrderGridColumn = new BandedGridColumn();
            this.DescriptionGridColumn = new BandedGridColumn();
            this.SelectionFilterGridColumn = new BandedGridColumn();
            this.SelectionFilterEditButton = new RepositoryItemSelectionFilterEditButton();
            this.PrefixGridColumn = new BandedGridColumn();
            this.ParameterNamesRepositoryItemDynamicNameTextEdit = new AutoCompleteRepositoryItem();
            this.StartingNumberGridColumn = new BandedGridColumn();
            this.SuffixGridColumn = new BandedGridColumn();
            this.WriteToGridColumn = new BandedGridColumn();
            this.WriteToRepositoryItemTokenEdit = new RepositoryItemTokenEdit();
            this.EnabledGridColumn = new BandedGridColumn();
            this.ProcessNestedGridColumn = new BandedGridColumn();
            this.TagElementGridColumn = new BandedGridColumn();
            this.AutoNumberGridColumn = new BandedGridColumn();
            this.CommonNumberingGridBand = new GridBand();
            this.CommonNumberingEnabledGridColumn = new BandedGridColumn();
            this.SettingsGridColumn = new BandedGridColumn();
            this.OpenSettingsRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            this.ParametersCommonNumberGridColumn = new BandedGridColumn();
            this.PowerShellCommonNumberingGridColumn = new BandedGridColumn();
            this.PowerShellRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            this.IgnoreNumberedGridColumn = new BandedGridColumn();
            this.BarManager = new BarManager(this.components);
            this.bar2 = new Bar();
            this.SeparatorBarStaticItem = new BarStaticItem();
            this.SeparatorBarEditItem = new BarEditItem();
            this.SeparatorRepositoryItemTextEdit = new RepositoryItemTextEdit();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.PowerShellNoticeLabelControl = new LabelControl();
            ((ISupportInitialize)this.RulesGridControl).BeginInit();
            ((ISupportInitialize)this.RulesBandedGridView).BeginInit();
            ((ISupportInitialize)this.SelectionFilterEditButton).BeginInit();
            ((ISupportInitialize)this.ParameterNamesRepositoryItemDynamicNameTextEdit).BeginInit();
            ((ISupportInitialize)this.WriteToRepositoryItemTokenEdit).BeginInit();
            ((ISupportInitialize)this.OpenSettingsRepositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)this.PowerShellRepositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)this.BarManager).BeginInit();
            ((ISupportInitialize)this.SeparatorRepositoryItemTextEdit).BeginInit();
            this.SuspendLayout();
            // 
            // FormAction
            // 
            resources.ApplyResources(this.FormAction, "FormAction");
            this.FormAction.ExportToFileButton.Visible = true;
            this.FormAction.ImportFromFileButton.Visible = true;
            this.FormAction.Name = "FormAction";
            this.FormAction.ApplyButtonVisible = true;
            this.FormAction.OKButtonVisible = true;
            // 
            // RulesGridControl
            // 
            resources.ApplyResources(this.RulesGridControl, "RulesGridControl");
            this.RulesGridControl.MainView = this.RulesBandedGridView;
            this.RulesGridControl.Name = "RulesGridControl";
            this.RulesGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
                this.OpenSettingsRepositoryItemButtonEdit,
                this.WriteToRepositoryItemTokenEdit,
                this.SelectionFilterEditButton,
                this.ParameterNamesRepositoryItemDynamicNameTextEdit,
                this.PowerShellRepositoryItemButtonEdit});
            this.RulesGridControl.ToolTipController = this.DefaultToolTipController;
            this.RulesGridControl.ViewCollection.AddRange(new BaseView[] {
                this.RulesBandedGridView});
            // 
            // RulesBandedGridView
            // 
            this.RulesBandedGridView.Bands.AddRange(new GridBand[] {
                this.BlankGridBand,
                this.CommonNumberingGridBand});
            this.RulesBandedGridView.Columns.AddRange(new BandedGridColumn[] {
                this.OrderGridColumn,
                this.DescriptionGridColumn,
                this.SelectionFilterGridColumn,
                this.PrefixGridColumn,
                this.StartingNumberGridColumn,
                this.SuffixGridColumn,
                this.WriteToGridColumn,
                this.IgnoreNumberedGridColumn,
                this.ProcessNestedGridColumn,
                this.TagElementGridColumn,
                this.EnabledGridColumn,
                this.AutoNumberGridColumn,
                this.CommonNumberingEnabledGridColumn,
                this.SettingsGridColumn,
                this.ParametersCommonNumberGridColumn,
                this.PowerShellCommonNumberingGridColumn});
            this.RulesBandedGridView.GridControl = this.RulesGridControl;
            this.RulesBandedGridView.Name = "RulesBandedGridView";
            // 
            // BlankGridBand
            // 
            this.BlankGridBand.Columns.Add(this.OrderGridColumn);
            this.BlankGridBand.Columns.Add(this.DescriptionGridColumn);
            this.BlankGridBand.Columns.Add(this.SelectionFilterGridColumn);
            this.BlankGridBand.Columns.Add(this.PrefixGridColumn);
            this.BlankGridBand.Columns.Add(this.StartingNumberGridColumn);
            this.BlankGridBand.Columns.Add(this.SuffixGridColumn);
            this.BlankGridBand.Columns.Add(this.WriteToGridColumn);
            this.BlankGridBand.Columns.Add(this.IgnoreNumberedGridColumn);
            this.BlankGridBand.Columns.Add(this.EnabledGridColumn);
            this.BlankGridBand.Columns.Add(this.ProcessNestedGridColumn);
            this.BlankGridBand.Columns.Add(this.TagElementGridColumn);
            this.BlankGridBand.Columns.Add(this.AutoNumberGridColumn);
            resources.ApplyResources(this.BlankGridBand, "BlankGridBand");
            this.BlankGridBand.VisibleIndex = 0;
            // 
            // OrderGridColumn
            // 
            resources.ApplyResources(this.OrderGridColumn, "OrderGridColumn");
            this.OrderGridColumn.Name = "OrderGridColumn";
            // 
            // DescriptionGridColumn
            // 
            resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            // 
            // SelectionFilterGridColumn
            // 
            resources.ApplyResources(this.SelectionFilterGridColumn, "SelectionFilterGridColumn");
            this.SelectionFilterGridColumn.ColumnEdit = this.SelectionFilterEditButton;
            this.SelectionFilterGridColumn.Name = "SelectionFilterGridColumn";
            // 
            // SelectionFilterEditButton
            // 
            resources.ApplyResources(this.SelectionFilterEditButton, "SelectionFilterEditButton");
            this.SelectionFilterEditButton.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.SelectionFilterEditButton.DesignerTitle = "RenumberConfiguration";
            this.SelectionFilterEditButton.ExportMode = ExportMode.DisplayText;
            this.SelectionFilterEditButton.DesignerIcon = StreamResources.Stream;
            this.SelectionFilterEditButton.Name = "SelectionFilterEditButton";
            // 
            // PrefixGridColumn
            // 
            resources.ApplyResources(this.PrefixGridColumn, "PrefixGridColumn");
            this.PrefixGridColumn.ColumnEdit = this.ParameterNamesRepositoryItemDynamicNameTextEdit;
            this.PrefixGridColumn.Name = "PrefixGridColumn";
            // 
            // ParameterNamesRepositoryItemDynamicNameTextEdit
            // 
            resources.ApplyResources(this.ParameterNamesRepositoryItemDynamicNameTextEdit, "ParameterNamesRepositoryItemDynamicNameTextEdit");
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("ParameterNamesRepositoryItemDynamicNameTextEdit.Buttons"))});
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.AutoComplete = true;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.CaseSensitiveSearch = false;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.ImmediatePopup = true;
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.Name = "ParameterNamesRepositoryItemDynamicNameTextEdit";
            this.ParameterNamesRepositoryItemDynamicNameTextEdit.TextEditStyle = TextEditStyles.Standard;
            // 
            // StartingNumberGridColumn
            // 
            resources.ApplyResources(this.StartingNumberGridColumn, "StartingNumberGridColumn");
            this.StartingNumberGridColumn.Name = "StartingNumberGridColumn";
            // 
            // SuffixGridColumn
            // 
            resources.ApplyResources(this.SuffixGridColumn, "SuffixGridColumn");
            this.SuffixGridColumn.ColumnEdit = this.ParameterNamesRepositoryItemDynamicNameTextEdit;
            this.SuffixGridColumn.Name = "SuffixGridColumn";
            // 
            // WriteToGridColumn
            // 
            resources.ApplyResources(this.WriteToGridColumn, "WriteToGridColumn");
            this.WriteToGridColumn.ColumnEdit = this.WriteToRepositoryItemTokenEdit;
            this.WriteToGridColumn.Name = "WriteToGridColumn";
            // 
            // WriteToRepositoryItemTokenEdit
            // 
            this.WriteToRepositoryItemTokenEdit.Name = "WriteToRepositoryItemTokenEdit";
            // 
            // EnabledGridColumn
            // 
            resources.ApplyResources(this.EnabledGridColumn, "EnabledGridColumn");
            this.EnabledGridColumn.Name = "EnabledGridColumn";
            // 
            // ProcessNestedGridColumn
            // 
            resources.ApplyResources(this.ProcessNestedGridColumn, "ProcessNestedGridColumn");
            this.ProcessNestedGridColumn.Name = "ProcessNestedGridColumn";
            // 
            // TagElementGridColumn
            // 
            resources.ApplyResources(this.TagElementGridColumn, "TagElementGridColumn");
            this.TagElementGridColumn.Name = "TagElementGridColumn";
            // 
            // AutoNumberGridColumn
            // 
            resources.ApplyResources(this.AutoNumberGridColumn, "AutoNumberGridColumn");
            this.AutoNumberGridColumn.Name = "AutoNumberGridColumn";
            // 
            // CommonNumberingGridBand
            // 
            this.CommonNumberingGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.CommonNumberingGridBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.CommonNumberingGridBand, "CommonNumberingGridBand");
            this.CommonNumberingGridBand.Columns.Add(this.CommonNumberingEnabledGridColumn);
            this.CommonNumberingGridBand.Columns.Add(this.SettingsGridColumn);
            this.CommonNumberingGridBand.Columns.Add(this.ParametersCommonNumberGridColumn);
            this.CommonNumberingGridBand.Columns.Add(this.PowerShellCommonNumberingGridColumn);
            this.CommonNumberingGridBand.VisibleIndex = 1;
            // 
            // CommonNumberingEnabledGridColumn
            // 
            resources.ApplyResources(this.CommonNumberingEnabledGridColumn, "CommonNumberingEnabledGridColumn");
            this.CommonNumberingEnabledGridColumn.Name = "CommonNumberingEnabledGridColumn";
            // 
            // SettingsGridColumn
            // 
            resources.ApplyResources(this.SettingsGridColumn, "SettingsGridColumn");
            this.SettingsGridColumn.ColumnEdit = this.OpenSettingsRepositoryItemButtonEdit;
            this.SettingsGridColumn.Name = "SettingsGridColumn";
            // 
            // OpenSettingsRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.OpenSettingsRepositoryItemButtonEdit, "OpenSettingsRepositoryItemButtonEdit");
            this.OpenSettingsRepositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.OpenSettingsRepositoryItemButtonEdit.Name = "OpenSettingsRepositoryItemButtonEdit";
            this.OpenSettingsRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // ParametersCommonNumberGridColumn
            // 
            resources.ApplyResources(this.ParametersCommonNumberGridColumn, "ParametersCommonNumberGridColumn");
            this.ParametersCommonNumberGridColumn.ColumnEdit = this.ParameterNamesRepositoryItemDynamicNameTextEdit;
            this.ParametersCommonNumberGridColumn.Name = "ParametersCommonNumberGridColumn";
            // 
            // PowerShellCommonNumberingGridColumn
            // 
            resources.ApplyResources(this.PowerShellCommonNumberingGridColumn, "PowerShellCommonNumberingGridColumn");
            this.PowerShellCommonNumberingGridColumn.ColumnEdit = this.PowerShellRepositoryItemButtonEdit;
            this.PowerShellCommonNumberingGridColumn.Name = "PowerShellCommonNumberingGridColumn";
            // 
            // PowerShellRepositoryItemButtonEdit
            // 
            resources.ApplyResources(this.PowerShellRepositoryItemButtonEdit, "PowerShellRepositoryItemButtonEdit");
            this.PowerShellRepositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.PowerShellRepositoryItemButtonEdit.Name = "PowerShellRepositoryItemButtonEdit";
            // 
            // IgnoreNumberedGridColumn
            // 
            resources.ApplyResources(this.IgnoreNumberedGridColumn, "IgnoreNumberedGridColumn");
            this.IgnoreNumberedGridColumn.Name = "IgnoreNumberedGridColumn";
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new Bar[] {
                this.bar2});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new BarItem[] {
                this.SeparatorBarStaticItem,
                this.SeparatorBarEditItem});
            this.BarManager.MainMenu = this.bar2;
            this.BarManager.MaxItemId = 2;
            this.BarManager.RepositoryItems.AddRange(new RepositoryItem[] {
                this.SeparatorRepositoryItemTextEdit});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.SeparatorBarStaticItem, true),
                new LinkPersistInfo(this.SeparatorBarEditItem)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // SeparatorBarStaticItem
            // 
            resources.ApplyResources(this.SeparatorBarStaticItem, "SeparatorBarStaticItem");
            this.SeparatorBarStaticItem.Id = 0;
            this.SeparatorBarStaticItem.Name = "SeparatorBarStaticItem";
            // 
            // SeparatorBarEditItem
            // 
            resources.ApplyResources(this.SeparatorBarEditItem, "SeparatorBarEditItem");
            this.SeparatorBarEditItem.ContentHorizontalAlignment = BarItemContentAlignment.Near;
            this.SeparatorBarEditItem.Edit = this.SeparatorRepositoryItemTextEdit;
            this.SeparatorBarEditItem.Id = 1;
            this.SeparatorBarEditItem.Name = "SeparatorBarEditItem";
            // 
            // SeparatorRepositoryItemTextEdit
            // 
            this.SeparatorRepositoryItemTextEdit.Appearance.Font = (System.Drawing.Font)resources.GetObject("SeparatorRepositoryItemTextEdit.Appearance.Font");
            this.SeparatorRepositoryItemTextEdit.Appearance.Options.UseFont = true;
            this.SeparatorRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
            this.SeparatorRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.SeparatorRepositoryItemTextEdit, "SeparatorRepositoryItemTextEdit");
            this.SeparatorRepositoryItemTextEdit.Name = "SeparatorRepositoryItemTextEdit";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarManager;
            // 
            // PowerShellNoticeLabelControl
            // 
            resources.ApplyResources(this.PowerShellNoticeLabelControl, "PowerShellNoticeLabelControl");
            this.PowerShellNoticeLabelControl.Name = "PowerShellNoticeLabelControl";
            // 
            // RenumberConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PowerShellNoticeLabelControl);
            this.Controls.Add(this.RulesGridControl);
            this.Controls.Add(this.FormAction);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RenumberConfiguration";
            this.Load += new EventHandler(this.VerticalOrientation_Load);
            ((ISupportInitialize)this.RulesGridControl).EndInit();
            ((ISupportInitialize)this.RulesBandedGridView).EndInit();
            ((ISupportInitialize)this.SelectionFilterEditButton).EndInit();
            ((ISupportInitialize)this.ParameterNamesRepositoryItemDynamicNameTextEdit).EndInit();
            ((ISupportInitialize)this.WriteToRepositoryItemTokenEdit).EndInit();
            ((ISupportInitialize)this.OpenSettingsRepositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)this.PowerShellRepositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)this.BarManager).EndInit();
            ((ISupportInitialize)this.SeparatorRepositoryItemTextEdit).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// New rows start enabled and with common numbering on; other fields keep the rule class's
        /// defaults.
        /// </summary>
        private void VerticalOrientation_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var activeRule =
                this.RulesBandedGridView.GetRow(e.RowHandle) as
                    RenumberConfigurationRulesData;
            if (activeRule == null)
                return;
            activeRule.IsEnabled = true;
            activeRule.SameForIdenticalParts = true;
        }

        private void ScriptRepositoryItemButtonEdit_OnButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Unlike the settings button, a pending new row is not committed here, so a focused
            // row that is not yet a rule returns without a dialog.
            RenumberConfigurationRulesData selectedRule = this.RulesBandedGridView.GetFocusedRow() as RenumberConfigurationRulesData;
            if (selectedRule == null)
                return;

            // The rule is passed by ref, and only a true result marks it modified.
            if (PowerShellScriptInput<RenumberConfigurationRulesData>.ShowDialog(this, ref selectedRule, this.ParametersCommonNumberGridColumn.Caption,
                null, Names.Command_PowerShell_CommonNumbering,
                null, this.CommonNumberingGridBand.ToolTip))
            {
                ChangeTrackerGrid.SetChangeState(selectedRule, ChangeTrackerState.Modified);
            }
        }
    }
}
