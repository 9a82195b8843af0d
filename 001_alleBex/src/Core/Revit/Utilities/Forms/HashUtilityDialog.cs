/*
 * Shows a grid for editing hash-generation rules and applies the selected rules to elements of the
 * active Revit document. The rules live in a BindingList that the Load handler binds to the grid.
 * The Configuration property converts between that list and HashUtilityConfigurationData in both
 * directions. LoadData fills the data-profile choices, and the target-parameter choices are
 * rebuilt each time that cell's editor opens, from the categories of the row's profile. Both
 * toolbar buttons share one handler, which confirms the run and executes each selected rule inside
 * one transaction while reporting progress.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Integration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Autodesk.Revit.DB;
using System.ComponentModel;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Talnelia.Core;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class HashUtilityDialog : ValidatableForm, IConfigurationProvider<HashUtilityConfigurationData>, ICommandInfo
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl HashRulesGridControl;
        private GridView HashRulesGridView;
        private GridColumn HashRulesTargetParameterColumn;
        private GridColumn HashRulesDataProfileColumn;
        private GridColumn HashRulesHashLengthColumn;
        private GridColumn HashRulesPrecisionColumn;
        private RepositoryItemComboBox HashRulesTargetParameterComboBoxEdit;
        private RepositoryItemComboBox HashRulesDataProfileComboBoxEdit;
        private RepositoryItemSpinEdit HashRulesHashLengthSpinEdit;
        private RepositoryItemSpinEdit HashRulesPrecisionSpinEdit;
        private GridColumn HashRulesNameColumn;
        private GridColumn HashRulesGroupColumn;
        private GridColumn HashRulesSubGroupColumn;
        private Bar bar2;
        private BarManager BarManager;
        private Bar Bar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem RefreshViewBarButtonItem;
        private BarButtonItem RefreshProjectBarButtonItem;
        private GridColumn HashRulesExecuteOnGridColumn;
        private GridColumn HashRulesProcessNestedGridColumn;
        private RepositoryItemLookUpEdit ExecuteOnRepositoryItemLookUpEdit;
        private GridColumn HashRulesEnabledGridColumn;
        private GridColumn HashRulesDescriptionGridColumn;
        private RepositoryItemMemoExEdit DescriptionRepositoryItemMemoExEdit;

        /// <summary>
        /// Holds the rules being edited and is the only data the grid shows; the Configuration
        /// getter reads it and the setter refills it.
        /// </summary>
        private BindingList<HashGeneratorRule> HashRulesData { get; } = new BindingList<HashGeneratorRule>();

        public HashUtilityDialog()
        {
            InitializeComponent();

            // The tooltip text from the designer is used as a format string, filled with the
            // data-profiles command name and a schema list.
            HashRulesDataProfileColumn.ToolTip = string.Format(HashRulesDataProfileColumn.ToolTip, new DataProfilesCommand().CommandName, DataProfilesConfigurationData.Instance.GetSchemaList((ProfileDirection)ResourceData.ReadInt32(25124)));
            ControlExtensions.BindLookUpItems<ExecuteOn>(ExecuteOnRepositoryItemLookUpEdit, ExecuteOnDescriptions.Items, ExecuteOnDescriptions.NullText, StringHolder.Text);

            HashRulesPrecisionSpinEdit.MinValue = decimal.Zero;
            HashRulesPrecisionSpinEdit.MaxValue = ResourceData.ReadInt32(25128);

            HashRulesHashLengthSpinEdit.MinValue = ResourceData.ReadInt32(25132);
            HashRulesHashLengthSpinEdit.MaxValue = ResourceData.ReadInt32(25136);

            HashRulesDataProfileComboBoxEdit.TextEditStyle = (TextEditStyles)ResourceData.ReadInt32(25140);

            // Both refresh buttons get the same handler, image and paint style; the handler tells
            // them apart by comparing sender.
            new[] { RefreshViewBarButtonItem, RefreshProjectBarButtonItem }.ForEach(item =>
            {
                item.ItemClick += RefreshBarButtonItem_ItemClick;
                item.ImageOptions.Image = ResourceImages.ResourceImage143749;
                item.PaintStyle = (BarItemPaintStyle)ResourceData.ReadInt32(25120);
            });

            // Fills the data-profile combo before the form is shown, so the profile column has
            // choices as soon as the grid appears.
            LoadData();

            // Runs on every close, whatever the dialog result, so the updater's rules are reloaded
            // for the active document even after a cancel.
            FormClosed += (sender, args) => SelectionFilterRegistry.EnsureRulesLoaded(AddinApplication.HashGeneratorUpdater, DocumentProvider.ActiveDocument, ResourceData.ReadInt32(102384) != 0);

            BarManager.ApplyBarSettings();

            // The validator checks HashGeneratorRule rows in this grid view.
            this.Validator.CreateGridColumnValidator<HashGeneratorRule>(HashRulesGridView, StringHolder.Text);
        }

        private void HashUtilityDialog_Load(object sender, EventArgs e)
        {
            // The grid is bound here rather than in the constructor, so the column binder that
            // follows works on a view that already has a data source.
            HashRulesGridControl.DataSource = HashRulesData;

            // Maps each column to one rule property through an expression. The Name column is the
            // only column passed to bulk update.
            GridColumnHelpers.ToColumnBinder<HashGeneratorRule>(HashRulesGridView, null, ResourceData.ReadInt32(24556) != 0, null, ResourceData.ReadInt32(24560) != 0, ResourceData.ReadInt32(24564) != 0)
                             .MapColumnExpression(HashRulesNameColumn, rule => rule.Name, null, ResourceData.ReadInt32(24576) != 0, ResourceData.ReadInt32(24580) != 0, ResourceData.ReadInt32(24584) != 0, ResourceData.ReadInt32(24588) != 0, null, null, null)
                             .MapColumnExpression(HashRulesDescriptionGridColumn, rule => rule.DescriptionDisplay, null, ResourceData.ReadInt32(24600) != 0, ResourceData.ReadInt32(24604) != 0, ResourceData.ReadInt32(24608) != 0, ResourceData.ReadInt32(24612) != 0, null, null, null)
                             .MapColumnExpression(HashRulesDataProfileColumn, rule => rule.DataProfileName, null, ResourceData.ReadInt32(24624) != 0, ResourceData.ReadInt32(24628) != 0, ResourceData.ReadInt32(24632) != 0, ResourceData.ReadInt32(24636) != 0, null, null, null)
                             .MapColumnExpression(HashRulesTargetParameterColumn, rule => rule.TargetParameter, null, ResourceData.ReadInt32(24648) != 0, ResourceData.ReadInt32(24652) != 0, ResourceData.ReadInt32(24656) != 0, ResourceData.ReadInt32(24660) != 0, null, null, null)
                             .MapColumnExpression(HashRulesHashLengthColumn, rule => rule.HashLength, null, ResourceData.ReadInt32(24672) != 0, ResourceData.ReadInt32(24676) != 0, ResourceData.ReadInt32(24680) != 0, ResourceData.ReadInt32(24684) != 0, null, null, null)
                             .MapColumnExpression(HashRulesPrecisionColumn, rule => rule.Precision, null, ResourceData.ReadInt32(24696) != 0, ResourceData.ReadInt32(24700) != 0, ResourceData.ReadInt32(24704) != 0, ResourceData.ReadInt32(24708) != 0, null, null, null)
                             .MapColumnExpression(HashRulesExecuteOnGridColumn, rule => rule.ExecuteOnEvent, null, ResourceData.ReadInt32(24720) != 0, ResourceData.ReadInt32(24724) != 0, ResourceData.ReadInt32(24728) != 0, ResourceData.ReadInt32(24732) != 0, null, null, null)
                             .MapColumnExpression(HashRulesProcessNestedGridColumn, rule => rule.PushToNested, null, ResourceData.ReadInt32(24744) != 0, ResourceData.ReadInt32(24748) != 0, ResourceData.ReadInt32(24752) != 0, ResourceData.ReadInt32(24756) != 0, null, null, null)
                             .MapColumnExpression(HashRulesEnabledGridColumn, rule => rule.IsEnabled, null, ResourceData.ReadInt32(24768) != 0, ResourceData.ReadInt32(24772) != 0, ResourceData.ReadInt32(24776) != 0, ResourceData.ReadInt32(24780) != 0, null, null, null)
                             .MapColumnExpression(HashRulesGroupColumn, rule => rule.Group, null, ResourceData.ReadInt32(24792) != 0, ResourceData.ReadInt32(24796) != 0, ResourceData.ReadInt32(24800) != 0, ResourceData.ReadInt32(24804) != 0, null, null, null)
                             .MapColumnExpression(HashRulesSubGroupColumn, rule => rule.SubGroup, null, ResourceData.ReadInt32(24816) != 0, ResourceData.ReadInt32(24820) != 0, ResourceData.ReadInt32(24824) != 0, ResourceData.ReadInt32(24828) != 0, null, null, null)
                             .ConfigureGridView()
                             .ConfigureBulkUpdate(null, null, new[] { HashRulesNameColumn }, null, null, ActionHolder.Callback);

            // Hooked after the binder runs, so target-parameter choices are rebuilt each time that
            // cell starts editing.
            HashRulesGridView.ShowingEditor += HashRulesGridView_ShowingEditor;

            // Change tracking starts on the list once it is bound; LoadConfiguration repeats this
            // after it replaces the list's contents.
            ChangeTrackerGrid.HasChangesPending<HashGeneratorRule>(HashRulesData, StringHolder.Text);
        }

        #region Commands

        public override bool IsEnabled => true;

        /// <summary>
        /// Opens the data-profiles configuration for the active document, not this dialog's own
        /// configuration.
        /// </summary>
        public override DialogResult ShowConfigurationDialog() => RevitConfigurationExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(DocumentProvider.ActiveDocument);

        public override void LoadData()
        {
            // Cleared first so that repeated calls replace the profile names instead of adding
            // them twice.
            HashRulesDataProfileComboBoxEdit.Items.Clear();
            HashRulesDataProfileComboBoxEdit.Items.AddRange(DataProfilesConfigurationData.GetProfileNames(DocumentProvider.ActiveDocument, (ProfileDirection)ResourceData.ReadInt32(24844), StringResource.ReadString(116909), StringHolder.Text));
        }

        public override void LoadConfiguration()
        {
            // The Configuration setter replaces every row, so edits that were not saved are
            // dropped.
            Configuration = RevitConfigurationExtensions.LoadConfiguration<HashUtilityConfigurationData>(DocumentProvider.ActiveDocument);
            ChangeTrackerGrid.HasChangesPending<HashGeneratorRule>(HashRulesData, StringHolder.Text);
        }

        private void RefreshBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only rows selected in the grid are used, ordered by priority, which fixes the order
            // in which the rules write their hashes.
            var selectedRules = SelectionFilterRegistry.OrderRulesByPriority<HashGeneratorRule>(ControlExtensions.GetSelectedItems<HashGeneratorRule>(HashRulesGridView), null).ToArray();

            // An empty selection shows an error that names the Enabled column caption, then leaves
            // before anything is confirmed or changed.
            if (EnumerableExtensions.IsNullOrEmpty(selectedRules))
            {
                Dialogs.ShowError(string.Concat(Resources.NoRulesSelected, StringResource.ReadString(1349), string.Format(Resources.EnableRulesHint, HashRulesEnabledGridColumn.Caption)), Text);

                return;
            }

            if (selectedRules.Any(rule => ChangeTrackerGrid.HasStatusInfo(rule)))
            {
                // If any selected rule carries status info, a warning dialog is shown first, and
                // the run goes on only when that dialog returns true.
                if (!ShowMissingOutputProfileMessageDialog()) return;
            }

            if (!Dialogs.ConfirmLocalized(string.Format(Resources.ApplyRulesQuestion, selectedRules.Length), Text)) return;

            // The command-history entry combines the dialog title with the clicked button's
            // caption.
            CommandHistory.Register(Text + StringResource.ReadString(31793) + (sender is BarButtonItem item ? item.Caption : StringHolder.Text), ResourceData.ReadInt32(24856) != 0);

            // True only for the view button; it is passed to element collection to restrict it to
            // the view, while the project button collects across the document.
            var limitToView = sender == RefreshViewBarButtonItem;

            RevitExtensions2.TransactMod(DocumentProvider.ActiveDocument, Text, () =>
            {
                var totalSteps = ResourceData.ReadInt32(102392);
                // Each rule gets an equal share of the progress range. For example, with 100 total
                // steps and 4 rules, each share is 25. The earlier empty check means the divisor
                // is never zero.
                var ruleStepLength = (double)totalSteps / selectedRules.Length;
                var stepsCompleted = ResourceData.ReadInt32(102396);

                // The lambda gives TransactMod a bool: whether the progress dialog's result, cast
                // to int, equals a stored value.
                return (int)new ProgressTrackerDialog().SetTitle(Text).SetProgressValue(totalSteps).Run(dialog =>
                {
                    // The hash updater is suspended while rules write values, so its own handling
                    // does not run on each change made here.
                    AddinApplication.HashGeneratorUpdater.RunSuspended(() =>
                    {
                        // Apply calls UpdateExecuteScope on each rule before that rule's elements
                        // are collected.
                        foreach (var rule in selectedRules.Apply(selectedRule => selectedRule.UpdateExecuteScope()))
                        {
                            dialog.SetInfo(string.Format(Resources.ApplyingRule, rule.Name));

                            // Elements are collected per rule from that rule's selection filter,
                            // over all built-in categories, and limited to the view when
                            // limitToView is set.
                            var filter = rule.SelectionFilter.Collect_Elements_WithVR(DocumentProvider.ActiveDocument, limitToView, null, ResourceData.ReadInt32(102404) != 0, null, BuiltInCategoryEnumeratorHolder.BuiltInCategories);

                            // Splits the rule's share across its elements. With a share of 25 and
                            // 5 elements this is 5. With 0 elements the result is infinite but
                            // unused, because the loop below does not run.
                            var innerStepLength = ruleStepLength / filter.Count;
                            var executedInnerSteps = 1;

                            foreach (var elementInfo in filter)
                            {
                                // The hash is written to each collected element through its
                                // LinkedElement.
                                rule.UpdateElementHash(elementInfo.LinkedElement);

                                executedInnerSteps++;

                                var completedSteps = stepsCompleted * ruleStepLength;
                                // Trace with a share of 25, 5 per element and stepsCompleted at 1:
                                // after the first element, executedInnerSteps is 2, so 25 + 2*5 =
                                // 35 is reported.
                                var loopedItems = executedInnerSteps * innerStepLength;

                                dialog.ReportProgress((int)(completedSteps + loopedItems));
                            }

                            stepsCompleted++;

                            // After each rule, progress is set to the end of that rule's share.
                            dialog.ReportProgress((int)(stepsCompleted * ruleStepLength));
                        }
                    });
                }) == ResourceData.ReadInt32(102400);
            });
        }

        public HashUtilityConfigurationData Configuration
        {
            get
            {
                // Every read builds a new configuration object from a snapshot of the current
                // rows, so grid edits made later do not change an object already returned.
                var config = new HashUtilityConfigurationData();

                config.SaveData(HashRulesData.ToArray());

                return config;
            }

            set
            {
                // Existing rows are removed first, so assigning a configuration replaces the rules
                // instead of adding to them.
                HashRulesData.Clear();

                // Each loaded rule has its TargetParameter replaced with localized parameter names
                // for the active document before it is added.
                HashRulesData.AddRange(value.GetData<HashGeneratorRule[]>().Apply(rule => rule.TargetParameter = RevitExtensions2.ToLocalizedNames(rule.TargetParameter, ResourceData.ReadInt32(102388) != 0, DocumentProvider.ActiveDocument, StringDictionaryHolder.StringDictionary)));
            }
        }

        public string Title => new ResourceHandler().CORDINATOR_HASH_UTILITY;

        public Stream IconResource => new ResourceHandler().LOGO_1;

        public string HelpLink => new ResourceHandler().HELP_LINK;

        #endregion

        private void HashRulesGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Leaves the editor unchanged unless the focused cell is in the target-parameter
            // column and the focused row is a HashGeneratorRule.
            if (HashRulesGridView.FocusedColumn != HashRulesTargetParameterColumn ||
                !(HashRulesGridView.GetFocusedRow() is HashGeneratorRule rule)) return;

            // Cleared before the profile lookup, so a row with no matching profile gets an empty
            // list and not the choices left over from another row.
            HashRulesTargetParameterComboBoxEdit.Items.Clear();

            var profile = rule.FindDataProfile(DocumentProvider.ActiveDocument);

            if (profile == null) return;

            var selectionFilter = profile.SelectionFilter;
            // A profile with no selection filter offers parameters from all built-in categories.
            var categories = selectionFilter == null ? BuiltInCategoryEnumeratorHolder.BuiltInCategories : selectionFilter.GetCategories();

            // Null categories give an empty list. Otherwise the list holds parameter names for
            // those categories, filtered by scope and by the cached parameter filter.
            HashRulesTargetParameterComboBoxEdit.Items.AddRange(categories != null
                                                                    ? RevitExtensions2.GetParameterNames(DocumentProvider.ActiveDocument, categories, (ParameterScope)ResourceData.ReadInt32(24848), ResourceData.ReadInt32(24852) != 0, ParameterFilterSlot.CachedParameterFilter).ToArray()
                                                                    : Array.Empty<string>());
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the BarManager, so disposing it also releases the toolbar.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in the usual designer order. Each grid item and the BarManager sit
        /// between BeginInit and EndInit calls, and layout is suspended, so their properties are
        /// set together before any of them is applied. Each control's resources are applied under
        /// the same name that is assigned to its Name property.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(HashUtilityDialog));
            ConfigurationFormAction = new ConfigurationFormAction();
            HashRulesGridControl = new GridControl();
            HashRulesGridView = new GridView();
            HashRulesNameColumn = new GridColumn();
            HashRulesDataProfileColumn = new GridColumn();
            HashRulesDataProfileComboBoxEdit = new RepositoryItemComboBox();
            HashRulesTargetParameterColumn = new GridColumn();
            HashRulesTargetParameterComboBoxEdit = new RepositoryItemComboBox();
            HashRulesHashLengthColumn = new GridColumn();
            HashRulesHashLengthSpinEdit = new RepositoryItemSpinEdit();
            HashRulesPrecisionColumn = new GridColumn();
            HashRulesPrecisionSpinEdit = new RepositoryItemSpinEdit();
            HashRulesExecuteOnGridColumn = new GridColumn();
            ExecuteOnRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            HashRulesProcessNestedGridColumn = new GridColumn();
            HashRulesEnabledGridColumn = new GridColumn();
            HashRulesGroupColumn = new GridColumn();
            HashRulesSubGroupColumn = new GridColumn();
            bar2 = new Bar();
            BarManager = new BarManager(components);
            Bar = new Bar();
            RefreshViewBarButtonItem = new BarButtonItem();
            RefreshProjectBarButtonItem = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            HashRulesDescriptionGridColumn = new GridColumn();
            DescriptionRepositoryItemMemoExEdit = new RepositoryItemMemoExEdit();
            ((ISupportInitialize)HashRulesGridControl).BeginInit();
            ((ISupportInitialize)HashRulesGridView).BeginInit();
            ((ISupportInitialize)HashRulesDataProfileComboBoxEdit).BeginInit();
            ((ISupportInitialize)HashRulesTargetParameterComboBoxEdit).BeginInit();
            ((ISupportInitialize)HashRulesHashLengthSpinEdit).BeginInit();
            ((ISupportInitialize)HashRulesPrecisionSpinEdit).BeginInit();
            ((ISupportInitialize)ExecuteOnRepositoryItemLookUpEdit).BeginInit();
            ((ISupportInitialize)BarManager).BeginInit();
            ((ISupportInitialize)DescriptionRepositoryItemMemoExEdit).BeginInit();
            SuspendLayout();

            resources.ApplyResources(ConfigurationFormAction, StringResource.ReadString(19228));
            ConfigurationFormAction.ApplyButtonVisible = ResourceData.ReadInt32(24860) != 0;
            ConfigurationFormAction.LogoVisible = ResourceData.ReadInt32(24864) != 0;
            ConfigurationFormAction.Name = StringResource.ReadString(19228);
            ConfigurationFormAction.OKButtonVisible = ResourceData.ReadInt32(24868) != 0;
            ConfigurationFormAction.ShowSaveButton = ResourceData.ReadInt32(24872) != 0;

            resources.ApplyResources(HashRulesGridControl, StringResource.ReadString(120625));
            HashRulesGridControl.MainView = HashRulesGridView;
            HashRulesGridControl.Name = StringResource.ReadString(120625);
            HashRulesGridControl.RepositoryItems.AddRange(new RepositoryItem[]
            {
                HashRulesTargetParameterComboBoxEdit,
                HashRulesDataProfileComboBoxEdit,
                HashRulesHashLengthSpinEdit,
                HashRulesPrecisionSpinEdit,
                ExecuteOnRepositoryItemLookUpEdit,
                DescriptionRepositoryItemMemoExEdit
            });
            HashRulesGridControl.UseEmbeddedNavigator = ResourceData.ReadInt32(24904) != 0;
            HashRulesGridControl.ViewCollection.AddRange(new BaseView[] { HashRulesGridView });

            HashRulesGridView.Columns.AddRange(new GridColumn[]
            {
                HashRulesNameColumn,
                HashRulesDescriptionGridColumn,
                HashRulesDataProfileColumn,
                HashRulesTargetParameterColumn,
                HashRulesHashLengthColumn,
                HashRulesPrecisionColumn,
                HashRulesExecuteOnGridColumn,
                HashRulesProcessNestedGridColumn,
                HashRulesEnabledGridColumn,
                HashRulesGroupColumn,
                HashRulesSubGroupColumn
            });
            HashRulesGridView.GridControl = HashRulesGridControl;
            HashRulesGridView.Name = StringResource.ReadString(120666);

            resources.ApplyResources(HashRulesNameColumn, StringResource.ReadString(120701));
            HashRulesNameColumn.Name = StringResource.ReadString(120701);

            resources.ApplyResources(HashRulesDataProfileColumn, StringResource.ReadString(120740));
            HashRulesDataProfileColumn.ColumnEdit = HashRulesDataProfileComboBoxEdit;
            HashRulesDataProfileColumn.Name = StringResource.ReadString(120740);

            resources.ApplyResources(HashRulesDataProfileComboBoxEdit, StringResource.ReadString(120793));
            HashRulesDataProfileComboBoxEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(120858))) });
            HashRulesDataProfileComboBoxEdit.Name = StringResource.ReadString(120793);

            resources.ApplyResources(HashRulesTargetParameterColumn, StringResource.ReadString(120939));
            HashRulesTargetParameterColumn.ColumnEdit = HashRulesTargetParameterComboBoxEdit;
            HashRulesTargetParameterColumn.Name = StringResource.ReadString(120939);

            resources.ApplyResources(HashRulesTargetParameterComboBoxEdit, StringResource.ReadString(121000));
            HashRulesTargetParameterComboBoxEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(121073))) });
            HashRulesTargetParameterComboBoxEdit.Name = StringResource.ReadString(121000);

            resources.ApplyResources(HashRulesHashLengthColumn, StringResource.ReadString(121162));
            HashRulesHashLengthColumn.ColumnEdit = HashRulesHashLengthSpinEdit;
            HashRulesHashLengthColumn.Name = StringResource.ReadString(121162);

            resources.ApplyResources(HashRulesHashLengthSpinEdit, StringResource.ReadString(121213));
            HashRulesHashLengthSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(121268))) });
            HashRulesHashLengthSpinEdit.Name = StringResource.ReadString(121213);
            HashRulesHashLengthSpinEdit.SpinStyle = (SpinStyles)ResourceData.ReadInt32(24988);

            resources.ApplyResources(HashRulesPrecisionColumn, StringResource.ReadString(121339));
            HashRulesPrecisionColumn.ColumnEdit = HashRulesPrecisionSpinEdit;
            HashRulesPrecisionColumn.Name = StringResource.ReadString(121339);

            resources.ApplyResources(HashRulesPrecisionSpinEdit, StringResource.ReadString(121388));
            HashRulesPrecisionSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(121441))) });
            HashRulesPrecisionSpinEdit.Name = StringResource.ReadString(121388);
            HashRulesPrecisionSpinEdit.SpinStyle = (SpinStyles)ResourceData.ReadInt32(25000);

            resources.ApplyResources(HashRulesExecuteOnGridColumn, StringResource.ReadString(121510));
            HashRulesExecuteOnGridColumn.ColumnEdit = ExecuteOnRepositoryItemLookUpEdit;
            HashRulesExecuteOnGridColumn.Name = StringResource.ReadString(121510);

            resources.ApplyResources(ExecuteOnRepositoryItemLookUpEdit, StringResource.ReadString(121567));
            ExecuteOnRepositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(121634))) });
            ExecuteOnRepositoryItemLookUpEdit.Name = StringResource.ReadString(121567);

            resources.ApplyResources(HashRulesProcessNestedGridColumn, StringResource.ReadString(121717));
            HashRulesProcessNestedGridColumn.Name = StringResource.ReadString(121717);

            resources.ApplyResources(HashRulesEnabledGridColumn, StringResource.ReadString(121782));
            HashRulesEnabledGridColumn.Name = StringResource.ReadString(121782);

            resources.ApplyResources(HashRulesGroupColumn, StringResource.ReadString(121835));
            HashRulesGroupColumn.Name = StringResource.ReadString(121835);

            resources.ApplyResources(HashRulesSubGroupColumn, StringResource.ReadString(121876));
            HashRulesSubGroupColumn.Name = StringResource.ReadString(121876);

            bar2.BarName = StringResource.ReadString(87071);
            bar2.DockCol = ResourceData.ReadInt32(25012);
            bar2.DockStyle = (BarDockStyle)ResourceData.ReadInt32(25016);
            bar2.OptionsBar.AllowQuickCustomization = ResourceData.ReadInt32(25020) != 0;
            bar2.OptionsBar.DrawDragBorder = ResourceData.ReadInt32(25024) != 0;
            resources.ApplyResources(bar2, StringResource.ReadString(87090));

            BarManager.Bars.AddRange(new Bar[] { Bar });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.Form = this;
            BarManager.Items.AddRange(new BarItem[] { RefreshViewBarButtonItem, RefreshProjectBarButtonItem });
            BarManager.MaxItemId = ResourceData.ReadInt32(25048);

            Bar.BarName = StringResource.ReadString(71117);
            Bar.DockCol = ResourceData.ReadInt32(25052);
            Bar.DockRow = ResourceData.ReadInt32(25056);
            Bar.DockStyle = (BarDockStyle)ResourceData.ReadInt32(25060);
            Bar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(RefreshViewBarButtonItem),
                new LinkPersistInfo(RefreshProjectBarButtonItem)
            });
            resources.ApplyResources(Bar, StringResource.ReadString(57049));

            resources.ApplyResources(RefreshViewBarButtonItem, StringResource.ReadString(121923));
            RefreshViewBarButtonItem.Id = ResourceData.ReadInt32(25076);
            RefreshViewBarButtonItem.Name = StringResource.ReadString(121923);

            resources.ApplyResources(RefreshProjectBarButtonItem, StringResource.ReadString(121972));
            RefreshProjectBarButtonItem.Id = ResourceData.ReadInt32(25080);
            RefreshProjectBarButtonItem.Name = StringResource.ReadString(121972);

            barDockControlTop.CausesValidation = ResourceData.ReadInt32(25084) != 0;
            resources.ApplyResources(barDockControlTop, StringResource.ReadString(33159));
            barDockControlTop.Manager = BarManager;

            barDockControlBottom.CausesValidation = ResourceData.ReadInt32(25088) != 0;
            resources.ApplyResources(barDockControlBottom, StringResource.ReadString(33194));
            barDockControlBottom.Manager = BarManager;

            barDockControlLeft.CausesValidation = ResourceData.ReadInt32(25092) != 0;
            resources.ApplyResources(barDockControlLeft, StringResource.ReadString(33235));
            barDockControlLeft.Manager = BarManager;

            barDockControlRight.CausesValidation = ResourceData.ReadInt32(25096) != 0;
            resources.ApplyResources(barDockControlRight, StringResource.ReadString(33272));
            barDockControlRight.Manager = BarManager;

            resources.ApplyResources(HashRulesDescriptionGridColumn, StringResource.ReadString(122027));
            HashRulesDescriptionGridColumn.ColumnEdit = DescriptionRepositoryItemMemoExEdit;
            HashRulesDescriptionGridColumn.Name = StringResource.ReadString(122027);

            resources.ApplyResources(DescriptionRepositoryItemMemoExEdit, StringResource.ReadString(112360));
            DescriptionRepositoryItemMemoExEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(112431))) });
            DescriptionRepositoryItemMemoExEdit.Name = StringResource.ReadString(112360);
            DescriptionRepositoryItemMemoExEdit.ShowIcon = ResourceData.ReadInt32(25108) != 0;

            resources.ApplyResources(this, StringResource.ReadString(19275));
            AutoScaleMode = (AutoScaleMode)ResourceData.ReadInt32(25112);
            Controls.Add(HashRulesGridControl);
            Controls.Add(ConfigurationFormAction);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = StringResource.ReadString(122088);
            Load += HashUtilityDialog_Load;
            ((ISupportInitialize)HashRulesGridControl).EndInit();
            ((ISupportInitialize)HashRulesGridView).EndInit();
            ((ISupportInitialize)HashRulesDataProfileComboBoxEdit).EndInit();
            ((ISupportInitialize)HashRulesTargetParameterComboBoxEdit).EndInit();
            ((ISupportInitialize)HashRulesHashLengthSpinEdit).EndInit();
            ((ISupportInitialize)HashRulesPrecisionSpinEdit).EndInit();
            ((ISupportInitialize)ExecuteOnRepositoryItemLookUpEdit).EndInit();
            ((ISupportInitialize)BarManager).EndInit();
            ((ISupportInitialize)DescriptionRepositoryItemMemoExEdit).EndInit();
            ResumeLayout(ResourceData.ReadInt32(25116) != 0);
            PerformLayout();
        }
    }
}
