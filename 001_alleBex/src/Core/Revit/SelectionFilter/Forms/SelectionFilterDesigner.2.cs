/*
 * Sets up the selection-filter designer form and fills it from a filter. On load, the form puts
 * resource text into the captions and tooltips that hold placeholders, hooks the PowerShell
 * toggle, and creates the dirty tracker and validation rule. LoadFilter copies each filter setting
 * into its editor. It rebuilds the operation list from a clone of the root operation and rebuilds
 * the category list through a CategoryNodeFactory, then expands every group node. Right-clicking a
 * row in the rules tree focuses that row and shows a popup whose items depend on the operation
 * under the cursor. Dropping a node re-expands the groups.
 */
#pragma warning disable IDE1006
#pragma warning disable RCS1079
namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    using Autodesk.Revit.DB;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private void OnLoadInvoked(object sender, EventArgs e)
        {
            // string.Format fills the placeholders in the designer's own text. It relies on the
            // caption still holding them, so this formatting runs once per form. The
            // assembly/group category labels are joined with a separator read from resources.
            this.ExpandAssembliesGroupsCheckEdit.Text = string.Format(
                this.ExpandAssembliesGroupsCheckEdit.Text,
                string.Join(StringResource.ReadString(1354), SelectionFilter.AssemblyGroupCategories.Select(category => LabelUtils.GetLabelFor(category))));

            // The handler is attached at load time, so when LoadFilter later sets Checked to a
            // different value, OnEnablePowerShellCheckedChanged fires.
            this.EnablePowerShellCheckEdit.CheckedChanged +=
                new EventHandler(this.OnEnablePowerShellCheckedChanged);

            this.ExportButtonItem.Caption =
                string.Format(this.ExportButtonItem.Caption, StringResource.ReadString(38061));

            this.ImportButtonItem.Caption =
                string.Format(this.ImportButtonItem.Caption, StringResource.ReadString(38061));

            this.CopyButtonItem.Caption = string.Format(
                this.CopyButtonItem.Caption,
                new DefaultStreamFactory().CommandName,
                ClipboardFormat.Name);

            foreach (var control in new BaseControl[] { this.GroupLabelControl, this.GroupTextEdit })
            {
                this.InitializeGroupControl(control);
            }

            foreach (var control in new BaseControl[] { this.SubGroupLabelControl, this.SubGroupTextEdit })
            {
                this.InitializeSubGroupControl(control);
            }

            this.HideUncheckedCategoriesCheckEdit.ShowToolTip(this.DefaultToolTipController, this.HideUncheckedCategoriesCheckEdit, new string[] { this.CategoriesGroupControl.Text });

            this.CheckAllCategoriesButton.ShowToolTip(this.DefaultToolTipController, this.CheckAllCategoriesButton, new string[] { this.CategoriesGroupControl.Text });

            this.UncheckAllCategoriesButton.ShowToolTip(this.DefaultToolTipController, this.UncheckAllCategoriesButton, new string[] { this.CategoriesGroupControl.Text });

            // Both placeholders in the parameter tooltip get the same categories group title.
            this.RulesParameterColumn.ToolTip = string.Format(this.RulesParameterColumn.ToolTip, this.CategoriesGroupControl.Text, this.CategoriesGroupControl.Text);
            this.RulesInputTypeColumn.ToolTip = string.Format(this.RulesInputTypeColumn.ToolTip, this.RulesInputTypeColumn.Caption);
            this.RulesValueColumn.ToolTip = string.Format(this.RulesValueColumn.ToolTip, this.RulesInputTypeColumn.Caption);

            foreach (var control in new BaseControl[] { this.PrecisionLabelControl, this.PrecisionSpinEdit })
            {
                this.InitializePrecisionControl(control);
            }

            this.AddConditionButton.ShowToolTip(this.DefaultToolTipController, this.AddConditionButton, new string[] { this.AddAndButton.Text, this.AddOrButton.Text });

            // The tracker is created only after every caption and tooltip above has been
            // rewritten. Its second argument is a flag read from resource data.
            this.DirtyTracker = new FormDirtyTracker(this, ResourceData.ReadInt32(6312) != 0);
            // IsValid becomes a validator rule with an empty message.
            this.Validator.AddRule(new Func<bool>(this.IsValid), string.Empty);
        }

        private void LoadFilter(SelectionFilter filter)
        {
            // The factory carries the checked-category set and the starting tree id, which
            // CreateCategoryNode uses for each node.
            var state = new CategoryNodeFactory();
            this.EditFilter = filter;

            this.NameTextEdit.Text = this.EditFilter.Name;
            this.GroupTextEdit.Text = this.EditFilter.Group;
            this.SubGroupTextEdit.Text = this.EditFilter.SubGroup;

            // The editor works on the result of Clone, not on the filter's RootOperation itself.
            var rule = this.EditFilter.RootOperation.Clone();

            this.OperationList.ClearItems();
            // The root is added first, and then the operations that GetOperations returns for it.
            this.OperationList.AddItem(rule);
            this.OperationList.AddRange(GetOperations(rule, ResourceData.ReadInt32(6316) != 0));

            // Category numbers become ElementIds in a HashSet, so duplicate numbers collapse into
            // one entry.
            state.categories = this.EditFilter.Categories.Select(category => new ElementId(category)).ToHashSet();
            // MaxId is read before ClearItems runs below.
            state.categoryTreeId = this.CategoryList.MaxId;

            this.CategoryList.ClearItems();
            // One node is built for each available category, not only for the filter's own
            // categories.
            this.CategoryList.AddRange(AvailableCategories.Select(state.CreateCategoryNode));

            // The check box is on for every action except Unknown.
            this.DefaultActionCheckEdit.Checked = this.EditFilter.DefaultAction != SelectionFilterAction.Unknown;
            this.DefaultActionComboEdit.EditValue = DefaultActionNames[this.EditFilter.DefaultAction];

            this.ExpandAssembliesGroupsCheckEdit.Checked = this.EditFilter.ExpandAssembliesGroups;
            this.IncludeInsulationCheckEdit.Checked = this.EditFilter.IncludeInsulation;
            this.IncludeNestedCheckEdit.Checked = this.EditFilter.IncludeNested;

            this.PrecisionSpinEdit.EditValue = this.EditFilter.Precision;
            this.CaseSensitiveConditionsCheckEdit.Checked = this.EditFilter.CaseSensitiveConditions;
            this.ForceDotNotEvaulationCheckEdit.Checked = this.EditFilter.ForceDotNotEvaluation;
            this.EnablePowerShellCheckEdit.Checked = this.EditFilter.EnablePowerShell;
            this.IgnoreLinksCheckEdit.Checked = this.EditFilter.IgnoreLinks;
            this.LinkedModelsCheckedListBox.RefreshItemsSelected(filter.LinkedModels, ResourceData.ReadInt32(6324) != 0);

            this.EditFilter.CopyProperties(this.PowerShellFields);

            // ForceInitialize makes the tree build its nodes before ExpandOperations looks for
            // them.
            this.RulesTreeList.ForceInitialize();
            this.ExpandOperations();
        }

        private void OnRulesTreeListButtonPrepareClick(object sender, MouseEventArgs e)
        {
            if (sender is TreeList tree)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Cursor.Position is in screen coordinates, so it is converted to tree-client
                    // coordinates before the hit test.
                    var treePoint = tree.PointToClient(Cursor.Position);
                    var hitInfo = tree.CalcHitInfo(treePoint);

                    if (hitInfo.InRow)
                    {
                        var candidate = hitInfo.Node;
                        var operation = this.OperationList.GetItem(candidate);

                        // The clicked row gets focus, so the popup commands act on the row that
                        // was clicked.
                        tree.FocusedNode = candidate;

                        // Add commands show only on group operations.
                        this.RulesTreeListPopupAddAndButton.Visibility = this.ToVisibility(operation.IsGroup);
                        this.RulesTreeListPopupAddOrButton.Visibility = this.ToVisibility(operation.IsGroup);
                        this.RulesTreeListPopupAddButton.Visibility = this.ToVisibility(operation.IsGroup);

                        // A group is offered conversion to the other type only. An operation that
                        // is neither And nor Or gets no convert item.
                        this.RulesTreeListPopupConvertAndButton.Visibility = this.ToVisibility(operation.OperationType == SelectionFilterOperationType.Or);
                        this.RulesTreeListPopupConvertOrButton.Visibility = this.ToVisibility(operation.OperationType == SelectionFilterOperationType.And);

                        // The root cannot be deleted or duplicated.
                        this.RulesTreeListPopupDeleteButton.Visibility = this.ToVisibility(!operation.IsRoot);
                        this.RulesTreeListPopupDuplicateButton.Visibility = this.ToVisibility(!operation.IsRoot);

                        this.RulesTreeListPopupMenu.ShowPopup(this.RulesTreeListBarManager, Cursor.Position);
                    }
                }
            }
        }

        private void OnRulesTreeListAfterDropNodeInvoked(object sender, AfterDropNodeEventArgs e)
        {
            // After a drop, every group node is expanded again.
            this.ExpandOperations();
        }

        private void ExpandOperations()
        {
            // Only group operations are expanded, and leaf operations are left alone.
            this.OperationList.Where(operation => operation.IsGroup).ForEach(this.ExpandOperationNode);
        }
    }
}
