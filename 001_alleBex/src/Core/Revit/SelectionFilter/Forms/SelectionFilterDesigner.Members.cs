namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using alleBex.Core.Revit.Utilities;

    internal sealed partial class SelectionFilterDesigner
    {
        /// <summary>
        /// The captions of the actions, as the dock pane's action menu and the default action combo
        /// box list them.
        /// </summary>
        private static Dictionary<SelectionFilterAction, string> DefaultActionNames => SelectionFilterDockPane.SelectionFilterActionText;

        /// <summary>
        /// The name of an embedded filter starts with this prefix, then the separator.
        /// </summary>
        private static string EmbeddedNamePrefix => Properties.Resources.EmbeddedFilterNamePrefix;

        private static string EmbeddedNameSeparator => Properties.Resources.EmbeddedFilterNameSeparator;

        /// <summary>
        /// Whether the category list hides unchecked categories, kept between sessions.
        /// </summary>
        internal static Setting<bool> HideUncheckedCategoriesSetting => HideUnselectedCategories;

        /// <summary>
        /// The rule checks of the form: an empty filter, the categories and the rules.
        /// </summary>
        private DesignerHandlers Handlers { get; set; }

        /// <summary>
        /// The ids of the operations the rule list holds now; a rule of the filter counts as active
        /// when the list still holds it.
        /// </summary>
        private HashSet<int> selectedOperationIds => new HashSet<int>(OperationList.Select(operation => operation.Id));

        private bool IsCategoryAvailable(Category category) => CategoryAllowed(category);

        private bool IsSelectedDefaultAction(KeyValuePair<SelectionFilterAction, string> entry) =>
            Equals(entry.Value, DefaultActionComboEdit.EditValue);

        /// <summary>
        /// The group label and box show the tool tip of the group label.
        /// </summary>
        private void InitializeGroupControl(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, GroupLabelControl, Array.Empty<string>());

        private void InitializeSubGroupControl(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, SubGroupLabelControl, Array.Empty<string>());

        private void InitializePrecisionControl(BaseControl control) =>
            ControlExtensions.ShowToolTip(control, DefaultToolTipController, PrecisionLabelControl, Array.Empty<string>());

        /// <summary>
        /// The filter may be saved when the empty-filter prompt agrees, a category is chosen and
        /// the root holds a rule (the last two only where empty filters are not allowed).
        /// </summary>
        private bool IsValid() =>
            Handlers.ValidateSelection() && Handlers.HasOperations() && Handlers.HasActiveOperations();

        private BarItemVisibility ToVisibility(bool visible) =>
            visible ? BarItemVisibility.Always : BarItemVisibility.Never;

        /// <summary>
        /// Opens the node of a group; the group is tied to the list that shows it, so that it can
        /// add and remove sub groups there.
        /// </summary>
        private void ExpandOperationNode(SelectionFilterOperation operation)
        {
            operation.Owner = OperationList;
            var node = OperationList.GetNode(operation);
            if (node != null)
            {
                node.Expanded = true;
            }
        }

        /// <summary>
        /// Opens the group and every group below it.
        /// </summary>
        private void ShowRules(SelectionFilterOperation operation)
        {
            ExpandOperationNode(operation);
            foreach (var group in OperationList.GetChildItems(operation, true).Where(child => child.IsGroup))
            {
                ExpandOperationNode(group);
            }
        }

        private void MoveOperationUp(SelectionFilterOperation operation) => OperationList.MoveItem(operation, -1);

        private void MoveOperationDown(SelectionFilterOperation operation) => OperationList.MoveItem(operation, 1);

        private void OnOrAddClick(object sender, EventArgs e) => AddOperation(SelectionFilterOperationType.Or);

        private void OnConditionAddClick(object sender, EventArgs e) => AddOperation(SelectionFilterOperationType.Condition);

        /// <summary>
        /// Adds an empty operation of the type below the selected group, as the And button adds
        /// an And group.
        /// </summary>
        private void AddOperation(SelectionFilterOperationType type)
        {
            SelectionFilterOperation op = OperationList.SelectedItem;
            if (op.IsGroup)
            {
                OperationList.ApplyToItem(op, x => OperationList.AddItem(new SelectionFilterOperation { OperationType = type, ParentId = x.Id, Owner = OperationList }), true, true, null);
            }
        }

        /// <summary>
        /// Removes the operation with everything below it.
        /// </summary>
        private void RemoveOperation(SelectionFilterOperation operation) =>
            new SelectionState { designer = this, selected = operation }.RemoveSelected();

        /// <summary>
        /// Adds a copy of the selected rule (with the rules below it) beside it. The root is not
        /// copied.
        /// </summary>
        private void OnRuleDuplicateClick(object sender, EventArgs e)
        {
            SelectionFilterOperation selected = OperationList.SelectedItem;
            if (selected == null || selected.ParentId == 0)
            {
                return;
            }

            OperationList.ExecuteBatch(() => DuplicateOperation(selected, selected.ParentId));
        }

        private void DuplicateOperation(SelectionFilterOperation operation, int parentId)
        {
            var children = OperationList.GetChildItems(operation);
            var copy = ReflectionExtensions.CreateCopy(operation);
            copy.Id = 0;
            copy.ParentId = parentId;
            copy.Children = Array.Empty<SelectionFilterOperation>();
            OperationList.AddItem(copy);
            foreach (var child in children)
            {
                DuplicateOperation(child, copy.Id);
            }
        }

        /// <summary>
        /// True when nothing was changed, or the user agrees to drop the changes.
        /// </summary>
        private bool AskToDiscardChanges() =>
            DirtyTracker == null || !DirtyTracker.IsDirty || Dialogs.AskAbandonChanges(null, Text);

        /// <summary>
        /// Shows the settings of another filter (imported or copied) in the form; the edited
        /// filter keeps its own identity.
        /// </summary>
        private void ApplySelectionFilterStates(SelectionFilter source)
        {
            var filter = ReflectionExtensions.CreateCopy(source);
            filter.Id = EditFilter.Id;
            filter.IsEmbedded = EditFilter.IsEmbedded;
            LoadFilter(filter);
        }

        private PowerShellTestRule GetPowerShellTest() => PowerShellFields;

        private void SetPowerShellTest(PowerShellTestRule test) => PowerShellFields = test;

        private sealed partial class DesignerHandlers
        {
            internal SelectionFilterDesigner designer;

            /// <summary>
            /// Whether a filter without categories or rules may be saved.
            /// </summary>
            internal bool allowEmpty;

            internal Func<SelectionFilterOperation, bool> operationFilter;
        }
    }
}
