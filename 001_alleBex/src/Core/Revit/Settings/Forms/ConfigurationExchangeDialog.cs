/*
 * Runs the modal dialog that exports selected document configurations to a JSON exchange file or
 * imports them from one, and returns what was imported. ShowForSelection builds the dialog, and
 * Load collects the exportable entries from every provider into AvailableEntriesToExport. When the
 * dialog is shown, the Export toggle is checked, which fills the shared Entries grid list.
 * Switching to Import loads a file into the same list. The process button then saves the selected
 * rows, or writes them into the Revit document inside one transaction group and reloads the file
 * so the row messages are refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed partial class ConfigurationExchangeDialog : ValidatableForm
    {
        /// <summary>
        /// Data source of the grid for both modes; each mode switch or file load clears it before
        /// refilling it.
        /// </summary>
        private readonly BindingList<BatchEntry> Entries = new BindingList<BatchEntry>();

        /// <summary>
        /// Grows with every successful import during the dialog's lifetime and is what
        /// ShowForSelection returns; it is empty if nothing was imported.
        /// </summary>
        private List<IBatchableConfiguration> ImportedEntries { get; } = new List<IBatchableConfiguration>();

        /// <summary>
        /// Null means every provider item is exportable; otherwise only these items plus their
        /// direct dependencies are offered.
        /// </summary>
        private IBatchableConfiguration[] LimitAvailableEntriesToConfigurations { get; set; }
        private BatchEntry[] AvailableEntriesToExport { get; set; }

        /// <summary>
        /// Read-only grid row wrapping one configuration, with the display columns and the
        /// pending-action or existing-entry message.
        /// </summary>
        internal sealed class BatchEntry : IBatchableConfiguration, IStatusProvider
        {
            private IBatchableConfiguration data;

            public BatchEntry()
            {
                // A fresh tracker with no changes, so the entry itself never reports pending work.
                StatusInfo = new ChangeTracker(true, Array.Empty<ChangeInfo>());
            }

            public string Name { get; set; }
            public string Description { get; set; }
            public string Group { get; set; }
            public string SubGroup { get; set; }
            public string Message { get; set; }
            public IBatchableConfiguration Data
            {
                get => data;
                set => data = value;
            }

            public string GetBatchConfigurationTypeDisplay()
            {
                // Returns an empty string when Data is null, so hashing and the Type column still
                // work for an empty entry.
                var o = (Data?.GetBatchConfigurationTypeDisplay()) ?? "";

                return o;
            }

            /// <summary>
            /// Two entries count as equal when their type display and name produce the same hash;
            /// the wrapped Data is not compared. This drives Distinct in
            /// FillExportableConfigurationsIfRequired and the existing-entry check in GetFromFile.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is BatchEntry other)
                {
                    return GetHashCode() == other.GetHashCode();
                }

                return false;
            }

            public override int GetHashCode()
            {
                // Keyed on type display plus name, for example "Filter:Walls", so the same name
                // under different types gives different keys.
                return $"{GetBatchConfigurationTypeDisplay()}:{Name}".HashWithSalt("", "").GetHashCode();
            }

            public ChangeTracker StatusInfo { get; }

            public IEnumerable<(Type type, string key)> GetDependencies(IBatchableConfiguration[] candidates)
            {
                // A row wrapper has no dependencies of its own; dependencies are always resolved
                // from the wrapped configurations.
                return Array.Empty<(Type type, string key)>();
            }
        }

        /// <summary>
        /// Private, so ShowForSelection is the only way to open the dialog. It must not be
        /// bypassed, because it sets the limit before Load reads it.
        /// </summary>
        private ConfigurationExchangeDialog()
        {
            InitializeComponent();
            // Both toggles get the same group index, so checking one unchecks the other, and both
            // share the change handler.
            new[] { ExportCheckButton, ImportCheckButton }.ForEach(SetupCheckButton);
            // Export is selected only after the form is shown; by then Load has filled
            // AvailableEntriesToExport, which the check handler copies into the grid.
            Shown += SelectExportOnShown;
        }

        public static IBatchableConfiguration[] ShowForSelection(IWin32Window owner, IEnumerable<IBatchableConfiguration> configurations = null)
        {
            var command = new ConfigurationExchangeCommand();

            using (var dialog = new ConfigurationExchangeDialog())
            {
                // Materialised once here, because FillExportableConfigurationsIfRequired
                // enumerates it again after each import.
                dialog.LimitAvailableEntriesToConfigurations = configurations != null ? configurations.ToArray() : null;
                dialog.Text = command.CommandName;
                dialog.InitializeForm(command, true);
                dialog.ShowDialog(owner);
                return dialog.ImportedEntries.ToArray();
            }
        }

        private string LastOpenedFileName { get; set; }

        private void OnLoad(object sender, EventArgs e)
        {
            this.FillExportableConfigurationsIfRequired();
            EntriesGridControl.DataSource = Entries;

            // Binds each column to a BatchEntry member. The Type column has an empty setter
            // because its value is computed from Data.
            EntriesGridView.ToColumnBinder<BatchEntry>(null, false, null, false, false)
                .MapColumnExpression(NameGridColumn, entry => entry.Name, null, true, false, true, true, null, null, null)
                .MapColumnExpression(DescriptionGridColumn, entry => entry.Description, null, true, false, true, true, null, null, null)
                .MapColumnExpression(GroupGridColumn, entry => entry.Group, null, true, false, true, true, null, null, null)
                .MapColumnExpression(SubGroupGridColumn, entry => entry.SubGroup, null, true, false, true, true, null, null, null)
                .MapColumnAccessors(TypeGridColumn, entry => entry.GetBatchConfigurationTypeDisplay(), (entry, value) => { }, null, null, true, false, true, true, null, null, null)
                .MapColumnExpression(MessageGridColumn, entry => entry.Message, null, true, false, true, true, null, null, null)
                .ConfigureGridView()
                .ConfigureColumns()
                .ShowDuplicateButtons();

            // Rows come only from the export list or a file, so adding, deleting and editing in
            // the grid are all turned off.
            EntriesGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            EntriesGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            EntriesGridView.OptionsBehavior.Editable = false;
            // Rows are grouped by configuration type.
            TypeGridColumn.Group();
            EntriesGridView.SelectionChanged += EntriesGridViewOnSelectionChanged;
            ChangeFileButton.ShowToolTip(DefaultToolTipController, ChangeFileButton, new[] { ImportCheckButton.Text });
            Shown += BestFitColumnsOnShown;
        }

        private static string FilterString
        {
            get
            {
                // Fills the resource format with the description and the fixed filter list used by
                // both the open and the save dialog.
                return string.Format(Properties.Resources.ExchangeFileFilterFormat, Properties.Resources.ExchangeFileDescription,
                    "All Available Revit Command Exchange Files (*.json)|*.json|alleBex Revit Command Exchange File (*.alleBex.json)|*.alleBex.json|Other Files (*.*)|*.*");
            }
        }

        private void CheckButtonOnCheckedChanged(object sender, EventArgs e)
        {
            // Runs for the button that became unchecked as well as the one that became checked;
            // clearing first and refilling only for the checked one leaves a single population.
            Entries.Clear();

            if (sender == ExportCheckButton && ExportCheckButton.Checked)
            {
                ProcessSelectedButton.Text = Properties.Resources.ExportSelectedCaption;
                ChangeFileButton.Enabled = false;
                Entries.AddRange(AvailableEntriesToExport);
                EntriesGridView.ClearSelection();
                EntriesGridView.BestFitColumns();
                return;
            }

            if (sender == ImportCheckButton && ImportCheckButton.Checked)
            {
                ProcessSelectedButton.Text = Properties.Resources.ImportSelectedCaption;
                ChangeFileButton.Enabled = true;
                // Asks for a file at once; if the user cancels, the grid stays empty.
                this.HandleImportConfigurationFromFileButton(null);
            }
        }

        private void ChangeFileButtonOnClick(object sender, EventArgs e)
        {
            // Unlike the mode switch, cancelling here keeps the rows that are already shown,
            // because the list is cleared only after a file is chosen.
            this.HandleImportConfigurationFromFileButton(null);
        }

        private void ProcessSelectedButtonOnClick(object sender, EventArgs e)
        {
            var selectedRows = this.EntriesGridView.GetDataRows<BatchEntry>();
            var selectedConfigurations = selectedRows != null ? selectedRows.ToArray() : null;

            // Null and empty results both stop here with an error and no file or document change.
            if (selectedConfigurations == null || selectedConfigurations.Length <= 0)
            {
                Dialogs.ShowError(Properties.Resources.NoEntriesSelectedMessage, ProcessSelectedButton.Text);
                return;
            }

            if (this.ExportCheckButton.Checked)
            {
                using (var dialog = new XtraSaveFileDialog().ApplyDialogDefaults(ExportCheckButton.Text, FilterString))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        LibraryDataFactory.Save(CreateBatchData(selectedConfigurations), dialog.FileName);
                    }
                }
            }

            if (this.ImportCheckButton.Checked)
            {
                // Rows tagged by GetFromFile as already present would replace the document items
                // of the same name, so the user must confirm first.
                if (selectedConfigurations.Any(entry => string.Equals(entry.Message, Properties.Resources.ExistingEntryMessage)))
                {
                    if (!Dialogs.ConfirmLocalized(Properties.Resources.OverwriteExistingEntriesQuestion, null))
                        return;
                }

                Dialogs.ShowNotice(Properties.Resources.ImportSelectedEntriesNotice, ImportCheckButton.Text);
                HandleImportConfigurationsFromEntry(selectedConfigurations);
                // Reloads the same file so the existing-entry messages reflect the export list
                // that the import just refreshed.
                this.HandleImportConfigurationFromFileButton(LastOpenedFileName);
            }
        }

        private void HandleImportConfigurationFromFileButton(string fileName = null)
        {
            // An empty name prompts the user; a given name reloads that file without a dialog.
            if (fileName.IsNullOrEmpty())
            {
                using (var dialog = new XtraOpenFileDialog().ApplyDialogDefaults(ImportCheckButton.Text, FilterString))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        fileName = dialog.FileName;
                    }
                }
            }

            if (!fileName.IsNullOrEmpty())
            {
                // Remembered only when a file was actually chosen, so a cancelled prompt keeps the
                // previous file for the post-import reload.
                LastOpenedFileName = fileName;
                Entries.Clear();
                Entries.AddRange(GetFromFile(fileName));
                this.EntriesGridView.ClearSelection();
                this.EntriesGridView.BestFitColumns();
            }
        }

        private static BatchEntry CreateFromConfiguration(IBatchableConfiguration config)
        {
            // Every configuration must also be a status provider, because the row message comes
            // from its change tracker; otherwise an ArgumentException names the offending type.
            var statusProvider = config as IStatusProvider;
            if (statusProvider == null)
                throw new ArgumentException($"BatchableConfiguration implementors must also be Framework::Controls::Configuration Type. Used Type: {config.GetType().GetNonProxyDisplayName()}");

            ChangeTrackerGrid.IsTrackerValid(statusProvider);

            var result = new BatchEntry();
            result.Data = config;
            // Name, Description, Group and SubGroup are not assigned here, so they rely on
            // CopyProperties filling them from the configuration.
            result.Message = ChangeTrackerGrid.GetPendingActionText(statusProvider);
            config.CopyProperties(result);
            return result;
        }

        private IEnumerable<(Type BatchableConfigurationType, string Name)> GetDependencyInfo(IBatchableConfiguration item, IBatchableConfiguration[] candidates)
        {
            try
            {
                // Dependencies are deduplicated by type display name and key, so a dependency
                // reported twice is resolved only once.
                return item.GetDependencies(candidates).DistinctBy(e => $"{e.type.GetNonProxyDisplayName()}:{e.key}");
            }
            catch (Exception ex)
            {
                // If GetDependencies throws, the error names the failing item and it is treated as
                // having no dependencies, so the rest of the list is still built.
                var entry = CreateFromConfiguration(item);
                Dialogs.ShowError(string.Concat(string.Format(Properties.Resources.DependencyErrorFormat, entry.GetBatchConfigurationTypeDisplay(), entry.Name), Environment.NewLine, ex.Message), Text);
                return Array.Empty<(Type BatchableConfigurationType, string Name)>();
            }
        }

        private IBatchableConfigurationProvider[] _batchConfigurationReceivers;
        private IBatchableConfigurationProvider[] BatchConfigurationReceivers
        {
            get
            {
                // Created once per dialog and reused. Each provider type found in the executing
                // assembly must derive from ConfigurationDataBase, or the cast throws. It is
                // loaded from the current document, so later imports and reads go through the same
                // instances.
                return _batchConfigurationReceivers ?? (_batchConfigurationReceivers = Assembly.GetExecutingAssembly()
                    .GetImplementations<IBatchableConfigurationProvider>()
                    .Cast<ConfigurationDataBase>()
                    .Select(configurationData => (IBatchableConfigurationProvider)DocumentProvider.Document.LoadConfiguration(configurationData))
                    .ToArray());
            }
        }

        private void FillExportableConfigurationsIfRequired()
        {
            // Every item from every provider becomes a row; this is the full list used when no
            // limit is set.
            var configurations = BatchConfigurationReceivers
                .SelectMany(receiver => receiver.GetBatchableConfigurationItems())
                .Select(CreateFromConfiguration)
                .ToArray();

            if (LimitAvailableEntriesToConfigurations != null)
            {
                // Starts from the limited items and appends each dependency found among all
                // provider items.
                var limitedConfigurations = LimitAvailableEntriesToConfigurations.ToList();
                var candidates = configurations;

                foreach (var dependencyInfo in LimitAvailableEntriesToConfigurations.SelectMany(configuration => GetDependencyInfo(configuration, candidates)))
                {
                    // A dependency matches on exact name and exact runtime type. Unmatched ones
                    // add null, which WhereNotNull drops below.
                    var dependency = candidates
                        .Where(entry => string.Equals(entry.Name, dependencyInfo.Name))
                        .Where(entry => entry.Data.GetType() == dependencyInfo.BatchableConfigurationType)
                        .FirstOrDefault();
                    limitedConfigurations.Add(dependency != null ? dependency.Data : null);
                }

                // Only direct dependencies of the limited items are added; dependencies of those
                // dependencies are not followed. Rows are rebuilt and duplicates removed. Example:
                // limit [A], where A depends on B → rows A and B. If B was also in the limit, it
                // still appears once.
                configurations = limitedConfigurations.WhereNotNull().Select(CreateFromConfiguration).Distinct().ToArray();
            }

            AvailableEntriesToExport = configurations;
        }

        private BatchEntry[] GetFromFile(string fileName)
        {
            // A missing or unreadable file falls back to an empty batch, which leads to the
            // no-entries error below.
            var batchData = LibraryDataFactory.Load<SettingsBatchData>(fileName, false, false) ?? new SettingsBatchData();
            var entries = new List<IBatchableConfiguration>();
            var receivers = BatchConfigurationReceivers;
            var tasks = new List<Task>();

            foreach (var settings in batchData.Settings)
            {
                var xmlData = settings.Data;
                // Each stored item is deserialized on its own task; the first provider returning
                // non-null takes it. Items no provider accepts are left out without a message.
                tasks.Add(Task.Run(() =>
                {
                    foreach (var receiver in receivers)
                    {
                        var configuration = receiver.DeserializeBatchableConfigurationItem(xmlData);
                        if (configuration != null)
                        {
                            // Tasks add concurrently, so the list is locked. Row order follows
                            // task completion, not file order.
                            lock (entries)
                            {
                                entries.Add(configuration);
                            }
                            return;
                        }
                    }
                }));
            }

            Task.WaitAll(tasks.ToArray());

            if (batchData.Settings.IsEmpty())
            {
                Dialogs.ShowError(string.Concat(Properties.Resources.NoEntriesInFileMessage, Environment.NewLine, fileName), Text);
            }

            return entries
                .Select(CreateFromConfiguration)
                .Apply(entry =>
                {
                    // Marks rows whose type and name already exist in the document, using
                    // BatchEntry equality; ProcessSelectedButtonOnClick checks this message before
                    // overwriting.
                    if (AvailableEntriesToExport.Any(existing => existing.Equals(entry)))
                    {
                        entry.Message = Properties.Resources.ExistingEntryMessage;
                    }
                })
                .ToArray();
        }

        private static SettingsBatchData CreateBatchData(BatchEntry[] entries)
        {
            var dataFile = new SettingsBatchData();
            // Each row becomes a named record holding its configuration serialized as
            // IBatchableConfiguration.
            dataFile.Settings = entries.Select(e => new Settings
            {
                Name = e.Name,
                Data = LibraryDataFactory.Serialize<IBatchableConfiguration>(e.Data)
            }).ToArray();
            return dataFile;
        }

        private void HandleImportConfigurationsFromEntry(BatchEntry[] configurations)
        {
            var entries = configurations.Select(e => e.Data).ToArray();
            var document = DocumentProvider.Document;

            // All provider stores run inside one group, so a failure can roll the whole import
            // back.
            using (var trans = new Autodesk.Revit.DB.TransactionGroup(document, "Import Configurations"))
            {
                string name = "";
                try
                {
                    trans.Start();
                    int modif_count = 0;

                    foreach (var receiver in BatchConfigurationReceivers)
                    {
                        // Reset for each provider, so an error message names the type of the
                        // provider being processed when it failed.
                        name = "";
                        var imported = entries.Where(receiver.IsForBatchableConfigurationType).ToArray();
                        if (!imported.IsEmpty())
                        {
                            name = imported.First().GetBatchConfigurationTypeDisplay();
                            var importNames = imported.Select(e => e.Name).ToHashSet();
                            // Replaces items by name and keeps the others. Example: existing [A,
                            // B], imported [B', C] → stored [A, B', C].
                            receiver.SetBatchableConfigurationItems(receiver.GetBatchableConfigurationItems().Where(e => !importNames.Contains(e.Name)).Concat(imported));
                            document.StoreInDocument((ConfigurationDataBase)receiver);
                            ImportedEntries.AddRange(imported);
                            modif_count += imported.Length;
                        }
                    }

                    // Merges the stored changes into a single document undo step.
                    trans.Assimilate();
                    Dialogs.ShowNotice(string.Format(Properties.Resources.ImportedEntriesCountFormat, modif_count), Text);
                    // Refreshes the export list so the reload after import marks the newly
                    // imported rows as existing.
                    this.FillExportableConfigurationsIfRequired();
                }
                catch (Exception ex)
                {
                    // Undoes every store made in this group before the error is shown.
                    trans.RollBack();
                    Dialogs.ShowError(string.Concat(string.Format(Properties.Resources.ImportFailedMessage, Array.Empty<object>()), Environment.NewLine, name, Environment.NewLine, ex.Message), Text);
                }
            }
        }

        private void SetupCheckButton(CheckButton checkButton)
        {
            checkButton.GroupIndex = 1;
            checkButton.CheckedChanged += CheckButtonOnCheckedChanged;
        }

        private void SelectExportOnShown(object sender, EventArgs e)
        {
            ExportCheckButton.Checked = true;
        }

        private void BestFitColumnsOnShown(object sender, EventArgs e)
        {
            EntriesGridView.BestFitColumns();
        }
    }
}
