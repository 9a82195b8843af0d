/*
 * Runs a Revit external command that works out which location family instances contain which
 * others and writes the results back into the model. ExecuteCommand prompts for a scope and any
 * preselected locations. ExecuteWithSelection then opens one transaction and builds an ElementNode
 * for each chosen instance, plus, for picked or preselected input, each instance whose solid they
 * intersect. It links the nodes through a fixed chain of containment passes, then validates the
 * nodes, updates them and assigns their locations. Depending on the scope, it clears old location
 * data, with a confirmation dialog for stale assignments, before the single commit.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.Settings;

#endregion

namespace alleBex
{
    #region

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class AssignLocationCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing store for HelpLinkUrl, shared by every instance; HelpUrl below reads
        /// SingletonHolder1075 rather than this field.
        /// </summary>
        private static string _HelpLinkUrl;

        public AssignLocationCommand() { }

        protected override string ButtonText { get { return InstanceHolder01513.Invoke(); } }

        protected override string DisplayName
        {
            // Built by passing Loess's value and a resource string to Lahar; the same resource
            // string is read again as a parameter name when stale assignments are collected.
            get { return Lahar.Invoke(Loess.Invoke(), StringResource.ReadString(51492)); }
        }

        internal static string HelpLinkUrl { get { return _HelpLinkUrl; } set { _HelpLinkUrl = value; } }
        public override string HelpUrl { get { return SingletonHolder1075.Invoke(); } }
        /// <summary>
        /// Opened from an embedded resource of the providing assembly; ExecuteWithSelection reuses
        /// this stream as the icon of its confirmation dialog.
        /// </summary>
        public override Stream IconResource { get { return ReflectionExtensions.OpenEmbeddedResource(AssemblyProvider.Invoke(), StringResource.ReadString(52238)); } }

        /// <summary>
        /// Asks for a scope and preselected locations first; when the prompt is declined, a stored
        /// result code is returned and the document is never touched.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            SelectionScope scope;
            FamilyLocation[] selectedElements;

            if (AssignLocationOptionsPrompt.TryPromptForOptions(out scope, out selectedElements))
            {
                return ExecuteWithSelection(commandData.Application.ActiveUIDocument.Document, commandData.Application.ActiveUIDocument, scope, selectedElements);
            }
            else
            {
                return (Result)ResourceData.ReadInt32(9272);
            }
        }

        /// <summary>
        /// Static so other code can run the command without Revit's command data. uiDocument may be
        /// null, which only matters for the pick scope. Every return before the commit leaves the
        /// transaction uncommitted, and the finally block disposes it, which rolls its changes
        /// back.
        /// </summary>
        internal static Result ExecuteWithSelection(Document document, UIDocument uiDocument, SelectionScope scope, FamilyLocation[] selectedElements)
        {
            // Loaded once; SessionCookie.Call(configuration) supplies both each node's length
            // tolerance and the overlap cut-off used by FilterChildrenByOverlap.
            var configuration = RevitConfigurationExtensions.LoadConfiguration<LocationConfigurationData>(document);

            // A throwaway instance is created only to read CommandName, which names the new 3D
            // view and titles the dialogs.
            var commandName = new AssignLocationCommand().CommandName;
            var transaction = new Transaction(document, StringResource.ReadString(52289));

            View3D view;
            HashSet<ElementId> elementIds;
            IEnumerable<ElementNode> nodes;
            HashSet<ElementId> selectedIds;

            try
            {
                var status = transaction.Start();

                // Created inside the transaction, so a rollback also removes it; it is the view
                // used for node geometry, center updates and location assignment.
                view = RevitExtensions2.CreateDefault3DView(document, commandName);
                // Initial values; a scope branch that gathers nothing leaves these holder values
                // in place.
                nodes = NoOpCache.Instance;
                elementIds = ElementIdSetHolder.Instance;

                switch ((int)scope - ResourceData.ReadInt32(9276))
                {
                    case 0:
                        // When this message is declined, nodes keeps its initial value, and the
                        // null check below decides whether the command stops.
                        if (MessageDialogs.ShowSuppressibleMessage(null, commandName, Lahar.Invoke(ProjectScopeMessage.Invoke(), commandName), SelfHolder0143.Invoke(), null, null, ResourceData.ReadInt32(9280) != 0, (MessageDialogs.DialogIcon)ResourceData.ReadInt32(9284)))
                        {
                            // Left lazy and LoadNodes is not called, so elementIds stays at its
                            // holder value and no intersecting neighbours are added.
                            nodes = FamilyLocation.GetFamilyInstances(DocumentProvider.ActiveDocument, ElementFilterHolder2.Filter).Select(instance => new ElementNode(instance, view, SessionCookie.Call(configuration)));
                        }
                        break;

                    case 2:
                        // Materialized before LoadNodes because that local function counts and
                        // reads nodes and then replaces it with a union.
                        nodes = selectedElements.Select(location => new ElementNode(HolderSierraFour.Call(location), view, SessionCookie.Call(configuration))).ToArray();
                        LoadNodes();
                        break;

                    case 1:
                        if (uiDocument != null)
                        {
                            // The predicate array gets FamilyLocation.IsLocationFamily at a stored
                            // index, so the picker only offers location families.
                            var predicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(9288));
                            predicates[ResourceData.ReadInt32(9292)] = FamilyLocation.IsLocationFamily;
                            IEnumerable<Element> pickedElements;

                            if (ElementPicker.TryPickElements(new ElementSelectionFilter(predicates), uiDocument, ResourceData.ReadInt32(9296) != 0, PickLocationsPrompt.Invoke(), out pickedElements, null, ResourceData.ReadInt32(9300) != 0, ResourceData.ReadInt32(9304) != 0))
                            {
                                // Cast relies on the selection filter having admitted only family
                                // instances.
                                nodes = pickedElements.Cast<FamilyInstance>().Select(instance => new ElementNode(instance, view, SessionCookie.Call(configuration))).ToArray();
                                LoadNodes();
                            }
                        }
                        break;
                }

                if (nodes == null)
                {
                    return (Result)ResourceData.ReadInt32(9308);
                }

                // Ascending by solid volume, and DistinctBy keeps the first node per element id,
                // which collapses duplicates the LoadNodes union can add. ToArray matters: a lazy
                // Select would build fresh ElementNode objects on each enumeration, and the state
                // set by the passes below would be lost.
                nodes = SequenceIterators.DistinctBy(nodes.OrderBy(node => node.Volume), node => SingletonHolder1314.Call(HolderSierraFour.Call(node))).ToArray();
                // Captured before any node changes; the Layout check below tests each node's id
                // against this set.
                var knownInceptionIds = StaticHolder1093.Invoke();
                selectedIds = EnumerableExtensions.ToHashSet(nodes.Select(node => SingletonHolder1314.Call(HolderSierraFour.Call(node))));

                // The passes must run in this order. Containment candidates are found first, then
                // filtered by overlap, which also clears the candidates. Pruning reads every
                // node's filtered Children, and linking runs last so that Parents hold only direct
                // containers. Example: for A (volume 100) containing B (10) containing C (1),
                // overlap gives A {B, C} and B {C}; pruning drops C from A; linking gives
                // B.Parents = {A} and C.Parents = {B}.
                SequenceIterators.ForEach(nodes, parent => SequenceIterators.ForEach(nodes.Where(candidate => (ReferenceEquals(candidate, parent) ? 1 : 0) == ResourceData.ReadInt32(99992)), parent.AddParentIfContains));
                SequenceIterators.ForEach(nodes, node => node.FilterChildrenByOverlap(SessionCookie.Call(configuration)));
                SequenceIterators.ForEach(nodes, node => node.PruneNestedChildren());
                SequenceIterators.ForEach(nodes, node => node.LinkChildrenToParents());
                SequenceIterators.ForEach(nodes, node => node.SetParameterValue(StringResource.ReadString(51770), elementIds));

                // In the pick and preselect paths, elementIds was filled before the union, so
                // intersecting neighbours helped settle containment but are dropped here. When
                // elementIds is null, a stored flag decides for every node.
                nodes = nodes.Where(node => elementIds != null ? HostSetContains.Invoke(elementIds, SingletonHolder1314.Call(HolderSierraFour.Call(node))) : ResourceData.ReadInt32(99988) != 0).ToArray();
                FamilyLocation.ResetStaticCaches();

                foreach (var node in nodes)
                {
                    // Each node's center is recomputed against the new view before any assignment.
                    node.UpdateCenterFromSolids(view);

                    if (node.Layout)
                    {
                        // When Calendar2 rejects the node's id against the set captured earlier,
                        // an error naming that id is shown and the command returns, which rolls
                        // back everything done so far.
                        if (!Calendar2.Call(knownInceptionIds, InstanceHolder0411.Call(node)))
                        {
                            Dialogs.ShowError(Lahar.Invoke(DuplicateIdMessage.Invoke(), InstanceHolder0411.Call(node)), StringHolder.Text);
                            return (Result)ResourceData.ReadInt32(9312);
                        }

                        node.ApplySelectionFilter();
                        // Comments receives the id, and the stale-assignment branch later reads
                        // Comments back to build this run's id set.
                        node.Comments = InstanceHolder0411.Call(node);
                    }

                    if (MuAnchor.Call(configuration))
                    {
                        // Only an empty ScopeBox is filled: with the nearest location's value, or
                        // StringHolder.Text when none is found.
                        if (StringExtensions.IsNullOrEmpty(node.ScopeBox))
                        {
                            var nearestLocation = node.FindNearestLocation();
                            node.ScopeBox = nearestLocation == null ? StringHolder.Text : SingletonHolder046.Call(nearestLocation);
                        }
                    }
                }

                // Runs after the loop, so every Layout node has its center and Comments set before
                // any assignment begins.
                SequenceIterators.ForEach(nodes.Where(node => node.Layout), node => node.AssignLocations(view, selectedIds));
                RevitExtensions2.CollectDependentIds(view);

                // Default set passed to UpdateAssignments; only the stale-assignment branch can
                // replace it.
                var idsToClear = InstanceHolder139.Invoke();

                if ((int)scope == ResourceData.ReadInt32(9316))
                {
                    // AssignedIds are added to the ids of this run's nodes so that clearing covers
                    // both.
                    EnumerableExtensions.AddRange<ElementId>(selectedIds, FamilyLocation.AssignedIds);

                    alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
                    SharedHolder21.Call(HolderLichen.Invoke(), document).CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(9328), out selectionFilter);

                    var collector = Holder995.Invoke(BriskKettleHolder.Invoke(document));

                    // With no ids, the collector is left unrestricted and the selection filter
                    // alone limits what is cleared.
                    if (selectedIds.Any())
                    {
                        collector = InstanceHolder0186.Call(collector, selectedIds);
                    }

                    // Elements must pass the selection filter's root operation and a filter built
                    // from the ModelText type handle; each match is passed to ClearLocationData.
                    SequenceIterators.ForEach<Element>(
                        CollectorFactory.Call(
                            CollectorFactory.Call(collector, selectionFilter.RootOperation.ToElementFilter(document)),
                            SentinelHolder95.Invoke(TypeResolver.Invoke(ModelTextTypeHandle.GetTypeHandle()), ResourceData.ReadInt32(9332) != 0)),
                        FamilyLocation.ClearLocationData);
                }
                else if ((uint)((int)scope - ResourceData.ReadInt32(9320)) <= (uint)ResourceData.ReadInt32(9324))
                {
                    // Reached when scope minus a stored base, cast to uint, is within a stored
                    // limit. The cast turns a negative difference into a very large number, so one
                    // comparison checks both ends; for example, a difference of -1 becomes
                    // 4294967295 and fails.
                    var inceptionIds = EnumerableExtensions.ToHashSet(nodes.Select(node => node.Comments));

                    // Assigned elements are kept or dropped by two tests against stored flags:
                    // whether their parameter string is empty, and whether it is among this run's
                    // ids. Each kept element then expands to its nested elements.
                    var staleIds = EnumerableExtensions.ToHashSet(
                        RevitExtensions2.ToElementIds(
                            RevitExtensions2.ToElements(FamilyLocation.AssignedIds, document)
                                .Select(element => (element, RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(51492), (string)null, (ParameterScope)ResourceData.ReadInt32(99968))))
                                .Where(pair => (StringExtensions.IsNullOrEmpty(pair.Item2) ? 1 : 0) == ResourceData.ReadInt32(99972))
                                .Where(pair => (InstanceHolder0398.Call(inceptionIds, pair.Item2) ? 1 : 0) == ResourceData.ReadInt32(99996))
                                .SelectMany(pair => RevitExtensions2.GetNestedElements(pair.Item1, ResourceData.ReadInt32(99976) != 0, ResourceData.ReadInt32(99980) != 0))));

                    // The dialog appears only when something qualifies; otherwise idsToClear keeps
                    // its default.
                    if (staleIds.Any())
                    {
                        var command = new AssignLocationCommand();
                        // Two labelled boolean choices, each given a stored initial value, fill
                        // the dialog's dictionary.
                        var choices = SelfHolder562.Invoke();
                        CheckBoxCellEditor.Call(choices, new bool?(ResourceData.ReadInt32(9336) != 0), SharedHolder30.Invoke());
                        CheckBoxCellEditor.Call(choices, new bool?(ResourceData.ReadInt32(9340) != 0), SelfHolder1084.Invoke());

                        System.Windows.Forms.IWin32Window owner = DocumentProvider.MainWindow;
                        Stream icon = command.IconResource;
                        string helpUrl = command.HelpUrl;
                        string prompt = InstanceHolder0724.Invoke();
                        string title = command.CommandName;
                        bool? defaultValue = ResourceData.ReadInt32(9344) != 0;
                        bool? cancelValue = null;

                        var answer = ControlExtensions.ShowDictionaryInputBox<bool?>(choices, owner, icon, helpUrl, prompt, title, defaultValue, cancelValue);

                        HashSet<ElementId> confirmedIds;

                        // A cancelled dialog returns null because cancelValue is null. True yields
                        // a fresh set from InstanceHolder139, false yields the stale ids, and null
                        // yields the ElementIdSetHolder value.
                        if (answer.HasValue)
                        {
                            confirmedIds = answer.Value ? InstanceHolder139.Invoke() : staleIds;
                        }
                        else
                        {
                            confirmedIds = ElementIdSetHolder.Instance;
                        }

                        idsToClear = confirmedIds;

                        // A null set at this point ends the command before the commit, so no
                        // changes are kept.
                        if (idsToClear == null)
                        {
                            return (Result)ResourceData.ReadInt32(9348);
                        }
                    }
                }

                // The transaction's only commit point, reached after the assignments are updated.
                FamilyLocation.UpdateAssignments(idsToClear);
                transaction.Commit();

                return (Result)ResourceData.ReadInt32(9352);
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }

            // Local function capturing nodes, view, configuration and elementIds. It records the
            // chosen ids in elementIds before widening nodes, which is what later lets the filter
            // at the nodes step drop the added neighbours.
            void LoadNodes()
            {
                elementIds = EnumerableExtensions.ToHashSet(nodes.Select(node => SingletonHolder1314.Call(HolderSierraFour.Call(node))));

                ElementFilter filter;

                // When the node count differs from a stored value, each node's solid becomes an
                // intersection filter and Ripple combines them; otherwise the first node's solid
                // is used alone.
                if (nodes.Count() != ResourceData.ReadInt32(99984))
                {
                    filter = Ripple.Invoke(nodes.Select(node => new ElementIntersectsSolidFilter(node.Shape)).Cast<ElementFilter>().ToList());
                }
                else
                {
                    filter = new ElementIntersectsSolidFilter(nodes.First().Shape);
                }

                var intersectingNodes = FamilyLocation.GetFamilyInstances(DocumentProvider.ActiveDocument, filter).Select(instance => new ElementNode(instance, view, SessionCookie.Call(configuration)));
                // Union appends instances whose solids intersect the chosen ones; duplicate
                // element ids are removed later by DistinctBy.
                nodes = nodes.Union(intersectingNodes);
            }
        }

        #region Nested type: ElementNode

        internal sealed partial class ElementNode : FamilyLocation
        {
            private string _InceptionId;

            /// <summary>
            /// Builds the containment data for one location. The shape is the largest solid inside
            /// the first geometry instance, or in the instance's own geometry when it holds none, and
            /// the box comes from the view-specific bounding box.
            /// </summary>
            internal ElementNode(FamilyInstance location, View view, double lengthTolerance) : base(location)
            {
                PotentialChildren = new List<ElementNode>();
                Children = new List<ElementNode>();
                Parents = new List<ElementNode>();

                // A tolerance at or above a stored threshold is replaced by a stored value before
                // it feeds the slack volume.
                if (lengthTolerance >= ResourceData.ReadDouble(99940))
                {
                    lengthTolerance = ResourceData.ReadDouble(99948);
                }
                var familyInstance = HolderSierraFour.Invoke(this);

                var geometryOptions = new Options();
                geometryOptions.View = view;
                ServiceHolder85.Call(geometryOptions, ResourceData.ReadInt32(99956) != 0);

                var geometry = familyInstance.get_Geometry(geometryOptions);
                var geometryInstance = geometry.OfType<GeometryInstance>().FirstOrDefault();
                Shape = SequenceIterators.FirstItem(SequenceIterators.SortByDescending((geometryInstance != null ? GeometryInstanceReader.Call(geometryInstance) : geometry).OfType<Solid>(), solid => solid.Volume));
                // The view-specific bounding box is used, so the box and solids come from the same
                // view.
                AxisAlignedBoundingBox = RevitExtensions2.ToOutline(HolderSierraFour.Invoke(this).get_BoundingBox(view));
                var diagonal = AxisAlignedBoundingBox.MaximumPoint - AxisAlignedBoundingBox.MinimumPoint;
                // Absolute values keep each dimension positive whatever the order of the outline's
                // corners.
                var dimensions = new XYZ(Math.Abs(diagonal.X), Math.Abs(diagonal.Y), Math.Abs(diagonal.Z));

                AxisAlignedBoundingBoxVolume = dimensions.X * dimensions.Y * dimensions.Z;
                // The slack volume is spread over each face. Each stretch is the thickness along
                // one axis that adds that volume to the box, for example slack 1.2 on a 2×3×4 box
                // gives 0.1, 0.15 and 0.2. A zero dimension yields an infinite or NaN stretch,
                // because double division does not throw.
                var slackVolume = (ResourceData.ReadDouble(99960) - lengthTolerance) * StaticHolder45.Invoke(this);

                var xStretch = slackVolume / (dimensions.Y * dimensions.Z);
                var yStretch = slackVolume / (dimensions.X * dimensions.Z);
                var zStretch = slackVolume / (dimensions.X * dimensions.Y);
                LengthTolerance = InstanceHolder1196.Invoke(InstanceHolder1196.Invoke(xStretch, yStretch), zStretch);
            }

            internal Outline AxisAlignedBoundingBox { get; }

            /// <summary>
            /// Used for the ascending sort and for the strict size test in AddParentIfContains.
            /// </summary>
            internal double Volume { get { return Shape.Volume; } }

            internal Solid Shape { get; }

            private List<ElementNode> PotentialChildren { get; }

            private List<ElementNode> Children { get; }

            private List<ElementNode> Parents { get; }

            internal double AxisAlignedBoundingBoxVolume { get; }

            internal double LengthTolerance { get; }

            internal string InceptionId { get { return _InceptionId; } private set { _InceptionId = value; } }

            /// <summary>
            /// Despite its name, this records otherLocation as a candidate child of this node. It
            /// needs a strictly larger volume, so two equal-volume nodes never contain each other,
            /// plus a box test in InstanceHolder02711 that uses otherLocation's ServiceHolder832
            /// value.
            /// </summary>
            internal void AddParentIfContains(ElementNode otherLocation)
            {
                if (!ReferenceEquals(otherLocation, this))
                {
                    if (Volume > otherLocation.Volume)
                    {
                        if (InstanceHolder02711.Call(AxisAlignedBoundingBox, otherLocation.AxisAlignedBoundingBox, ServiceHolder832.Call(otherLocation)))
                        {
                            PotentialChildren.Add(otherLocation);
                        }
                    }
                }
            }

            /// <summary>
            /// Keeps a candidate when its share inside this node's solid exceeds cutOff or is
            /// almost equal to it. Example: child volume 8 and intersection 6 give 0.75, kept at
            /// cut-off 0.7 and dropped at 0.8. A null intersection uses a stored volume.
            /// </summary>
            internal void FilterChildrenByOverlap(double cutOff)
            {
                var enumerator = PotentialChildren.GetEnumerator();

                try
                {
                    while (enumerator.MoveNext())
                    {
                        var potentialChild = enumerator.Current;
                        var intersection = BooleanOperationsUtils.ExecuteBooleanOperation(Shape, potentialChild.Shape, (BooleanOperationsType)ResourceData.ReadInt32(99924));
                        var volumeOfIntersection = intersection == null ? ResourceData.ReadDouble(99928) : intersection.Volume;
                        var difference = volumeOfIntersection / potentialChild.Volume;

                        double? MinimumHardStop = null;
                        if (!(difference > cutOff) && !NumericExtensions.IsAlmostEqual(difference, cutOff, MinimumHardStop))
                        {
                            continue;
                        }

                        Children.Add(potentialChild);
                    }
                }
                finally { enumerator.Dispose(); }

                // Cleared afterwards, so a second call finds no candidates and adds no duplicates.
                PotentialChildren.Clear();
            }

            internal void LinkChildrenToParents()
            {
                // Each call appends this node to every child's Parents, so running it twice would
                // duplicate entries.
                Children.ForEach(_ => _.Parents.Add(this));
            }

            internal void PruneNestedChildren()
            {
                // A child is removed when another child already lists it, leaving only direct
                // children. ToList copies the matches first so that Children is not changed while
                // it is being enumerated. The self comparison falls back to a stored flag.
                Children.Where(child => Children.Any(other => !ReferenceEquals(other, child) ? other.Children.Contains(child) : ResourceData.ReadInt32(123344) != 0)).ToList().ForEach(
                    delegate (ElementNode _)
                    {
                        Children.Remove(_);
                    }
                );
            }
        }

        #endregion
    }

    #endregion
}
