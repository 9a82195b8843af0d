/*
 * Tests whether a branch route's elements form one straight run with aligned connectors, and sorts
 * an element's connectors into primary and secondary groups. IsLinearRun and AllElementsAligned
 * both walk the Element array from Holder0655 and rely on GetPairedConnectors, which yields null
 * for elements with too few connectors. DelegateCache holds static delegate fields that are filled
 * on first use from methods of its shared Singleton, so later calls reuse the same delegate. Loop
 * bounds, connector indexes, tolerances and fallback results are read from ResourceData instead of
 * being written inline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        /// <summary>
        /// Compares a point built from each element's connector pair against the first such point,
        /// and stops at the first element that breaks the pattern.
        /// </summary>
        private bool IsLinearRun()
        {
            // The first point computed is stored here only while reference is null; every later
            // point is measured against it.
            XYZ reference = PointRegistry.NoPoint;
            Element[] elements = Holder0655.Call(this);
            // The start index and the step both come from ResourceData, so not every element has
            // to be visited.
            for (int i = ResourceData.ReadInt32(35280); i < elements.Length; i += ResourceData.ReadInt32(35308))
            {
                Element item = elements[i];
                Connector[] connectors = GetPairedConnectors(item);
                if (connectors != null)
                {
                    // The two connectors are taken at indexes read from ResourceData, passed
                    // through SelfHolder422, combined by InstanceHolder1104 and reduced by
                    // SelfHolder003 to a single point.
                    XYZ point = SelfHolder003.Invoke(InstanceHolder1104.Call(SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(35284)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(35288)])));
                    if (reference == null)
                    {
                        reference = point;
                    }
                    else if (!RevitExtensions2.AreClose(reference, point, ResourceData.ReadDouble(35292)))
                    {
                        return ResourceData.ReadInt32(35300) != 0;
                    }
                }
                else
                {
                    // An element without enough connectors ends the check at once with the stored
                    // result, whatever the remaining elements hold.
                    return ResourceData.ReadInt32(35304) != 0;
                }
            }

            // Reached only after every visited element produced a point close to the reference.
            return ResourceData.ReadInt32(35312) != 0;
        }

        private bool AllElementsAligned()
        {
            // All stops at the first element that fails, and an empty array gives true.
            return Holder0655.Call(this).All(IsElementAligned);
        }

        /// <summary>
        /// Checks one element by comparing Item4 of the coordinate frames of two of its connectors.
        /// </summary>
        private bool IsElementAligned(Element element)
        {
            Connector[] connectors = GetPairedConnectors(element);
            if (connectors != null)
            {
                XYZ firstOrigin = RevitExtensions2.GetCoordinateFrame(connectors[ResourceData.ReadInt32(35316)]).Item4;
                XYZ secondOrigin = RevitExtensions2.GetCoordinateFrame(connectors[ResourceData.ReadInt32(35320)]).Item4;
                return RevitExtensions2.AreClose(firstOrigin, secondOrigin, ResourceData.ReadDouble(35324));
            }

            // Elements with too few connectors get a fixed stored result instead of being
            // measured.
            return ResourceData.ReadInt32(35332) != 0;
        }

        /// <summary>
        /// Callers test for null, not for an empty array, to spot elements that cannot supply a
        /// connector pair.
        /// </summary>
        private Connector[] GetPairedConnectors(Element element)
        {
            Connector[] connectors = SelfHolder0352.Invoke(GetRouteSegment(element));
            // An element whose route segment has fewer connectors than the stored minimum is
            // reported as null.
            if (connectors.Length < ResourceData.ReadInt32(35336))
            {
                return null;
            }

            return connectors;
        }

        internal static bool IsFlowConnector(Connector connector)
        {
            // A null connector falls back to ConnectorInfoSlot.CachedConnectorInfo, so the method
            // can still return a result for it.
            MEPConnectorInfo info = connector != null ? Holder0562.Call(connector) : ConnectorInfoSlot.CachedConnectorInfo;
            // Info that is null or accepted by SelfHolder0583 skips the comparison and takes the
            // fallback result.
            if (info != null && !SelfHolder0583.Invoke(info))
            {
                // The flag from SelfHolder0212 is turned into 0 or 1 and matched against a stored
                // value, so the stored value decides which flag counts as a flow connector.
                return (SelfHolder0212.Invoke(info) ? 1 : 0) == ResourceData.ReadInt32(35340);
            }

            return ResourceData.ReadInt32(35344) != 0;
        }

        internal static (ElementId, int) GetOwnerIdAndIndex(Connector connector)
        {
            return (SingletonHolder1314.Invoke(InstanceHolder07012.Invoke(connector)), StaticHolder1144.Invoke(connector));
        }

        private (Connector, Connector) FindConnectorPair(Element source, Element target, ref BatchState state)
        {
            ConnectorSearch search = new ConnectorSearch();
            search.Target = target;
            // Target has to be set before FirstOrDefault runs, because ConnectsToTarget reads it
            // for each connector of the source's route segment.
            Connector connector = SelfHolder0352.Invoke(GetRouteSegment(source)).FirstOrDefault(search.ConnectsToTarget);
            // When no connector matches, the second item is ConnectorHolder.Value instead of a
            // lookup on a null connector.
            Connector connected = connector == null ? ConnectorHolder.Value : RevitExtensions2.FindConnectedConnector(connector);
            return (connector, connected);
        }

        private Element[] ConsumeElements(ref BatchState state)
        {
            // The array is taken from state.Elements before InstanceHolder595 is applied to that
            // collection, so this order must stay.
            Element[] elements = Duration.Invoke(state.Elements);
            InstanceHolder595.Invoke(state.Elements);
            return elements;
        }

        private bool CanTraverseElement(Element element, ref BatchState state)
        {
            // Only elements without a mechanical fitting go through the cached comparison below.
            if (!RevitExtensions2.HasMechanicalFitting(element))
            {
                // The selector delegate is created once and kept in DelegateCache.StateSelector
                // for later calls.
                CachedValueType cached = ResolveWithCache<CachedValueType>(element, DelegateCache.StateSelector ?? (DelegateCache.StateSelector = DelegateCache.Singleton.SelectCachedValue3), null);
                if (cached != null)
                {
                    // The element can be traversed when the two values from the cached entry agree
                    // within a ResourceData tolerance.
                    return RevitExtensions2.AreClose(ServiceHolder822.Invoke(cached), InstanceHolder0557.Invoke(cached), ResourceData.ReadDouble(35348));
                }
            }

            // Fittings, and elements with no cached entry, get this stored result.
            return ResourceData.ReadInt32(35356) != 0;
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Each field stays null until the code that uses it assigns it, usually from a
            /// Singleton method through the ?? pattern.
            /// </summary>
            public static Func<Element, bool> ElementPredicate;
            public static Func<ElementNode, ConnectorGroups> ConnectorGroupSelector;
            public static Func<Connector, bool> FlowConnectorPredicate;
            public static Func<Connector, bool> SecondaryConnectorPredicate;
            public static Func<BranchRouteBuilder, Element, ElementNode, ConnectorGroups> ElementConnectorSelector;
            public static Func<ElementNode, InsulationGeometry[]> ElementEndpointsSelector;
            public static Func<BranchRouteBuilder, Element, ElementNode, InsulationGeometry[]> ElementEndpointsWithStateSelector;
            public static Func<ElementNode, ElementNode> IdentitySelector;
            public static Func<BranchRouteBuilder, Element, ElementNode, ElementNode> StatefulIdentitySelector;
            public static Func<KeyValuePair<ElementId, ElementNode>, bool> ElementIdEntryPredicate;
            public static Func<KeyValuePair<ElementId, ElementNode>, ElementId> ElementIdEntrySelector;
            public static Func<Element[], IEnumerable<Element>> ElementsAsEnumerable;
            public static Func<ElementNode, CachedValueType> PrimaryCandidateSelector;
            public static Func<ElementNode, CachedValueType> SecondaryCandidateSelector;
            public static Func<ElementNode, BranchRoute> OwnerSelector;
            public static Func<BranchRoute, BranchRoute> OwnerPassthrough;
            public static Func<BranchRoute, IEnumerable<InsulatedSegment>> OwnerConnectorsSelector;
            public static Func<RouteTrace, IEnumerable<BranchRoute>> KeyConnectorsSelector;
            public static Func<BranchRoute, IEnumerable<InsulatedSegment>> ConnectorsOfOwnerSelector;
            public static Func<InsulatedSegment, Element> ConnectorOwnerSelector;
            public static Func<BranchRoute, Connector3> ConnectorRefSelector;
            public static Func<(BranchRoute, InsulatedSegment), bool> PairPredicate;
            public static Func<(BranchRoute, InsulatedSegment), IEnumerable<InsulationGeometry>> PairEndpointsSelector;
            public static Func<((BranchRoute, InsulatedSegment), InsulationGeometry), IEnumerable<XYZ>> EndpointPointSelector;
            public static Func<((BranchRoute, InsulatedSegment), InsulationGeometry), (BranchRoute, InsulatedSegment, InsulationGeometry)> TripleSelector;
            public static Func<(BranchRoute, InsulatedSegment, InsulationGeometry), InsulatedSegment> TripleElementSelector;
            public static Func<(BranchRoute, InsulatedSegment, InsulationGeometry), ElementRun> TripleResultSelector;
            public static RunPairTest SharedRegistryInstance;
            public static Func<ElementNode, CachedValueType> StateSelector;
            public static Func<InsulatedSegment, InsulationGeometry> ConnectorToEndpoints;
            public static Func<InsulationGeometry, IEnumerable<XYZ>> EndpointsSelector;
            public static Func<ElementNode, CachedValueType> ElementStateSelector;
            public static Func<ElementNode, RouteTrace> ElementToListSelector;
            public static Func<ElementNode, BranchRoute> ElementToConnectorSelector;
            public static Func<ElementNode, CachedValueType> ElementStateMapper;
            public static Func<ElementNode, CachedValueType> ElementStateFilter;
            public static Func<ElementNode, CachedValueType> ElementStateProjector;
            public static Func<ElementNode, CachedValueType> ElementStateTransformer;
            /// <summary>
            /// Static fields are set in textual order; the delegate fields have no initializer and
            /// stay null, and only Singleton is set here.
            /// </summary>
            public static readonly DelegateCache Singleton = SelfInstanceHolder822.Call();

            /// <summary>
            /// Ignores the element and returns the stored ResourceData result.
            /// </summary>
            internal bool AlwaysFalse(Element element)
            {
                return ResourceData.ReadInt32(104784) != 0;
            }

            internal ConnectorGroups CreateResult(ElementNode node)
            {
                return GroupsHolder.Invoke(node);
            }

            /// <summary>
            /// Has the shape of ElementConnectorSelector; groups the element's connectors and hands
            /// the result to Holder0306 together with the node.
            /// </summary>
            internal ConnectorGroups CreateConnectorGroups(BranchRouteBuilder builder, Element element, ElementNode node)
            {
                // An empty ConnectorType array is passed as the type filter.
                IEnumerable<Connector> allConnectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>());
                // FlowConnectorPredicate actually caches FilterByOrigin, so the name does not
                // describe its contents.
                Func<Connector, bool> originFilter = FlowConnectorPredicate;
                if (originFilter == null)
                {
                    originFilter = Singleton.FilterByOrigin;
                    FlowConnectorPredicate = originFilter;
                }

                Connector[] connectors = allConnectors.Where(originFilter).ToArray();
                // When the filtered count equals the stored value, every connector counts as
                // primary; otherwise FilterByFlow picks them.
                Connector[] primary = connectors.Length == ResourceData.ReadInt32(104788)
                    ? connectors
                    : connectors.Where(SecondaryConnectorPredicate ?? (SecondaryConnectorPredicate = Singleton.FilterByFlow)).ToArray();
                Connector[] secondary = Array.Empty<Connector>();
                // If no connector passed, the split below decides how the connectors are divided.
                if (EnumerableExtensions.IsEmpty<Connector>(primary))
                {
                    if (RevitExtensions2.IsFabricatedOrAccessory(element))
                    {
                        // Fabricated parts and accessories are split by position, with a Take
                        // count and a Skip count read from ResourceData.
                        primary = connectors.Take(ResourceData.ReadInt32(104792)).ToArray();
                        secondary = connectors.Skip(ResourceData.ReadInt32(104796)).ToArray();
                    }
                    else
                    {
                        // Other elements keep all connectors as primary, and secondary stays
                        // empty.
                        primary = connectors;
                    }
                }
                else
                {
                    // Secondary is drawn from connectors not in primary, with IsFlowConnector
                    // cached in PredicateCache.ConnectorFilter.
                    secondary = connectors.Except(primary).Where(PredicateCache.ConnectorFilter ?? (PredicateCache.ConnectorFilter = IsFlowConnector)).ToArray();
                }

                ConnectorGroups groups;
                Holder0306.Invoke(node, groups = new ConnectorGroups(connectors, primary, secondary));
                return groups;
            }

            /// <summary>
            /// Keeps connectors whose HasNoOrigin result, as 0 or 1, matches the stored value.
            /// </summary>
            internal bool FilterByOrigin(Connector connector)
            {
                return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(104800);
            }

            /// <summary>
            /// Keeps connectors whose IsFlowConnector result, as 0 or 1, matches the stored value.
            /// </summary>
            internal bool FilterByFlow(Connector connector)
            {
                return (IsFlowConnector(connector) ? 1 : 0) == ResourceData.ReadInt32(104804);
            }

            internal InsulationGeometry[] ToChildArray(ElementNode node)
            {
                return Holder0692.Invoke(node);
            }

            /// <summary>
            /// Has the shape of ElementEndpointsWithStateSelector; the element's lines are turned
            /// into an array, passed to SelfHolder109 with the node, and returned.
            /// </summary>
            internal InsulationGeometry[] ExpandChildren(BranchRouteBuilder builder, Element element, ElementNode node)
            {
                InsulationGeometry[] lines;
                SelfHolder109.Invoke(node, lines = builder.EnumerateElementLines(element).ToArray());
                return lines;
            }

            internal ElementNode Identity(ElementNode node)
            {
                return node;
            }

            /// <summary>
            /// Ignores builder and element and returns the node unchanged, matching the
            /// three-argument shape of StatefulIdentitySelector.
            /// </summary>
            internal ElementNode ReturnState(BranchRouteBuilder builder, Element element, ElementNode node)
            {
                return node;
            }
        }
    }
}
