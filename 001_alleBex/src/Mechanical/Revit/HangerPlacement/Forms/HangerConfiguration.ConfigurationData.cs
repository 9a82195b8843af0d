/*
 * Backs a hanger configuration form: it moves a HangerConfigurationData between the form's grids,
 * check boxes and text boxes, and fills the combo box lists those grids use. Reading Data builds a
 * fresh configuration from the current control state, and assigning Data pushes values back into
 * the controls. Assigning also warns about services that are configured but not available, and
 * rebinds both grids to new binding lists. Rod embed depths come from symbols of a family loaded
 * into the active document. Deck type choices are gathered from the primary model and from the
 * selected linked models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    internal sealed partial class HangerConfiguration : ValidatableForm, IConfigurationProvider<HangerConfigurationData>, ICommandInfo
    {
        private void OnRodEmbedEditorShown(object sender, EventArgs e)
        {
            // The handle is taken before the check so the depth update targets the row that was
            // focused when the editor opened; negative handles are skipped.
            int a = RodEmbedGridView.FocusedRowHandle;
            if (RodEmbedGridView.FocusedRowHandle >= 0)
            {
                ComboBoxEdit item = sender as ComboBoxEdit;
                // Nothing happens until the combo box has a selection, so an empty embed type is
                // never looked up.
                if (item != null && item.SelectedIndex >= 0)
                    UpdateRodEmbedDepth(a, item.SelectedItem as string);
            }
        }

        private void UpdateRodEmbedDepth(int rowHandle, string embedType)
        {
            EmbedTypeFilter filter = new EmbedTypeFilter();
            filter.embedType = embedType;
            // Resource value used as the depth when the family cannot be loaded.
            double d = ResourceData.ReadDouble(61108);
            // The family name and file path come from the same grid row, so each row resolves its
            // own family.
            Family b = RevitExtensions2.LoadFamilyIfNeeded(
                DocumentProvider.Document,
                RodEmbedGridView.GetRowCellValue(rowHandle, RodEmbedFamilyNameGridColumn) as string,
                RodEmbedGridView.GetRowCellValue(rowHandle, RodEmbedFamilyFilePathGridColumn) as string,
                ResourceData.ReadInt32(61116) != 0,
                FamilyLoadOptionsRegistry.FamilyLoadOptions);
            if (b != null)
            {
                // Takes the embed depth of the first family symbol whose embed type matches the
                // selection. If the family loads but no symbol matches, FirstOrDefault yields 0.0,
                // which replaces the resource default.
                d = Enumerable.FirstOrDefault<double>(
                    Enumerable.Select<Element, double>(
                        Enumerable.Where<Element>(
                            RevitExtensions2.ToElements(b.GetFamilySymbolIds(), b.Document),
                            filter.MatchesEmbedType),
                        DelegateCache.Labels.GetEmbedDepth));
            }
            // Writes the depth only when it differs from the cell's current value.
            ControlExtensions.SetCellValueIfChanged(RodEmbedGridView, rowHandle, RodEmbedDepthGridColumn, d);
        }

        private void LoadHangerOptions(int rowHandle)
        {
            // Clears first so a row with an unknown service shows an empty list instead of the
            // previous row's hangers.
            this.HangersRepositoryItemComboBox.Items.Clear();
            Dictionary<string, string[]> a = this.GetHangersBySource();
            object b = HangerBandedGridView.GetRowCellValue(rowHandle, ServiceGridColumn);
            string key;
            if (b == null)
                key = null;
            else
                key = b.ToString();
            // A missing service cell is treated as the empty-string key, so the dictionary lookup
            // never receives null.
            if (key == null)
                key = "";
            string[] hangers = default;
            if (a.TryGetValue(key, out hangers))
            {
                ComboBoxItemCollection items = this.HangersRepositoryItemComboBox.Items;
                object[] items2 = hangers;
                items.AddRange(items2);
            }
        }

        private void RefreshDeckTypes()
        {
            LinkedModelCollector helper = new LinkedModelCollector();
            // A HashSet merges deck types that appear in more than one model into a single entry.
            helper.deckTypes = new HashSet<string>();
            // The primary document contributes deck types only when it is checked as a source.
            if (this.IncludePrimaryModelAsSourceCheckEdit.Checked)
            {
                EnumerableExtensions.AddRange<string>(helper.deckTypes, DeckTypeReader(DocumentProvider.Document));
            }
            helper.linkedModelSources = Data.SelectedLinkedModelNames;
            // Each link whose title the helper accepts as a selected linked model adds its deck
            // types to the same set.
            SequenceIterators.ForEach<KeyValuePair<string, (RevitLinkInstance instance, Document document)>>(
                Enumerable.Where<KeyValuePair<string, (RevitLinkInstance instance, Document document)>>(
                    RevitExtensions2.GetLinksByTitle(DocumentProvider.Document),
                    helper.IsLinkedModelSelected),
                helper.CollectDeckTypes);
            this.RodEmbedDeckTypeItemComboBox.Items.Clear();
            ComboBoxItemCollection items = this.RodEmbedDeckTypeItemComboBox.Items;
            // The types are sorted by key and then an empty string is put first, so the first item
            // in the list is blank. For example, a set {"B","A"} becomes "", "A", "B".
            object[] items2 = Enumerable.ToArray<string>(
                EnumerableExtensions.PrependItem<string>(
                    Enumerable.OrderBy<string, string>(helper.deckTypes, DelegateCache.Labels.GetDeckTypeSortKey),
                    string.Empty));
            items.AddRange(items2);
        }

        public string Title
        {
            // Each access creates a new command instance just to read its name; the icon and help
            // link below follow the same pattern.
            get { return new HangerConfigurationCommand().CommandName; }
        }

        Stream ICommandInfo.IconResource
        {
            get { return new HangerConfigurationCommand().DefaultIconStream; }
        }

        public string HelpLink
        {
            get { return new HangerConfigurationCommand().HelpUrl; }
        }

        /// <summary>
        /// The interface property forwards to Data, so reads and writes go through the same
        /// conversion to and from the controls.
        /// </summary>
        HangerConfigurationData IConfigurationProvider<HangerConfigurationData>.Configuration
        {
            get { return Data; }
            set { Data = value; }
        }

        public HangerConfigurationData Data
        {
            get
            {
                // Each read builds a new object, so changes to it do not reach the form until it
                // is assigned back.
                HangerConfigurationData a = new HangerConfigurationData();
                a.HangerSpecification = Enumerable.ToArray<HangerSpecificationData>(this.HangerData);
                a.RodEmbed = Enumerable.ToArray<RodEmbedData>(this.RodEmbedData);
                a.UseHalfPerimiter = this.UseHalfPerimeterCheckEdit.Checked;
                a.CollisionAdjustmentEnabled = this.CollisionAdjustmentEnabledCheckEdit.Checked;
                a.CollisionAdjustmentHighlight = this.CollisionAdjustmentHighlightCheckEdit.Checked;
                // Length text is parsed using the active document, and the same document is used
                // when formatting in the setter, so the values round-trip.
                a.CollisionAdjustmentInterval = RevitExtensions2.ParseLength(this.CollisionAdjustmentIntervalTextEdit.Text, DocumentProvider.Document, EpsilonAnchor.Get());
                a.CollisionAdjustmentMaximum = RevitExtensions2.ParseLength(this.CollisionAdjustmentMaximumTextEdit.Text, DocumentProvider.Document, EpsilonAnchor.Get());
                a.CollisionAdjustTolerance = RevitExtensions2.ParseLength(this.CollisionToleranceComboBoxEdit.Text, DocumentProvider.Document, EpsilonAnchor.Get());
                HangerConfigurationData b = a;
                string text = this.IgnoreListTextBox.Text;
                char[] separator = new char[1] { ',' };
                // The ignore list is split on commas and blank entries are dropped. For example,
                // "A,,B" gives "A" and "B". The setter joins with "," again.
                b.IgnoresList = Enumerable.ToArray<string>(EnumerableExtensions.RemoveNullOrWhiteSpaceEntries(text.Split(separator)));
                a.IncludePrimaryModelAsSource = this.IncludePrimaryModelAsSourceCheckEdit.Checked;
                a.SelectedLinkedModelNames = Enumerable.ToArray<string>(ControlExtensions.GetValuesFromSelectedItems(this.LinkedModelsCheckedListBoxControl));
                return a;
            }
            set
            {
                ServiceAvailabilityChecker checker = new ServiceAvailabilityChecker();
                // The checker holds a reference to this form so its predicates can consult form
                // state while the setter runs.
                checker.Configuration = this;
                UseHalfPerimeterCheckEdit.Checked = value.UseHalfPerimiter;
                CollisionAdjustmentEnabledCheckEdit.Checked = value.CollisionAdjustmentEnabled;
                CollisionAdjustmentHighlightCheckEdit.Checked = value.CollisionAdjustmentHighlight;
                CollisionAdjustmentIntervalTextEdit.Text = RevitExtensions2.FormatLength(value.CollisionAdjustmentInterval, DocumentProvider.Document, EpsilonAnchor.Get(), false);
                CollisionAdjustmentMaximumTextEdit.Text = RevitExtensions2.FormatLength(value.CollisionAdjustmentMaximum, DocumentProvider.Document, EpsilonAnchor.Get(), false);
                CollisionToleranceComboBoxEdit.Text = RevitExtensions2.FormatLength(value.CollisionAdjustTolerance, DocumentProvider.Document, EpsilonAnchor.Get(), false);
                IgnoreListTextBox.Text = StringExtensions2.JoinWith(value.IgnoresList, ",");
                ServiceAvailabilityChecker checker2 = checker;
                // Each service name is considered once even if several specifications use it.
                IEnumerable<string> items = Enumerable.Distinct<string>(Enumerable.Select<HangerSpecificationData, string>(value.HangerSpecification, DelegateCache.Labels.GetService));
                Func<string, bool> predicate = DelegateCache.Labels.IsServiceCandidate;
                // Three filters in sequence narrow the distinct services down to those the checker
                // reports as configured but not available.
                checker2.servicesConfiguredButNotAvailable = Enumerable.ToList<string>(
                    Enumerable.Where<string>(
                        Enumerable.Where<string>(
                            Enumerable.Where<string>(items, predicate),
                            DelegateCache.Labels.HasService),
                        checker.IsServiceConfigured));
                // The warning is only shown and does not stop the assignment; the loading below
                // continues either way.
                if (Enumerable.Any<string>(checker.servicesConfiguredButNotAvailable))
                    Dialogs.ShowWarning(
                        "The following services where configured, but are not available: " + StringExtensions2.JoinWith(checker.servicesConfiguredButNotAvailable, ", ") + ". Please use Pipes Manager to define them.",
                        "Update data?");
                // Only specifications accepted by the checker's IsSpecificationUnavailable
                // predicate are bound to the hanger grid. New BindingLists detach the grids from
                // the incoming arrays.
                this.HangerData = new BindingList<HangerSpecificationData>(Enumerable.ToList<HangerSpecificationData>(Enumerable.Where<HangerSpecificationData>(value.HangerSpecification, checker.IsSpecificationUnavailable)));
                this.RodEmbedData = new BindingList<RodEmbedData>(Enumerable.ToList<RodEmbedData>(value.RodEmbed));
                IncludePrimaryModelAsSourceCheckEdit.Checked = value.IncludePrimaryModelAsSource;
                // Linked model check marks are restored from the stored names.
                ControlExtensions.RefreshItemsSelected(this.LinkedModelsCheckedListBoxControl, value.SelectedLinkedModelNames, true);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources; nothing extra is done during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
