/*
 * Drives the rule tree and category list of the selection filter designer. Display and editor
 * handlers share GetRuleFlags to decide, per operation and column, whether a cell shows a value,
 * which editor it gets and whether it is read-only. Toolbar handlers act on the focused or
 * selected operation through OperationList.ApplyToItem, with a predicate that decides whether the
 * action may run. The parameter combo box is refilled only when RefreshRulesParametersNeeded has
 * been set, using the categories checked at that moment.
 */
namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Talnelia.Autodesk.Revit.PublicDefinitions;
    using Autodesk.Revit.DB;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using alleBex.Core.Dev.XtraTreeList.Columns;
    using alleBex.Core.Revit.RevitCategory;
    using alleBex.Core.Revit.SelectionFilter;
    using alleBex.Core.Validations;
    using alleBex.Core.Validations.Logic;

    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private IEnumerable<SelectionFilterOperation> GetOperations(SelectionFilterOperation currentOp, bool skipCurrent)
        {
            // When skipCurrent is false, each child's GetAllOperations sequence is flattened into
            // one. Otherwise the lookup is left to OperationList.GetChildItems.
            if (!skipCurrent)
            {
                return currentOp.Children.SelectMany(x => x.GetAllOperations());
            }
            IEnumerable<SelectionFilterOperation> rootOp = OperationList.GetChildItems(currentOp, true);
            return rootOp;
        }

        private void LoadParameters()
        {
            if (RefreshRulesParametersNeeded)
            {
                // The flag is cleared before the rebuild, so later calls do nothing until
                // something sets it again.
                RefreshRulesParametersNeeded = false;
                BuiltInCategory[] checkedCategories = CategoryList
                    .Where(x => x.Checked)
                    .Select(x => x.Category)
                    .ToArray();
                // The old items are cleared first, so parameter names from categories that are now
                // unchecked do not stay in the list.
                RulesParameterComboBoxEdit.Items.Clear();
                ComboBoxItemCollection items = RulesParameterComboBoxEdit.Items;
                object[] parameterNames = RevitExtensions2.GetParameterNames(DocumentProvider.Document, checkedCategories, ParameterScope.All, false, ParameterFilterSlot.CachedParameterFilter).ToArray();
                items.AddRange(parameterNames);
            }
        }

        /// <summary>
        /// Both outputs are derived separately. valueRequired depends only on the operator, and
        /// isValueColumn only on the column, which counts as a value column if it is the input-type
        /// or the value column.
        /// </summary>
        private void GetRuleFlags(SelectionFilterOperation operation, TreeListColumn column, out bool isValueColumn, out bool valueRequired)
        {
            valueRequired = operation.Operator.RequiresValue();
            TreeListColumn targetColumn = column;
            TreeListColumn[] valueColumns = new TreeListColumn[2];
            valueColumns[0] = RulesInputTypeColumn;
            valueColumns[1] = RulesValueColumn;
            isValueColumn = targetColumn.IsAnyOf(valueColumns);
        }

        private void OnGetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            SelectionFilterOperation op = OperationList.GetItem(e.Node);
            if (op == null)
            {
                return;
            }
            bool isValueColumn, valueRequired;
            GetRuleFlags(op, e.Column, out isValueColumn, out valueRequired);
            // An operator that needs no value blanks both the input-type and the value cell. For a
            // group, the next check also blanks the input-type and operator cells.
            if (isValueColumn && !valueRequired)
            {
                e.Value = "";
            }
            TreeListColumn column = e.Column;
            TreeListColumn[] columns = new TreeListColumn[2];
            columns[0] = RulesInputTypeColumn;
            columns[1] = RulesOperatorColumn;
            if (column.IsAnyOf(columns))
            {
                if (op.IsGroup)
                {
                    e.Value = "";
                }
            }
            // Only And and Or operations show text in this column. Every other operation type
            // shows an empty cell.
            if (e.Column == RulesAndOrColumn)
            {
                SelectionFilterOperationType operationType = op.OperationType;
                SelectionFilterOperationType[] andOrTypes = new SelectionFilterOperationType[2];
                andOrTypes[0] = SelectionFilterOperationType.And;
                andOrTypes[1] = SelectionFilterOperationType.Or;
                e.Value = operationType.IsAnyOf(andOrTypes) ? SelectionFilterOperationTypeConverter.Default.ConvertToString(op.OperationType) : "";
            }
        }

        private void OnRulesMenuOpening(object sender, CancelEventArgs e)
        {
            SelectionFilterOperation op = OperationList.SelectedItem;
            bool isValueColumn, valueRequired;
            GetRuleFlags(op, RulesTreeList.FocusedColumn, out isValueColumn, out valueRequired);
            // The menu is cancelled only for a condition whose focused cell is a value column that
            // its operator does not use. Groups and all other columns keep the menu.
            bool cancel;
            if (!op.IsGroup)
            {
                if (isValueColumn)
                {
                    cancel = !valueRequired;
                }
                else
                {
                    cancel = false;
                }
            }
            else
            {
                cancel = false;
            }
            // The cancel is OR-ed in, so an earlier handler's cancellation is kept.
            e.Cancel = e.Cancel | cancel;
        }

        private void OnGetCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            SelectionFilterOperation op = OperationList.GetItem(e.Node);
            if (op == null)
            {
                return;
            }
            bool isValueColumn, valueRequired;
            GetRuleFlags(op, e.Column, out isValueColumn, out valueRequired);
            if (op.IsCondition)
            {
                // For a condition whose operator needs no value, both value columns get the plain
                // text editor, which is then made read-only below.
                if (!valueRequired & isValueColumn)
                {
                    e.RepositoryItem = RulesValueTextEdit;
                }
                else if (e.Column == RulesValueColumn)
                {
                    RepositoryItem editor;
                    // In the value column, a Parameter operand gets the combo box filled by
                    // LoadParameters, and any other operand gets free text.
                    if (op.InputType != SelectionFilterOperand.Parameter)
                    {
                        editor = RulesValueTextEdit;
                    }
                    else
                    {
                        editor = RulesParameterComboBoxEdit;
                    }
                    e.RepositoryItem = editor;
                }
            }
            else
            {
                // Group rows use the text editor in every column.
                e.RepositoryItem = RulesValueTextEdit;
            }
            // The repository items are shared between cells, so ReadOnly is reset on each call.
            // For example, the text editor is read-only for a value cell whose operator needs no
            // value and becomes editable again for the next cell that gets it. Condition columns
            // that are not changed above keep their default editor, with ReadOnly set to false.
            e.RepositoryItem.ReadOnly = !valueRequired & isValueColumn;
        }

        private void OnRuleMoveUpClick(object sender, EventArgs e)
        {
            OperationList.ApplyToItem(OperationList.FocusedItem, MoveOperationUp, true, false, x => x.CanMoveUp);
        }

        private void OnRuleMoveDownClick(object sender, EventArgs e)
        {
            OperationList.ApplyToItem(OperationList.FocusedItem, MoveOperationDown, true, false, x => x.CanMoveDown);
        }

        private void OnRuleRemoveClick(object sender, EventArgs e)
        {
            // Operations with ParentId 0 cannot be removed.
            OperationList.ApplyToItem(OperationList.FocusedItem, RemoveOperation, true, false, x => x.ParentId != 0);
        }

        private void OnGroupAddClick(object sender, EventArgs e)
        {
            SelectionFilterOperation op = OperationList.SelectedItem;
            // Adding or removing a group runs only when the selected operation is itself a group.
            if (op.IsGroup)
            {
                OperationList.ApplyToItem(op, x => x.AddGroup(), true, true, null);
            }
        }

        private void OnGroupRemoveClick(object sender, EventArgs e)
        {
            SelectionFilterOperation op = OperationList.SelectedItem;
            if (op.IsGroup)
            {
                OperationList.ApplyToItem(op, x => x.RemoveGroup(), true, true, null);
            }
        }

        private void OnShowRulesClick(object sender, EventArgs e)
        {
            SelectionFilterOperation selected = OperationList.SelectedItem;
            // Nothing happens without a selection or when the selection has no children. Otherwise
            // ShowRules runs inside OperationList.ExecuteBatch.
            if (selected == null || selected.Children.Length == 0)
            {
                return;
            }
            OperationList.ExecuteBatch(() => ShowRules(selected));
        }

        private void AddOperationTree(SelectionFilterOperation currentOp)
        {
            // The children are copied into an array before recursing, because RemoveItem changes
            // OperationList while it is being walked. Removal is depth-first: descendants go
            // before currentOp, which has its type set to None and is then removed.
            SelectionFilterOperation[] children = OperationList.Where(x => x.ParentId == currentOp.Id).ToArray();
            for (int i = 0; i < children.Length; i++)
            {
                SelectionFilterOperation child = children[i];
                AddOperationTree(child);
            }
            currentOp.OperationType = SelectionFilterOperationType.None;
            OperationList.RemoveItem(currentOp);
        }

        private void OnCheckAllCategoriesClick(object sender, EventArgs e)
        {
            // The check-all and uncheck-all buttons share this handler. Any sender other than
            // CheckAllCategoriesButton unchecks every node.
            bool check = Equals(sender, CheckAllCategoriesButton);
            CategoryTreeList.GetAllNodes().Apply(node => node.Checked = check);
        }

        private void OnExportClick(object sender, ItemClickEventArgs e)
        {
            // Export stops if AskToDiscardChanges returns false.
            if (!AskToDiscardChanges())
            {
                return;
            }
            // Only CurrentFilter is exported, as a one-item sequence. The title is filled from a
            // resource format using the button caption and the name text.
            alleBex.Core.Revit.SelectionFilter.SelectionFilter.Export(CurrentFilter.Yield(), string.Format(StringResource.ReadString(4837), ExportButtonItem.Caption, NameTextEdit.Text));
        }
    }
}
