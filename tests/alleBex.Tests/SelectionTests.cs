/*
 * Covers the selection-filter engine and the tools built on it. Filters match elements by category
 * and an optional tree of And/Or groups and conditions, collect matches from the active view and
 * from linked models, and come back from XML with their tree renumbered. The designer's flat tree
 * list keeps each rule's ParentId in step as groups are added, removed and reordered. Smaller
 * tests cover renumber rules, the family-load queue check, yes/no conversion and the auto-complete
 * word trie.
 */
using System;
using System.Linq;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;
using Autodesk.Revit.DB;
using DevExpress.XtraTreeList;
using Xunit;

namespace alleBex.Tests
{
    public class SelectionTests
    {
        private static SelectionFilterOperation Operation(SelectionFilterOperationType type, params SelectionFilterOperation[] children) =>
            new SelectionFilterOperation { OperationType = type, Children = children };

        /// <summary>
        /// Builds a leaf that compares a named parameter with a literal value, not with a value
        /// typed at run time.
        /// </summary>
        private static SelectionFilterOperation Condition(string parameter, SelectionFilterOperator op, string value) =>
            new SelectionFilterOperation { OperationType = SelectionFilterOperationType.Condition, ParameterName = parameter, Operator = op, InputType = SelectionFilterOperand.Value, Value = value };

        [Fact]
        public void AFilterWithoutConditionsTakesEveryElementOfItsCategoriesOnly()
        {
            var filter = new SelectionFilter { CategoryIds = new[] { (long)BuiltInCategory.OST_DuctCurves, (long)BuiltInCategory.OST_PipeCurves } };
            Element Of(BuiltInCategory category) => new Element { Category = new Category(category, category.ToString()) };

            Assert.True(filter.IsMet(Of(BuiltInCategory.OST_PipeCurves)));
            Assert.False(filter.IsMet(Of(BuiltInCategory.OST_Walls)));
            // An element with no category never matches, even with no conditions set.
            Assert.False(filter.IsMet(new Element()));
            // An Or group with no children does not narrow the match, so elements of the listed
            // categories still pass.
            filter.RootOperation = Operation(SelectionFilterOperationType.Or);
            Assert.True(filter.IsMet(Of(BuiltInCategory.OST_DuctCurves)));
            // Containment goes by category set: a filter whose categories are all among these is
            // contained, and one with any other category, here Walls, is not.
            Assert.True(filter.IsContainingFilter(new SelectionFilter { CategoryIds = new[] { (long)BuiltInCategory.OST_PipeCurves } }));
            Assert.False(filter.IsContainingFilter(new SelectionFilter { CategoryIds = new[] { (long)BuiltInCategory.OST_Walls, (long)BuiltInCategory.OST_PipeCurves } }));
        }

        [Fact]
        public void AFilterCollectsItsCategoriesFromTheViewAndFromTheLinkedModels()
        {
            var document = new Document { Title = "Host" };
            var view = new View();
            document.AddElement(view);
            document.ActiveView = view;
            Element Add(Document target, BuiltInCategory category)
            {
                var element = new Element { Category = new Category(category, category.ToString()) };
                target.AddElement(element);
                return element;
            }

            var shown = Add(document, BuiltInCategory.OST_DuctCurves);
            var hidden = Add(document, BuiltInCategory.OST_DuctCurves);
            Add(document, BuiltInCategory.OST_PipeCurves);
            view.HideElements(new[] { hidden.Id });
            var linked = new Document { Title = "Linked" };
            var linkedDuct = Add(linked, BuiltInCategory.OST_DuctCurves);
            Add(linked, BuiltInCategory.OST_Walls);
            var link = new RevitLinkInstance { LinkedDocument = linked };
            document.AddElement(link);
            var filter = new SelectionFilter { CategoryIds = new[] { (long)BuiltInCategory.OST_DuctCurves } };

            // With the view-only flag set, the result holds the visible host duct and then the
            // linked duct; the hidden duct, the pipe and the linked wall are left out. Each result
            // pairs the element with its link instance, which is null for host elements.
            var inView = filter.Collect_Elements_WithVR(document, true, null, false, null, null);
            Assert.Equal(new[] { shown, linkedDuct }, inView.Select(e => e.LinkedElement).ToArray());
            Assert.Null(inView[0].Link);
            Assert.Same(link, inView[1].Link);
            // Without the view-only flag, a list of ids limits the host elements to those ids, so
            // the hidden duct comes back.
            Assert.Equal(new[] { hidden }, filter.Collect_Elements_WithVR(document, false, new[] { hidden.Id }, false, null, null).Where(e => e.Link == null).Select(e => e.LinkedElement).ToArray());
            // A LinkedModels list that lacks the link's document title keeps linked elements out;
            // with view filtering off, both host ducts come back, hidden or not.
            filter.LinkedModels = new[] { "Other" };
            Assert.Equal(new[] { shown, hidden }, filter.Collect_Elements_WithVR(document, false, null, false, null, null).Select(e => e.LinkedElement).ToArray());
            filter.LinkedModels = new[] { "Linked" };
            // IgnoreLinks wins over a LinkedModels list that names the link, leaving only the
            // visible host duct.
            filter.IgnoreLinks = true;
            Assert.Equal(new[] { shown }, filter.Collect_Elements_WithVR(document, true, null, false, null, null).Select(e => e.LinkedElement).ToArray());
        }

