/*
 * Builds a tabbed picker of Revit element types for several system families, where the user can
 * edit type parameters, load types from a reference project, and choose one type. AddTab fills one
 * tab from a PlaceSystemFamilyTypeDataBase. It merges element types already in the active document
 * with configured type entries into a BindingList that the tab's grid shows, and adds one unbound
 * column for each type parameter. DataLookup and ControlLookup are keyed by the tab caption, so
 * the handlers find the current tab's data through TabControl.SelectedTabPage.Text, and the
 * caption must not change after AddTab. Grid cells are read and written through
 * CustomUnboundColumnData. SaveSettings applies the selected tab's changed rows in one Revit
 * transaction, and a double-click sets DialogResult to OK so that FormClosed can record the chosen
 * type.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyPlacementForm : ValidatableForm
    {
        /// <summary>
        /// Kept in step with the selected tab by UpdateSelectedTabPlacementControl. LoadTypes and
        /// FormClosed act on this control's grid.
        /// </summary>
        private FamilyPlacementControl SelectedTabPlacementControl { get; set; }
        /// <summary>
        /// Keyed by tab caption, which AddTab sets to SystemFamilyName. Dictionary.Add throws on a
        /// second tab with the same family name.
        /// </summary>
        private Dictionary<string, PlaceSystemFamilyTypeDataBase> DataLookup { get; }
        private Dictionary<string, FamilyPlacementControl> ControlLookup { get; }
        /// <summary>
        /// Set only when the form closes with DialogResult OK. It is null if no row was focused at
        /// that moment.
        /// </summary>
        internal object SelectedType { get; private set; }

        /// <summary>
        /// Wires one tab: finds the first FamilyPlacementControl on the page, registers the tab in
        /// both lookups, fills the grid rows and adds the parameter columns. It throws when the
        /// document holds no element type of the given categories.
        /// </summary>
        private void AddTab(
            PlaceSystemFamilyTypeDataBase placeFamilyTypeData,
            DevExpress.XtraTab.XtraTabPage tabPage)
        {
            var placementControl = ControlFinder.GetControls(tabPage, true).OfType<FamilyPlacementControl>().First<FamilyPlacementControl>();
            placementControl.TypeGridView.CustomUnboundColumnData += TypeGridView_CustomUnboundColumnData;
            placementControl.TypeGridView.DoubleClick += TypeGridView_DoubleClick;
            placementControl.TypeGridView.ShowingEditor += TypeGridView_ShowingEditor;
            tabPage.Text = placeFamilyTypeData.SystemFamilyName;
            this.DataLookup.Add(tabPage.Text, placeFamilyTypeData);
            this.ControlLookup.Add(tabPage.Text, placementControl);
            // Normalised to an empty array so that the later Any, Contains and IndexOf calls need
            // no null checks.
            if (placeFamilyTypeData.DefaultParameters == null)
                placeFamilyTypeData.DefaultParameters = Array.Empty<string>();
            var typeGridControl = placementControl.TypeGridControl;
            var typeGridView = placementControl.TypeGridView;
            var parametersToIgnore = new HashSet<BuiltInParameter>();
            SystemTypeConfiguration systemTypeConfiguration = SystemTypeConfiguration.Current;
            // Type-scope parameter ids for the tab's categories, with ignored built-in parameters
            // dropped and duplicates removed. The query stays lazy until the foreach below.
            IEnumerable<ElementId> parameterIds = RevitExtensions2.CollectParameterIds(
                DocumentProvider.ActiveDocument,
                placeFamilyTypeData.Categories,
                ParameterScope.Type,
                false,
                null).Where(x => !RevitExtensions2.TryGetBuiltInParameter(x, out BuiltInParameter builtInParameter) || !parametersToIgnore.Contains(builtInParameter)).Distinct<ElementId>();
            SystemTypeDataEntry[] systemTypeDataEntries = placeFamilyTypeData.CreateTypeData(systemTypeConfiguration);
            var definedTypeNames = EnumerableExtensions.ToHashSet(systemTypeDataEntries.Select(x => x.GetName()));
            // A mutable copy that FindSystemTypeByName consumes, so each configured entry is
            // paired with at most one loaded type.
            var availableSystemTypes = systemTypeDataEntries.ToList();

            // Returns the first unclaimed entry with the given name and removes it. For example,
            // with one entry "A" and two loaded types named "A", the first type gets the entry and
            // the second gets null.
            SystemTypeDataEntry FindSystemTypeByName(string name)
            {
                SystemTypeDataEntry entry = availableSystemTypes.FirstOrDefault(x => x.GetName() == name);
                if (entry != null)
                    availableSystemTypes.Remove(entry);
                return entry;
            }

            // ToArray runs the pairing once, in collector order. Enumerating lazily would repeat
            // the removals and yield different pairings.
            LoadedTypeViewData[] loadedTypes = new FilteredElementCollector(DocumentProvider.ActiveDocument)
                .WhereElementIsElementType()
                .WherePasses(RevitExtensions2.GetElementFilter(placeFamilyTypeData.Categories))
                .Cast<ElementType>()
                .Select(type => new LoadedTypeViewData(type, FindSystemTypeByName(type.Name)))
                .ToArray();
            // If no names are configured, every loaded type is kept. Otherwise only loaded types
            // whose FamilyType is configured are kept. With configured {A, B} and loaded {A, C},
            // this gives loaded A, and the next step adds configured B as a plain row; C is
            // dropped.
            var availableFamilies = loadedTypes
                .Where(x => EnumerableExtensions.IsEmpty(definedTypeNames) || definedTypeNames.Contains(x.FamilyType))
                .Cast<ElementTypeViewData>()
                .ToList();
            var loadedNames = EnumerableExtensions.ToHashSet(availableFamilies.Select(x => x.FamilyType));
            availableFamilies.AddRange(systemTypeDataEntries.Where(x => !loadedNames.Contains(x.GetName())).Select(x => new ElementTypeViewData(x)));

            // The existing BindingList is refilled in place rather than replaced, so the rows stay
            // the same object that LoadTypes and the handlers read later.
            placeFamilyTypeData.Data.Clear();
            EnumerableExtensions.AddRange(placeFamilyTypeData.Data, availableFamilies);
            this.DataLookup[placeFamilyTypeData.SystemFamilyName] = placeFamilyTypeData;
            typeGridControl.DataSource = this.DataLookup[placeFamilyTypeData.SystemFamilyName].Data;

            // Binds the fixed columns to row properties. Rows for which IsPlaceable is true are
            // marked read-only.
            GridColumnHelpers.ToColumnBinder<LoadedTypeViewData>(typeGridView)
                .MapColumnExpression(placementControl.FamilyNameColumn, x => x.FamilyName)
                .MapColumnExpression(placementControl.FamilyTypeColumn, x => x.FamilyType)
                .MapColumnExpression(placementControl.DisplayNameColumn, x => x.DisplayName)
                .MapColumnExpression(placementControl.GroupColumn, x => x.Group)
                .MapColumnExpression(placementControl.PreferredJunctionTypeColumn, x => x.PreferredJunctionType)
                .ShowDuplicateButtons()
                .SetItemReadOnlyPredicate(x => x.IsPlaceable);
            placementControl.PreferredJunctionTypeColumn.Name = LabelUtils.GetLabelFor(BuiltInParameter.RBS_CURVETYPE_DEFAULT_TEE_PARAM);

            // The first loaded type supplies parameter definitions for the columns. With none
            // loaded, the tab cannot build them and AddTab aborts here, after the tab is already
            // registered in both lookups.
            LoadedTypeViewData kind = loadedTypes.FirstOrDefault<LoadedTypeViewData>();
            if (kind == null)
                throw new Exception(string.Format(Properties.Resources.NoLoadedTypesMessage, placeFamilyTypeData.SystemFamilyName));
            LoadedTypeViewData loadedKind = kind;
            // Columns follow their order in DefaultParameters. Names not listed get index -1, so
            // they come first in their original order. With defaults ["Diameter", "Material"],
            // unlisted parameters come first, then Diameter, then Material.
            if (placeFamilyTypeData.DefaultParameters.Any())
                parameterIds = parameterIds.OrderBy(x => Array.IndexOf(placeFamilyTypeData.DefaultParameters, SystemFamilyPlacementForm.GetParameterName(x)));

            foreach (var parameterId in parameterIds)
            {
                // Falls back to any other loaded type that has the parameter. Parameters that no
                // loaded type has are skipped.
                Autodesk.Revit.DB.Parameter parameter = RevitExtensions2.FindParameterById(loadedKind.ElementType, parameterId)
                    ?? EnumerableExtensions.WhereNotNull(loadedTypes.Select(x => RevitExtensions2.FindParameterById(x.ElementType, parameterId))).FirstOrDefault();
                if (!((object)parameter == null))
                {
                    if (parameter.StorageType != StorageType.None)
                    {
                        // Only the column Name is stripped of characters in
                        // InvalidDocumentNameCharacters; the Caption keeps the original parameter
                        // name.
                        var label = parameter.Definition.Name;
                        foreach (var character in SystemFamilyPlacementColumn.InvalidDocumentNameCharacters)
                        {
                            if (label.Contains(character))
                                label = label.Replace(character, SystemFamilyPlacementColumn.GetReplacementValue(character));
                        }
                        // The ElementId in Tag marks a parameter column. CustomUnboundColumnData
                        // and ShowingEditor ignore columns whose Tag is not set.
                        int index = typeGridView.Columns.Add(new GridColumn()
                        {
                            Caption = parameter.Definition.Name,
                            ToolTip = string.Format(Properties.Resources.ParameterColumnToolTip, parameter.Definition.Name, parameter.Id),
                            Name = label,
                            Tag = parameterId
                        });
                        ControlExtensions.ConfigureColumnEditor(typeGridView.Columns[index], parameter, default);
                        // Only parameters named in DefaultParameters start visible, so an empty
                        // list leaves every parameter column hidden.
                        typeGridView.Columns[index].Visible = placeFamilyTypeData.DefaultParameters.Contains(parameter.Definition.Name);
                        // Reassigned after each added column, so the last assignment stands.
                        // CustomUnboundColumnData reads it to decide where live Revit values are
                        // shown.
                        placeFamilyTypeData.VisibleColumns = typeGridView.Columns.AsEnumerable().Where(x => x.Visible);
                    }
                }
            }
            // When configured entries exist, the grid groups by Group unless every row's group is
            // empty, in which case the column is removed. Without configuration, rows are grouped
            // by family name, and the display name and group columns are removed.
            if (systemTypeDataEntries.Any<SystemTypeDataEntry>())
            {
                if (this.DataLookup[placeFamilyTypeData.SystemFamilyName].Data.All<ElementTypeViewData>(x => StringExtensions.IsNullOrEmpty(x.Group)))
                {
                    placementControl.GroupColumn.Visible = false;
                    typeGridView.Columns.Remove(placementControl.GroupColumn);
                }
                else
                    placementControl.GroupColumn.Group();
            }
            else
            {
                placementControl.FamilyTypeColumn.Visible = true;
                placementControl.FamilyNameColumn.Visible = true;
                placementControl.DisplayNameColumn.Visible = false;
                placementControl.GroupColumn.Visible = false;
                typeGridView.Columns.Remove(placementControl.GroupColumn);
                typeGridView.Columns.Remove(placementControl.DisplayNameColumn);
                placementControl.FamilyNameColumn.Group();
            }
            typeGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            typeGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            typeGridView.ShowingEditor += TypeGridView_ShowingEditor;
            typeGridView.CustomUnboundColumnData += TypeGridView_CustomUnboundColumnData;
            typeGridView.DoubleClick += TypeGridView_DoubleClick;
        }

        /// <summary>
        /// A double-click on a data row sets DialogResult to OK, which closes a modally shown form.
        /// Clicks on group rows are ignored.
        /// </summary>
        private void TypeGridView_DoubleClick(object sender, EventArgs e)
        {
            GridHitInfo hitInfo = ((GridView)sender).CalcHitInfo(((MouseEventArgs)e).Location);
            if (hitInfo.InRowCell || (hitInfo.InRow && !hitInfo.InGroupRow))
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only parameter columns are checked. Editing is cancelled when the focused row reports
        /// that parameter as read-only.
        /// </summary>
        private static void TypeGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView = sender as GridView;
            Autodesk.Revit.DB.ElementId id = ((gridView != null) ? gridView.FocusedColumn.Tag : null) as Autodesk.Revit.DB.ElementId;
            if ((object)id != null)
            {
                ElementTypeViewData elementTypeViewData = gridView.GetFocusedRow() as ElementTypeViewData;
                if (elementTypeViewData != null && elementTypeViewData.IsPropertyReadOnly(id))
                    e.Cancel = true;
            }
        }

        private void TypeGridView_CustomUnboundColumnData(
            object sender,
          CustomColumnDataEventArgs e)
        {
            // Fixed columns are bound by property, so only parameter columns are served here.
            if (e.Column.Tag == null)
                return;
            var elementTypeViewData = (ElementTypeViewData)e.Row;
            var parameterId = (ElementId)e.Column.Tag;
            if (e.IsGetData)
            {
                // Visibility is looked up in the selected tab's entry, whichever grid raised the
                // event.
                if (this.DataLookup[this.TabControl.SelectedTabPage.Text].VisibleColumns.Contains(e.Column))
                {
                    // Visible text columns on types already in the model with no pending edits show
                    // the live Revit value as formatted text, and an empty string when the value is
                    // missing.
                    LoadedTypeViewData loadedTypeViewData = elementTypeViewData as LoadedTypeViewData;
                    if (loadedTypeViewData != null
                        && e.Column.UnboundType == UnboundColumnType.String
                        && !ChangeTrackerGrid.HasChangeStatusFlag(elementTypeViewData))
                    {
                        Autodesk.Revit.DB.Parameter parameter = RevitExtensions2.FindParameterById(loadedTypeViewData.ElementType, parameterId);
                        string str1 = "";
                        e.Value = (parameter != null ? parameter.AsValueString() : null) ?? str1;
                        return;
                    }
                }
                // Edited rows, configured rows and non-text columns take the value stored in the
                // row.
                e.Value = elementTypeViewData.GetPropertyValue(parameterId);
                if (e.Column.UnboundType == UnboundColumnType.Boolean)
                {
                    object obj = e.Value;
                    // Boolean columns may receive an integer from the row. 0 shows as false and
                    // any other value, such as 1, shows as true.
                    if (obj is int)
                    {
                        e.Value = (int)obj != 0;
                        return;
                    }
                }
            }
            else if (e.IsSetData)
            {
                // Edits are stored on the row object. They reach Revit only when ApplyChanges runs
                // for changed rows.
                elementTypeViewData.SetPropertyValue(parameterId, e.Value);
            }
        }

        /// <summary>
        /// Copies the selected tab's placeable types, by name, from the reference project into the
        /// active document and swaps the matching rows for loaded ones.
        /// </summary>
        private void LoadTypes()
        {
            string tabName = this.TabControl.SelectedTabPage.Text;
            BindingList<ElementTypeViewData> rows = this.DataLookup[tabName].Data;
            HashSet<string> typeNames = EnumerableExtensions.ToHashSet(rows.Where(x => x.IsPlaceable).Select(x => x.FamilyType));
            // With nothing to copy, the grid is only refreshed and the reference project is never
            // checked.
            if (EnumerableExtensions.IsEmpty(typeNames))
            {
                this.SelectedTabPlacementControl.TypeGridView.RefreshData();
                return;
            }
            if (!File.Exists(SystemTypeConfiguration.Current.ReferenceProject))
            {
                Dialogs.ShowError(string.Format(Properties.Resources.LibraryNotFoundMessage, this.LoadTypesButton.Text, SystemTypeConfiguration.Current.ReferenceProject), null);
                return;
            }
            ElementType[] loadedTypes = RevitExtensions2.CopyElementsCore<ElementType>(
                DocumentProvider.ActiveDocument,
                typeNames,
                SystemTypeConfiguration.Current.ReferenceProject,
                RevitExtensions2.GetElementFilter(this.DataLookup[tabName].Categories),
                CopyPasteOptionsFactory.Create());
            for (var index = 0; index < loadedTypes.Length; ++index)
            {
                ElementType type = loadedTypes[index];
                // The first placeable row with the copied type's name is replaced, and its
                // SystemTypeData is kept. Replacing through the BindingList indexer notifies the
                // bound grid of the changed item.
                ElementTypeViewData row = rows.Where(x => x.IsPlaceable).FirstOrDefault(x => x.FamilyType == type.Name);
                if (row != null)
                    rows[rows.IndexOf(row)] = new LoadedTypeViewData(type, row.SystemTypeData);
            }
            this.SelectedTabPlacementControl.TypeGridView.RefreshData();
        }

        /// <summary>
        /// Only the selected tab's changes are applied. They run in one transaction named after
        /// that family, and the returned status is not used.
        /// </summary>
        protected override void SaveSettings()
        {
            TransactionStatus transactionStatus = RevitExtensions2.SafeRun(
                DocumentProvider.ActiveDocument,
                string.Format(Properties.Resources.PlaceTypesTransactionName, this.DataLookup[this.TabControl.SelectedTabPage.Text].SystemFamilyName),
                this.ApplyChanges);
        }

        private void TabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.UpdateSelectedTabPlacementControl();
        }

        /// <summary>
        /// Throws KeyNotFoundException for a tab that was not registered through AddTab.
        /// </summary>
        private void UpdateSelectedTabPlacementControl()
        {
            this.SelectedTabPlacementControl = this.ControlLookup[this.TabControl.SelectedTabPage.Text];
        }

        private void LoadTypesButton_Click(object sender, System.EventArgs e)
        {
            LoadTypes();
        }

        /// <summary>
        /// The tracker is created once the form is shown. HasChangedTypes adds row changes to the
        /// form's dirty state.
        /// </summary>
        private void SystemFamilyPlacementForm_Shown(object sender, EventArgs e)
        {
            this.DirtyTracker = new FormDirtyTracker(this, true);
            this.DirtyTracker.CustomEvaluations.Add(this.HasChangedTypes);
        }

        /// <summary>
        /// Looks only at the selected tab, so changes on other tabs do not mark the form dirty.
        /// </summary>
        private bool HasChangedTypes()
        {
            return this.DataLookup[this.TabControl.SelectedTabPage.Text].Data.Any(x => ChangeTrackerGrid.HasChangeStatusFlag(x));
        }

        private void SystemFamilyPlacementForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                ElementTypeViewData focusedRow = ControlExtensions.GetFocusedRowAs<ElementTypeViewData>(this.SelectedTabPlacementControl.TypeGridView);
                SelectedType = focusedRow?.ElementType;
            }
        }

        /// <summary>
        /// Built-in parameters resolve to their built-in name. Other ids resolve to the document
        /// element's name, or null if there is no element. AddTab matches this name against
        /// DefaultParameters when ordering columns.
        /// </summary>
        internal static string GetParameterName(ElementId parameter)
        {
            BuiltInParameter enumParameter;
            return RevitExtensions2.TryGetBuiltInParameter(parameter, out enumParameter)
                ? RevitExtensions2.GetBuiltInParameterName(enumParameter)
                : DocumentProvider.ActiveDocument.GetElement(parameter)?.Name;
        }

        /// <summary>
        /// Calls MakeEditable on each changed row of the selected tab. SaveSettings runs it inside
        /// its transaction.
        /// </summary>
        private void ApplyChanges()
        {
            var changedTypes = this.DataLookup[this.TabControl.SelectedTabPage.Text].Data.Where(x => ChangeTrackerGrid.HasChangeStatusFlag(x));
            SequenceIterators.ForEach(changedTypes, x => x.MakeEditable());
        }
    }
}
