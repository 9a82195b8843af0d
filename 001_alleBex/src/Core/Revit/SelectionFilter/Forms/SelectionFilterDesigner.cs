/*
 * Builds a SelectionFilter from the state of an editing form. Rule operations are kept as a flat
 * TreeListCollection and linked by ParentId. Category entries carry a checked flag, and option
 * controls hold the remaining settings. Offered categories come from the active document's
 * category list and are screened by a predicate that admits model categories and a fixed set of
 * internal ones. CurrentFilter reads everything back on each get: it copies EditFilter, relinks
 * the operations into a tree, copies the control values and the PowerShellFields object, then
 * adjusts the name prefix to match the copy's embedded flag.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Applications;
using alleBex.Core.Utilities;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Utilities;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.Utils.Menu;
using Application = Autodesk.Revit.ApplicationServices.Application;
using alleBex.Core.Revit.Links;
using UIDocument = Autodesk.Revit.UI.UIDocument;
#endregion

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private PopupMenu RulesTreeListPopupMenu;
        private BarButtonItem RulesTreeListPopupConvertOrButton;
        private BarButtonItem RulesTreeListPopupConvertAndButton;
        private BarButtonItem RulesTreeListPopupDeleteButton;
        private BarButtonItem RulesTreeListPopupDuplicateButton;
        private BarManager RulesTreeListBarManager;
        private BarButtonItem RulesTreeListPopupAddAndButton;
        private BarButtonItem RulesTreeListPopupAddOrButton;
        private BarButtonItem RulesTreeListPopupAddButton;
        private SimpleButton DeleteButton;
        private SimpleButton DuplicateButton;
        private SimpleButton AddOrButton;
        private SimpleButton AddAndButton;
        private SimpleButton AddConditionButton;
        private TreeList RulesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RulesAndOrColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RulesParameterColumn;
        private RepositoryItemComboBox RulesParameterComboBoxEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RulesOperatorColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RulesInputTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RulesValueColumn;
        private RepositoryItemTextEdit RulesValueTextEdit;
        private TreeList CategoryTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CategoryListNameColumn;
        private SimpleButton ConfigurationFormAction;
        private GroupControl NameGroupControl;
        private TextEdit NameTextEdit;
        private CheckEdit HideUncheckedCategoriesCheckEdit;
        private RepositoryItemLookUpEdit RulesOperatorLookUpEdit;
        private RepositoryItemLookUpEdit RulesInputTypeLookUpEdit;
        private SimpleButton UncheckAllCategoriesButton;
        private SimpleButton CheckAllCategoriesButton;
        private TextEdit GroupTextEdit;
        private LabelControl GroupLabelControl;
        private TextEdit SubGroupTextEdit;
        private LabelControl SubGroupLabelControl;
        private BarManager ToolBarManager;
        private Bar MainMenuBar;
        private BarButtonItem ExportButtonItem;
        private BarButtonItem ImportButtonItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl4;
        private GroupControl RulesGroupControl;
        private GroupControl CategoriesGroupControl;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem CopyButtonItem;
        private XtraTabControl OptionsTabControl;
        private XtraTabPage OptionsTabPage;
        private SimpleButton EditPowerShellScript;
        private CheckEdit EnablePowerShellCheckEdit;
        private CheckEdit ForceDotNotEvaulationCheckEdit;
        private CheckEdit CaseSensitiveConditionsCheckEdit;
        private GroupControl DefaultActionGroupControl;
        private CheckEdit DefaultActionCheckEdit;
        private ComboBoxEdit DefaultActionComboEdit;
        private SpinEdit PrecisionSpinEdit;
        private LabelControl PrecisionLabelControl;
        private GroupControl ExpansionOptionsGroupControl;
        private CheckEdit IncludeNestedCheckEdit;
        private CheckEdit ExpandAssembliesGroupsCheckEdit;
        private CheckEdit IncludeInsulationCheckEdit;
        private XtraTabPage LinkedModelsTabPage;
        private CheckedListBoxControl LinkedModelsCheckedListBox;
        private LabelControl ExpansionOptionsNoteLabelControl;
        private CheckEdit IgnoreLinksCheckEdit;
        private GroupControl FilterOptionsGroupControl;
        #endregion

        #region Fields
        /// <summary>
        /// Static, so one setting instance with the key "HideUnselectedCategories" and a default of
        /// false is shared by every form instance.
        /// </summary>
        private static Setting<bool> HideUnselectedCategories { get; } = new Setting<bool>("HideUnselectedCategories", false, false, null, null);

        internal static string DefaultHelpLink { get; set; }

        /// <summary>
        /// Flat list of rule operations; CurrentFilter rebuilds the hierarchy from each item's
        /// ParentId, and an item with ParentId 0 is taken as the root.
        /// </summary>
        private TreeListCollection<SelectionFilterOperation> OperationList { get; }
        private TreeListCollection<CategoryEntry> CategoryList { get; }  
        private bool IsEmbeddedFilter { get; }
        private bool RefreshRulesParametersNeeded { get; set; }

        private HashSet<SelectionFilterOperand> ValidOperands { get; }

        /// <summary>
        /// Template for CurrentFilter: each get copies it and keeps its Id, so the result refers to
        /// the same filter while the form state replaces its content.
        /// </summary>
        private SelectionFilter EditFilter { get; set; }


        /// <summary>
        /// Handed to CopyProperties after all control values are written, so any property it writes
        /// on the result overrides the value taken from a control.
        /// </summary>
        private PowerShellTestRule PowerShellFields { get; set; }

        /// <summary>
        /// Deferred LINQ query: every enumeration re-reads the active document's categories, so the
        /// result follows whichever document is active at that moment.
        /// </summary>
        internal IEnumerable<Category> AvailableCategories
        {
            get
            {
                var cats = DocumentProvider.ActiveDocument.Settings.Categories.Cast<Category>();
                return cats.Where(s => s.AllowsBoundParameters)
                      .Where(IsCategoryAvailable);

            }
        }


        /// <summary>
        /// The shared allowed-internal list with OST_Rebar appended, built once into a HashSet so
        /// the filter predicate gets constant-time Contains lookups.
        /// </summary>
        private static HashSet<BuiltInCategory> AllowedInternalCategories { get; } = new(
               EnumerableExtensions.AppendItem(alleBex.Core.Revit.Utilities.Extensions.AllowedInternalCategories, BuiltInCategory.OST_Rebar));
        /// <summary>
        /// Get-only and initialized from the static default, so it can be set only during
        /// construction; static members are initialized before this instance initializer runs.
        /// </summary>
        private Predicate<Category> CategoryAllowed { get; } = DefaultCategoryFilter;

        /// <summary>
        /// Model categories always pass; an Internal category passes only if its built-in id is in
        /// AllowedInternalCategories; every other CategoryType is rejected.
        /// </summary>
        private static Predicate<Category> DefaultCategoryFilter { get; } = cat => cat.CategoryType == CategoryType.Model
                            || (cat.CategoryType == CategoryType.Internal
                            && AllowedInternalCategories.Contains(cat.Id.ToBuiltInCategory()));
        #endregion

        #region Properties
        /// <summary>
        /// Each get builds a new filter. It also has side effects on shared state: it calls Reorder
        /// on OperationList and reassigns Children on the operation objects held in the list.
        /// </summary>
        public SelectionFilter CurrentFilter
        {
            get
            {
                var filter = ReflectionExtensions.CreateCopy(EditFilter);
                filter.Id = EditFilter.Id;
                // Only the first item with ParentId 0 becomes the root; if no item has ParentId 0,
                // RootOperation is left at its default.
                filter.RootOperation = OperationList.FirstOrDefault(op => op.ParentId == 0);

                // The snapshot is taken before Reorder, so the loop and each Children array follow
                // the order the list had before the call.
                var operations = OperationList.ToArray();
                OperationList.Reorder();
                foreach (var operation in operations)
                {
                    // Example: a root with Id 1, and conditions with Ids 2 and 3 whose ParentId is
                    // 1, give root.Children = [2, 3]; leaf operations get empty arrays.
                    operation.Children = operations.Where(o => o.ParentId == operation.Id).ToArray();
                }

                filter.IsReadOnly = false;
                filter.Name = NameTextEdit.Text;
                filter.Group = GroupTextEdit.Text;
                filter.SubGroup = SubGroupTextEdit.Text;
                // Each checked entry's Category is cast to long, so the ids are stored as plain
                // numbers.
                filter.CategoryIds = CategoryList.Where(c => c.Checked).Select(c => (long)c.Category).ToArray();
                // When the box is checked, the first DefaultActionNames entry that matches
                // IsSelectedDefaultAction supplies the key, and First throws if none matches. When
                // unchecked, the action is Unknown.
                filter.DefaultAction = DefaultActionCheckEdit.Checked
                    ? DefaultActionNames.First(IsSelectedDefaultAction).Key
                    : SelectionFilterAction.Unknown;
                filter.ExpandAssembliesGroups = ExpandAssembliesGroupsCheckEdit.Checked;
                filter.IncludeInsulation = IncludeInsulationCheckEdit.Checked;
                filter.IncludeNested = IncludeNestedCheckEdit.Checked;
                // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so
                // a value of 2.5 would be stored as 2.
                filter.Precision = Convert.ToInt32(PrecisionSpinEdit.Value);
                filter.CaseSensitiveConditions = CaseSensitiveConditionsCheckEdit.Checked;
                filter.ForceDotNotEvaluation = ForceDotNotEvaulationCheckEdit.Checked;
                filter.EnablePowerShell = EnablePowerShellCheckEdit.Checked;
                filter.IgnoreLinks = IgnoreLinksCheckEdit.Checked;
                // Each checked value must be a string, or Cast throws an InvalidCastException
                // during enumeration.
                filter.LinkedModels = LinkedModelsCheckedListBox.GetCheckedValues().Cast<string>().ToArray();
                ReflectionExtensions.CopyProperties(PowerShellFields, filter);

                // The prefix is matched ignoring case. A non-embedded name that starts with the
                // prefix loses it and any leftover surrounding whitespace. An embedded name
                // without it becomes prefix + EmbeddedNameSeparator + name. Names that already
                // match their embedded state are left unchanged.
                var prefix = EmbeddedNamePrefix;
                if (!filter.IsEmbedded && StringExtensions.StartsWithIgnoreCase(filter.Name, prefix))
                {
                    filter.Name = filter.Name.Substring(prefix.Length).Trim();
                }
                else if (filter.IsEmbedded && !StringExtensions.StartsWithIgnoreCase(filter.Name, prefix))
                {
                    filter.Name = string.Concat(prefix, EmbeddedNameSeparator, filter.Name);
                }

                return filter;
            }
        }
        #endregion
    }
}