        [Fact]
        public void AFilterReadBackFromItsXmlKeepsItsConditionTreeNumberedParentsFirst()
        {
            var filter = new SelectionFilter
            {
                Name = "Supply",
                Group = "HVAC",
                CategoryIds = new[] { (long)BuiltInCategory.OST_DuctCurves },
                RootOperation = Operation(SelectionFilterOperationType.And,
                    Operation(SelectionFilterOperationType.Or, Condition("Mark", SelectionFilterOperator.StartsWith, "SA"), Condition("Mark", SelectionFilterOperator.StartsWith, "RA")),
                    Condition("Length", SelectionFilterOperator.GreaterThan, "1"))
            };
            // A run-time value is set on the Length condition so the round trip can show that it
            // is not read back.
            filter.RootOperation.Children[1].RunTimeOperandValue = new[] { "typed" };
            filter.IfDenormalizedNormalizeIt();

            var copy = SelectionFilter.FromString(filter.ToXML());

            Assert.Equal("HVAC - Supply", copy.GetDisplayName());
            Assert.Equal(new[] { (long)BuiltInCategory.OST_DuctCurves }, copy.CategoryIds);
            // Read depth first, the operations number 1 to 5 with each parent before its children:
            // And 1 (parent 0), Or 2 (parent 1), the SA and RA conditions 3 and 4 (parent 2),
            // Length 5 (parent 1).
            var all = copy.RootOperation.GetAllOperations().ToArray();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, all.Select(o => o.Id).ToArray());
            Assert.Equal(new[] { 0, 1, 2, 2, 1 }, all.Select(o => o.ParentId).ToArray());
            Assert.Equal(new[] { "SA", "RA" }, copy.RootOperation.Children[0].Children.Select(o => o.Value).ToArray());
            Assert.Equal(SelectionFilterOperator.GreaterThan, all[4].Operator);
            Assert.Null(all[4].RunTimeOperandValue);
            // Every operation read back points to the new filter, not to the one it was written
            // from.
            Assert.All(all, o => Assert.Same(copy, o.Filter));
        }

        [Fact]
        public void DesignerGroupsAreAddedBelowAGroupAndRemovingOneHandsItsRulesToItsParent()
        {
            // The designer's rules sit flat in one collection, linked by ParentId; the group made
            // by AddGroup turns up in the collection set as the root's Owner.
            var rules = new TreeListCollection<SelectionFilterOperation>(new TreeList());
            var root = Operation(SelectionFilterOperationType.And);
            root.Owner = rules;
            rules.AddItem(root);
            var first = Condition("Mark", SelectionFilterOperator.Equal, "A");
            first.ParentId = root.Id;
            rules.AddItem(first);

            root.AddGroup();
            var group = rules.Single(o => o.IsGroup && o != root);
            var inner = Condition("Mark", SelectionFilterOperator.Equal, "B");
            inner.ParentId = group.Id;
            rules.AddItem(inner);
            inner.Owner = first.Owner = rules;

            // Ids follow the order in which items enter the collection. The first child cannot
            // move up, but it can move down past the group below it.
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { root.Id, first.Id, group.Id, inner.Id });
            Assert.Equal(root.Id, group.ParentId);
            Assert.False(first.CanMoveUp);
            Assert.True(first.CanMoveDown);
            Assert.True(group.CanMoveUp);

