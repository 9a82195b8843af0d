/*
 * Small helper classes nested in SelectionFilterDesigner hold state for the designer's event
 * handlers and delegates. DesignerHandlers calls back into the designer to reload parameters, wire
 * the check-all button and save the checkbox state on close. It also runs the save checks, whose
 * results depend on its allowEmpty flag. The other classes each keep one or two fields: counters
 * that hand out increasing ids for category and operation tree nodes, a set of checked category
 * ids, a parent operation to match against, and a check value to apply to tree nodes.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit;
#endregion

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        #region Private Structures and Classes
        private sealed partial class DesignerHandlers
        {
            internal void OnApplyClick( object sender, EventArgs e )
            {
                designer.LoadParameters();
            }

            internal void WireButtonClick( SimpleButton button )
            {
                button.Click += new EventHandler( designer.OnCheckAllCategoriesClick );
            }

            internal void OnFormClosed( object sender, FormClosedEventArgs e )
            {
                // When the form closes, the hide-unchecked checkbox state is written to
                // Rowan.Instance.Value so it outlives the form.
                Rowan.Instance.Value = designer.HideUncheckedCategoriesCheckEdit.Checked;
            }

            /// <summary>
            /// Validate empty conditions.
            /// </summary>
            /// <returns><c>True</c> if the filter may be saved; otherwise, <c>false</c>.</returns>
            internal bool ValidateSelection()
            {
                // The user is asked to confirm only when empty filters are allowed and the filter
                // is empty. If the dialog returns false, the save is blocked.
                if( allowEmpty && designer.CurrentFilter.IsEmpty )
                {
                    return Dialogs.ConfirmLocalized( string.Empty, StringHolder.Text );
                }
                return true;
            }

            /// <summary>
            /// Validate the number of categories selected.
            /// </summary>
            internal bool HasOperations()
            {
                if( !allowEmpty )
                {
                    // When empty filters are not allowed, the filter is valid only with at least
                    // one category.
                    return designer.CurrentFilter.Categories.Any();
                }
                return true;
            }

            internal bool HasActiveOperations()
            {
                if( !allowEmpty )
                {
                    // The MatchesOperation delegate is created on first use and cached in
                    // operationFilter. The check passes when any direct child of the root
                    // operation is in selectedOperationIds.
                    return EnumerableExtensions.HasAny<SelectionFilterOperation>( designer.CurrentFilter.RootOperation.Children, operationFilter ?? ( operationFilter = MatchesOperation ) );
                }
                return true;
            }

            internal bool MatchesOperation( SelectionFilterOperation operation )
            {
                return designer.selectedOperationIds.Contains( operation.Id );
            }

            internal bool IsEmptyAllowed()
            {
                return allowEmpty;
            }
        }

        internal sealed class CategoryNodeFactory
        {
            public int categoryTreeId;
            public HashSet<ElementId> categories;

            internal CategoryEntry CreateCategoryNode( Category category )
            {
                CategoryEntry node = new CategoryEntry( category );
                // The id uses pre-increment, so with categoryTreeId at 0 the first node gets 1 and
                // the next gets 2.
                node.Id = ++categoryTreeId;
                // A node starts checked only if its category id is in the categories set.
                node.Checked = categories.Contains( category.Id );
                return node;
            }
        }

        internal sealed class SelectionState
        {
            public SelectionFilterDesigner designer;
            public SelectionFilterOperation selected;

            internal void RemoveSelected()
            {
                designer.AddOperationTree( selected );
            }
        }

        internal sealed class RuleGroupState
        {
            public SelectionFilterOperation op;
            public Func<SelectionFilterOperation, bool> predicate;

            internal bool IsSameOperation( SelectionFilterOperation operation )
            {
                // This matches only direct children of op, not deeper descendants.
                return operation.ParentId == op.Id;
            }
        }

        internal sealed class OperationIdGenerator
        {
            public int id;

            internal NodeIdMapping<SelectionFilterOperation, int, int, int> CreateOperationTuple( SelectionFilterOperation operation )
            {
                int operationId = operation.Id;
                // The node id comes from this counter and is separate from operation.Id. Item2
                // holds the operation id, Item3 the node id and Item4 the parent id.
                int nodeId = ++id;
                return new NodeIdMapping<SelectionFilterOperation, int, int, int>( operation, operationId, nodeId, operation.ParentId );
            }
        }

        internal sealed class ItemMatcher
        {
            public NodeIdMapping<SelectionFilterOperation, int, int, int> item;

            internal bool IsItemMatch( NodeIdMapping<SelectionFilterOperation, int, int, int> candidate )
            {
                // A candidate matches when its parent id (Item4) equals the stored item's
                // operation id (Item2), so it selects that operation's children.
                return candidate.Item4 == item.Item2;
            }
        }

        internal sealed class CheckAllState
        {
            public bool check;

            internal void SetNodeChecked( TreeListNode node )
            {
                node.Checked = check;
            }
        }
        #endregion
    }
}