            // Removing the inner group hands its condition to the root; removing the root leaves
            // the root in place.
            group.RemoveGroup();
            root.RemoveGroup();

            Assert.DoesNotContain(group, rules);
            Assert.Contains(root, rules);
            Assert.Equal(root.Id, inner.ParentId);
            // Reorder renumbers the remaining three items 1 to 3, and inner's ParentId follows the
            // root's id.
            rules.Reorder();
            Assert.Equal(new[] { 1, 2, 3 }, rules.Select(o => o.Id).ToArray());
            Assert.Equal(1, inner.ParentId);
        }

        [Fact]
        public void ARuleWithoutAFilterGetsAnEmptyScope()
        {
            var rule = new RenumberConfigurationRulesData();

            // A rule with no selection filter ends up with a null filter and an empty category
            // list.
            rule.UpdateExecuteScope();

            Assert.Null(rule.ExecuteSelectionFilter);
            Assert.Empty(rule.ExecuteOnCategories);
        }

        [Fact]
        public void AFamilyLoadIsHeldBackOnlyWhileTheSameFamilyTypeIsQueued()
        {
            PlacementTask Load(string family, string type) => new PlacementTask { DataItem = new FilterItem { Family = family, Type = type } };
            var queued = new[] { Load("Door", "Single") };

            // A task with the same family and type as a queued one is found; one that differs in
            // both is not.
            Assert.True(FamilyLoadApplication.Handlers.Instance.ContainsFamily(queued, Load("Door", "Single")));
            Assert.False(FamilyLoadApplication.Handlers.Instance.ContainsFamily(queued, Load("Window", "Fixed")));
        }

        /// <summary>
        /// Text is trimmed and compared without case: true and yes become 1 and no becomes 0, while
        /// a number or any other word passes through as typed, and null stays null.
        /// </summary>
        [Theory]
        [InlineData("true", "1")]
        [InlineData(" No ", "0")]
        [InlineData("YES", "1")]
        [InlineData("7", "7")]
        [InlineData("maybe", "maybe")]
        [InlineData(null, null)]
        public void TypedYesNoValuesBecomeTheStoredNumbers(string typed, string stored)
        {
            Assert.Equal(stored, OperationStateEvaluator.ToYesNoValue(typed));
        }

        /// <summary>
        /// ApplyNumbering returns the current value and steps StartingNum. Digits carry and keep
        /// their width (007 to 008, 099 to 100), a lone letter moves on (C to D), and a trailing Z
        /// wraps to A without carrying into the digit before it (B7Z to B7A).
        /// </summary>
        [Theory]
        [InlineData("007", "008")]
        [InlineData("099", "100")]
        [InlineData("C", "D")]
        [InlineData("B7Z", "B7A")]
        public void RenumberRulesHandOutTheStartingValueAndStepIt(string start, string next)
        {
            var rule = new RenumberConfigurationRulesData { StartingNum = start };

            Assert.Equal(start, rule.ApplyNumbering());
            Assert.Equal(next, rule.StartingNum);
            Assert.Equal(next, rule.ApplyNumbering());
        }

        [Fact]
        public void AutoCompleteFindsTheWordsOfAPrefixWhateverItsCase()
        {
            var editor = new AutoCompleteRepositoryItem();
            editor.AddWords(new[] { "Duct", "Ductwork", "door", "Pipe", "du" });

            // Lookup ignores the prefix's case but returns words as added. The order is not fixed,
            // so this check sorts ordinally; an empty prefix returns all five words, and an
            // unmatched one returns an empty array.
            Assert.Equal(new[] { "Duct", "Ductwork", "du" }, editor.Trie.GetWordsWithPrefix("DU").OrderBy(w => w, StringComparer.Ordinal).ToArray());
            Assert.Equal(new[] { "Ductwork" }, editor.Trie.GetWordsWithPrefix("ductw"));
            Assert.Empty(editor.Trie.GetWordsWithPrefix("x"));
            Assert.Equal(5, editor.Trie.GetWordsWithPrefix("").Length);
        }
    }
}
