/*
 * Joins duct or pipe runs in Revit between two points the user picks. It works either one pair of
 * picks at a time or, in multiple mode, across a whole picked set of elements. ExecuteCommand
 * builds a selection filter and calls JoinSingle or JoinMultiple. It repeats for as long as that
 * call returns true. JoinMultiple routes the picked set with a BranchRouteBuilder, maps each
 * picked end to candidate elements, pairs the candidates into paths, and connects every path
 * inside one transaction. Both modes end in ConnectElements, which validates the elements and then
 * either splits one element around the two picks or rewrites the lines of two elements joined by a
 * found path. Most flags, enum values, indices and return values are read from ResourceData rather
 * than written as literals, so which branch runs depends on those stored values.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PickSelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ConnectorJoinCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing field for HelpLinkUrl, shared by every instance of the command.
        /// </summary>
        private static string helpLinkUrl;

        /// <summary>
        /// ButtonText, DisplayName and HelpUrl call their holders again on every access, so this
        /// class keeps no cached copy of the text.
        /// </summary>
        protected override string ButtonText => SingletonHolder1295.Invoke();

        protected override string DisplayName => InstanceHolder612.Invoke();

        public static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }

        public override string HelpUrl => InstanceHolder1142.Invoke();

        /// <summary>
        /// Each read of IconResource calls OpenEmbeddedResource again, using a resource name from
        /// IconResourceNames and a second string read from StringResource.
        /// </summary>
        public override Stream IconResource =>
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(152649));

        protected override string ExtendedHelpUrl => StringResource.ReadString(152696);

        /// <summary>
        /// The UI document and the mode are fixed once, before the loop. The selection filter is
        /// rebuilt on every pass, because JoinMultiple adds predicates to the filter it is given,
        /// and a reused filter would keep the previous pass's route restriction.
        /// </summary>
        protected override Result ExecuteCommand(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            // DocumentContext is a reference type, so SelectionFilterState can point at it through
            // Owner and its FilterReference callback can reach the same UIDocument later.
            DocumentContext documentContext = new DocumentContext();
            documentContext.UIDocument = StaticHolder1164.Call(SingletonHolder114.Call(commandData));
            // Multiple mode is chosen by turning "command key held" into 1 or 0 and comparing it
            // with a stored int. Because this is read before the loop, every repeated pass uses
            // the same mode.
            bool multiple = (ControlExtensions.IsCommandKeyHeld(documentContext.UIDocument) ? 1 : 0) == ResourceData.ReadInt32(31148);
            bool repeat;

            do
            {
                // A new SelectionFilterState per pass keeps each pass's filter separate from the
                // filter of the pass before it.
                SelectionFilterState filterState = new SelectionFilterState();
                filterState.Owner = documentContext;
                PickSelectionFilter configuredFilter;
                // The filter is built from settings obtained for the active document, with its
                // feature flags taken from a stored int cast to SelectionConfigurationFeatures.
                filterState.Filter = SharedHolder21.Call(HolderLichen.Invoke(), StaticHolder274.Call(filterState.Owner.UIDocument))
                    .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(31152), out configuredFilter);
                // This registers FilterReference, which turns each hovered Reference into its
                // element and re-tests it against the same filter; the position argument is not
                // used.
                StaticHolder082.Call(filterState.Filter, new Func<Reference, XYZ, bool>(filterState.FilterReference));

                if (multiple)
                {
                    // In multiple mode, picks are further limited to fabricated or accessory
                    // elements that have at least one consecutive connector pair passing
                    // IsLongEnough.
                    filterState.Filter.AddFilter(new Predicate<Element>(DelegateCache.Instance.HasConnectorPair));
                }

                // Each mode method returns the flag that decides whether the user is prompted
                // again, so the loop ends only when that method returns false.
                repeat = multiple
                    ? JoinMultiple(filterState.Owner.UIDocument, filterState.Filter)
                    : JoinSingle(filterState.Owner.UIDocument, filterState.Filter);
            }
            while (repeat);

            // The command result comes from a stored int, not from the outcome of the joins.
            return (Result)ResourceData.ReadInt32(31156);
        }

        /// <summary>
        /// Picks a set of elements, routes them, asks for two end picks, pairs the elements near
        /// each end, and connects every pair inside one transaction. It returns the flag that tells
        /// ExecuteCommand whether to run another pass.
        /// </summary>
        private bool JoinMultiple(UIDocument uiDocument, ElementSelectionFilter filter)
        {
            // JoinContext holds the sets and maps that the delegates handed to the builder, the
            // filter and the transaction read later, so it must be filled before those delegates
            // run.
            JoinContext context = new JoinContext();
            context.Command = this;
            context.Document = StaticHolder274.Call(uiDocument);

            IEnumerable<Element> pickedElements;
            if (!ElementPicker.TryPickElements(
                    filter,
                    uiDocument,
                    ResourceData.ReadInt32(31160) != 0,
                    Holder772.Invoke(),
                    out pickedElements,
                    null,
                    ResourceData.ReadInt32(31164) != 0,
                    ResourceData.ReadInt32(31168) != 0))
            {
                // When the pick does not complete, no routing happens and a stored flag decides
                // whether to prompt again.
                return ResourceData.ReadInt32(31172) != 0;
            }

            // The picks are turned into an array once, so that SetSelection, the length check and
            // the PathFinder all see the same elements.
            Element[] selected = pickedElements.ToArray();
            // SelectedIds is read by HasSharedElementId, which the builder calls through
            // WithTolerance, so it has to be set before the builder is created.
            context.SelectedIds = EnumerableExtensions.ToSet(RevitExtensions2.ToElementIds(pickedElements));

            // The builder chain sets routing preferences from stored values, tests run pairs with
            // HasSharedElementId, routes only the selected elements, and applies MatchesCategory
            // with a stored flag.
            BranchRouteBuilder builder = new BranchRouteBuilder(StaticHolder274.Call(uiDocument), ResourceData.ReadInt32(31176) != 0)
                .WithSpacing(new RoutingPreferences(
                    (AnchorMode)ResourceData.ReadInt32(31180),
                    ResourceData.ReadDouble(31184),
                    ResourceData.ReadDouble(31192),
                    ResourceData.ReadDouble(31200),
                    ResourceData.ReadInt32(31208) != 0))
                .WithTolerance(new RunPairTest(context.HasSharedElementId))
                .SetSelection(selected)
                .ApplyFilter(MatchesCategory, ResourceData.ReadInt32(31212) != 0);

            // RouteIds takes a snapshot of the builder's element ids; the predicate added next
            // restricts the two end picks to elements inside that route.
            context.RouteIds = EnumerableExtensions.ToSet(builder.GetElementIds());
            filter.AddFilter(new Predicate<Element>(context.IsInConnectorSet));

            (RouteTrace firstTrace, double firstParameter, List<Element> firstElements, Element firstElement, XYZ firstPoint, bool firstResult) =
                PickConnectorEnd(uiDocument, builder, filter, SelfInstanceHolder1072.Invoke());
            // A null trace means the pick was cancelled or no branch was found, so the flag
            // PickConnectorEnd returned is passed back unchanged.
            if (firstTrace == null)
            {
                return firstResult;
            }

            (RouteTrace secondTrace, double secondParameter, List<Element> secondElements, Element secondElement, XYZ secondPoint, bool secondResult) =
                PickConnectorEnd(uiDocument, builder, filter, Kopje.Invoke());
            if (secondTrace == null)
            {
                return secondResult;
            }

            bool? result = null;
            // When the selection length equals a stored count, the two picked elements are joined
            // directly through ConnectElements and the intersection and connection maps are
            // skipped.
            if ((int)ElementArrayLengthReader2.GetLength(selected) == ResourceData.ReadInt32(31216))
            {
                // ConnectElements hands result on to ValidateElements, so it is reset first and
                // the confirmation state starts fresh for this join.
                NullableBoolResetter.Reset(ref result);
                return ConnectElements(
                    StaticHolder274.Call(uiDocument),
                    new ElementPoint(firstElement, firstPoint),
                    new ElementPoint(secondElement, secondPoint),
                    ref result);
            }

            // Each map links a candidate element id to its connector line, the projection
            // parameter and the projected point. The point is the one at the picked parameter on
            // that end's trace line.
            context.FirstLines = BuildIntersectionMap(firstElements, Estuary3.Call(firstTrace), firstParameter);
            context.SecondLines = BuildIntersectionMap(secondElements, Estuary3.Call(secondTrace), secondParameter);

            // The PathFinder is given every selected element before BuildConnectionMap asks it for
            // paths between candidate pairs.
            PathFinder pathFinder = new PathFinder(context.Document, ResourceData.ReadInt32(31220) != 0, MatchesCategory);
            SequenceIterators.ForEach<Element>(selected, new Action<Element>(pathFinder.AddElement));
            context.Connections = BuildConnectionMap(pathFinder, builder, firstElements, secondElements);

            // With no connections there is nothing to join, so an error is shown and a stored flag
            // is returned.
            if (EnumerableExtensions.None(context.Connections))
            {
                Dialogs.ShowError(PinionSlot.Invoke(), StringHolder.Text);
                return ResourceData.ReadInt32(31224) != 0;
            }

            // ProcessRemainingElements is the body of one TransactMod call under a stored name, so
            // all the paths are joined in a single transaction; this method then returns a stored
            // flag whatever the body returned.
            RevitExtensions2.TransactMod(context.Document, StringResource.ReadString(152731), new Func<bool>(context.ProcessRemainingElements));
            return ResourceData.ReadInt32(31228) != 0;
        }

        /// <summary>
        /// Asks for two points and joins the elements under them. SelectionState is a struct passed
        /// by ref, so both picks share one UIDocument and one filter without copying.
        /// </summary>
        private bool JoinSingle(UIDocument uiDocument, ElementSelectionFilter filter)
        {
            bool? result = null;
            SelectionState state;
            state.UIDocument = uiDocument;
            state.Filter = filter;

            ElementPoint first = PickElementPoint(SelfInstanceHolder1072.Invoke(), ref state);
            // A null point, or one whose element accessor yields null, ends this pass before
            // anything changes; the returned flag is read from storage.
            if (first == null || InstanceHolder192.Call(first) == null)
            {
                return ResourceData.ReadInt32(31232) != 0;
            }

            ElementPoint second = PickElementPoint(Kopje.Invoke(), ref state);
            if (second == null || InstanceHolder192.Call(second) == null)
            {
                return ResourceData.ReadInt32(31232) != 0;
            }

            NullableBoolResetter.Reset(ref result);
            // The result of ConnectElements is not used here; the repeat flag is a stored value.
            ConnectElements(StaticHolder274.Call(state.UIDocument), first, second, ref result);
            return ResourceData.ReadInt32(31236) != 0;
        }

        /// <summary>
        /// Packs both points into a ConnectionContext whose methods serve as transaction and LINQ
        /// callbacks. The ids of the two elements go through SingletonHolder04311. If that check
        /// fails, a path between the two elements is searched and both are rewritten. If it holds,
        /// TryConnectDirect splits the first element's line around the two points.
        /// </summary>
        private bool ConnectElements(Document document, ElementPoint first, ElementPoint second, ref bool? result)
        {
            ConnectionContext context = new ConnectionContext();
            context.First = first;
            context.Document = document;
            context.Command = this;
            context.Second = second;

            if (!SingletonHolder04311.Invoke(
                    SingletonHolder1314.Call(InstanceHolder192.Call(context.First)),
                    SingletonHolder1314.Call(InstanceHolder192.Call(context.Second))))
            {
                return context.TryConnectInTransaction(ref result);
            }

            return context.TryConnectDirect(ref result);
        }

        /// <summary>
        /// Sets an element's geometry to line. If Holder1268 accepts the line, the element's
        /// dependent ids are collected and nothing is written. Otherwise the first stored parameter
        /// is written when present and Holder1046 does not block it. If the second stored parameter
        /// can be written, that write and a move replace the location update. Only when the second
        /// parameter is missing, or blocked by Holder1046, does control reach the location-curve
        /// assignment at the end.
        /// </summary>
        private static void ApplyLine(Element element, Line line)
        {
            if (Holder1268.Invoke(line, GeometryObjectHolder.Instance))
            {
                RevitExtensions2.CollectDependentIds(element);
                return;
            }

            Parameter firstParameter = ServiceHolder74.Call(element, (BuiltInParameter)ResourceData.ReadInt32(31240));
            if (firstParameter != null && !Holder1046.Call(firstParameter))
            {
                SelfInstanceHolder083.Call(firstParameter, InstanceHolder365.Invoke());
            }

            Parameter secondParameter = ServiceHolder74.Call(element, (BuiltInParameter)ResourceData.ReadInt32(31244));
            if (secondParameter != null)
            {
                if (!Holder1046.Call(secondParameter))
                {
                    // The second parameter is given a value derived from the line, and the
                    // element's document is passed to SentinelHolder122 before the connectors are
                    // read back.
                    ParameterWriter.Call(secondParameter, InstanceHolder09911.Call(line));
                    SentinelHolder122.Call(SingletonHolder0246.Call(element));

                    Connector[] connectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).ToArray();
                    if (connectors == null)
                    {
                        return;
                    }

                    // The move below needs both the primary and the secondary connector; if either
                    // is missing, the parameter stays written but the element is not moved.
                    Connector primary = connectors.FirstOrDefault(DelegateCache.Instance.IsPrimaryConnector);
                    if (primary == null)
                    {
                        return;
                    }

                    Connector secondary = connectors.FirstOrDefault(DelegateCache.Instance.IsSecondaryConnector);
                    if (secondary == null)
                    {
                        return;
                    }

                    // A value derived from the primary-to-secondary connector line is compared
                    // with the same value of the target line, within a stored tolerance. When they
                    // differ, the line is rebuilt from its end points, read at two stored indices.
                    if (!RevitExtensions2.AreClose(
                            InstanceHolder05510.Call(SingletonHolder1296.CreateLine(SelfHolder422.Call(primary), SelfHolder422.Call(secondary))),
                            InstanceHolder05510.Call(line),
                            ResourceData.ReadDouble(31248)))
                    {
                        line = SingletonHolder1296.CreateLine(
                            HolderAX.Call(line, ResourceData.ReadInt32(31256)),
                            HolderAX.Call(line, ResourceData.ReadInt32(31260)));
                    }

                    // The element is translated by the vector from its primary connector's
                    // position to a point taken from the line.
                    ElementMover.MoveElement(element, InstanceHolder1104.Invoke(Holder87.Call(line), SelfHolder422.Call(primary)));
                    return;
                }
            }

            // This is the fallback for elements without the stored parameter: the line is assigned
            // to the location curve, but only when the location is a LocationCurve and Holder1046
            // does not block it.
            Location location = Queue2.Call(element);
            LocationCurve locationCurve = LocationCurveCaster.TryCastToLocationCurve(location);
            if (locationCurve != null && !Holder1046.Call(location))
            {
                Reef.Call(locationCurve, line);
            }
        }

        /// <summary>
        /// Turns the duct-or-pipe category test into 1 or 0 and compares it with a stored int, so
        /// the stored value decides whether those categories match or are excluded.
        /// </summary>
        private static bool MatchesCategory(Element element)
        {
            return (RevitExtensions2.IsDuctOrPipeCategory(RevitExtensions2.GetBuiltInCategory(element)) ? 1 : 0) == ResourceData.ReadInt32(31264);
        }

        /// <summary>
        /// Asks for one end pick and returns the trace, the parameter on it, the candidate
        /// elements, the picked element, the picked point and a repeat flag. Callers stop as soon
        /// as the trace is null and return the sixth item.
        /// </summary>
        internal static (RouteTrace, double, List<Element>, Element, XYZ, bool) PickConnectorEnd(
            UIDocument uiDocument,
            BranchRouteBuilder builder,
            ElementSelectionFilter filter,
            string prompt)
        {
            (RouteTrace, double, List<Element>, Element, XYZ, bool) cancelled = default;
            try
            {
                ChainBuildContext context = new ChainBuildContext();
                Reference reference = SelectionHelpers.PickObject(
                    DefaultHolder46.Call(uiDocument),
                    (ObjectType)ResourceData.ReadInt32(31268),
                    prompt,
                    filter,
                    ResourceData.ReadInt32(31272) != 0,
                    ResourceData.ReadInt32(31276) != 0);
                // The picked point is kept on the context, because GetDistanceToPoint reads it
                // while candidate ends are sorted.
                context.PickedPoint = SelfInstanceHolder084.Call(reference);
                Element element = SelfHolder1243.Call(StaticHolder274.Call(uiDocument), reference);
                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(152770), context.PickedPoint));

                // The pick line runs from the picked point using a value of the element's first
                // connector. First throws InvalidOperationException on an element with no
                // connectors, and only OperationCanceledException is caught below.
                Line pickLine = Vectors.Invoke(
                    context.PickedPoint,
                    SingletonHolder0612.Call(Slot0202.Call(RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).First())));

                RouteTrace trace;
                double parameter;
                // Any exception from FindPrimaryItem or the projection falls back to
                // ExportOptionsHolder.Options and a stored parameter. A null trace then leads to
                // the closest-branch search.
                try
                {
                    trace = builder.FindPrimaryItem(element);
                    parameter = SingletonHolder042.Call(SingletonHolder0749.Call(Estuary3.Call(trace), context.PickedPoint));
                }
                catch
                {
                    trace = ExportOptionsHolder.Options;
                    parameter = ResourceData.ReadDouble(31280);
                }

                if (trace == null)
                {
                    (RouteTrace, double) closest = builder.FindClosestBranchToLine(pickLine);
                    trace = closest.Item1;
                    parameter = closest.Item2;
                }

                // Neither search produced a trace, so an error is shown and a tuple with a null
                // trace tells the caller to stop.
                if (trace == null)
                {
                    Dialogs.ShowError(SingletonHolder71.Invoke(), StringHolder.Text);
                    return (null, ResourceData.ReadDouble(31288), null, null, null, ResourceData.ReadInt32(31296) != 0);
                }

                // The first candidates are the elements of the segments that SelectCandidates
                // returns for the trace at the picked parameter.
                List<Element> candidates = BranchRouteBuilder.SelectCandidates(trace, parameter)
                    .Select<(BranchRoute, InsulatedSegment), Element>(DelegateCache.Instance.SecondElement)
                    .ToList();
                // CandidateIds is built once, here. Elements appended to candidates inside the
                // loop below are not added to it, so IsInSet tests only against this first set.
                context.CandidateIds = EnumerableExtensions.ToSet(RevitExtensions2.ToElementIds(candidates));

                // Branches are walked from the most items to the fewest, ranked by
                // CountConnectors. A branch with no segment already among the candidates adds the
                // element of the segment whose end lies nearest the pick.
                IEnumerator<BranchRoute> branches = InstanceHolder445.Call(
                    Enumerable.OrderByDescending<BranchRoute, int>(Holder0155.Call(trace), DelegateCache.Instance.CountConnectors));
                try
                {
                    while (ViewFilter.Call(branches))
                    {
                        BranchRoute branch = BranchEnumeratorReader.Call(branches);
                        if (EnumerableExtensions.None<InsulatedSegment>(SingletonHolder051.Call(branch), new Func<InsulatedSegment, bool>(context.IsInSet)))
                        {
                            (InsulatedSegment, XYZ) closestEnd = SequenceIterators.FirstItem<(InsulatedSegment, XYZ)>(
                                SequenceIterators.SortBy<(InsulatedSegment, XYZ), double>(
                                    Enumerable.SelectMany<InsulatedSegment, XYZ, (InsulatedSegment, XYZ)>(
                                        SingletonHolder051.Call(branch),
                                        DelegateCache.Instance.GetEndpoints,
                                        DelegateCache.Instance.MakePointPair),
                                    new Func<(InsulatedSegment, XYZ), double>(context.GetDistanceToPoint)));
                            InsulatedSegment segment = closestEnd.Item1;
                            // When the nearest-end search yields no segment,
                            // ElementHolder.CurrentElement is used instead, and nothing is added
                            // if that is null too.
                            Element segmentElement = segment == null
                                ? ElementHolder.CurrentElement
                                : StaticHolder128.Invoke(segment);
                            if (segmentElement != null)
                            {
                                Nectar.Call(candidates, segmentElement);
                            }
                        }
                    }
                }
                finally
                {
                    // The enumerator is released in finally, so an exception raised mid-walk still
                    // frees it.
                    if (branches != null)
                    {
                        InstanceHolder0177.Call(branches);
                    }
                }

                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(152801), (object)parameter));
                // The debug log records the point that the trace line yields at the chosen
                // parameter, which is the same point BuildIntersectionMap later projects.
                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(
                    StringResource.ReadString(152836),
                    InstanceHolder10013.Call(Estuary3.Call(trace), parameter, ResourceData.ReadInt32(31300) != 0)));

                return (trace, parameter, candidates, element, context.PickedPoint, ResourceData.ReadInt32(31304) != 0);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // On cancellation, the default tuple is passed through ValueTupleResetter.Reset
                // and returned, and callers check its first item.
                ValueTupleResetter.Reset(ref cancelled);
                return cancelled;
            }
        }

        /// <summary>
        /// Finds which candidate elements pass by the point at parameter on line. Each fabricated
        /// or accessory element gets the line between its two connectors. The point is projected
        /// onto both that bounded line and its normalized form. CheckEndPoints compares the two
        /// projected points and decides whether the element is recorded. An element failing either
        /// test is left out of the map.
        /// </summary>
        internal static Dictionary<ElementId, (Line, double, XYZ)> BuildIntersectionMap(IEnumerable<Element> elements, Line line, double parameter)
        {
            Dictionary<ElementId, (Line, double, XYZ)> map = LineMapFactory.Invoke();
            // The point is computed once and reused for every element in the loop.
            XYZ point = InstanceHolder10013.Call(line, parameter, ResourceData.ReadInt32(31308) != 0);
            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(152871), point));

            IEnumerator<Element> enumerator = ServiceHolder412.Call(elements);
            try
            {
                while (ViewFilter.Call(enumerator))
                {
                    Element element = SingletonHolder0469.Call(enumerator);
                    if (RevitExtensions2.IsFabricatedOrAccessory(element))
                    {
                        (Connector, Connector) connectors = RevitExtensions2.GetConnectorPair(element);
                        Line connectorLine = SingletonHolder1296.CreateLine(SelfHolder422.Call(connectors.Item1), SelfHolder422.Call(connectors.Item2));
                        IntersectionResult projected = SingletonHolder0749.Call(connectorLine, point);
                        IntersectionResult unboundProjected = SingletonHolder0749.Call(RevitExtensions2.GetNormalizedLine(connectorLine), point);
                        if (RevitExtensions2.CheckEndPoints(StaticHolder182.Call(projected), StaticHolder182.Call(unboundProjected)))
                        {
                            // The stored value is the connector line, the projection parameter and
                            // the projected point. ProcessRemainingElements later uses the point
                            // as the join location for that element.
                            LineMapWriter.Call(
                                map,
                                SingletonHolder1314.Call(element),
                                (connectorLine, SingletonHolder042.Call(projected), StaticHolder182.Call(projected)));
                            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(152932), SingletonHolder1314.Call(element)));
                            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(152981), HolderAX.Call(connectorLine, ResourceData.ReadInt32(31312))));
                            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(153012), HolderAX.Call(connectorLine, ResourceData.ReadInt32(31316))));
                            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(153043), StaticHolder182.Call(projected)));
                            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(153074), (object)SingletonHolder042.Call(projected)));
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    InstanceHolder0177.Call(enumerator);
                }
            }

            return map;
        }

        /// <summary>
        /// Pairs the candidates of the two ends by position and keeps one path per first element. A
        /// first pass seeds a one-element path for each pair whose ids pass SingletonHolder04311. A
        /// second pass asks the PathFinder for a path between each fabricated or accessory pair
        /// that ShouldSkipPair does not reject.
        /// </summary>
        internal static Dictionary<ElementId, (Element, Element[])> BuildConnectionMap(
            PathFinder pathFinder,
            BranchRouteBuilder builder,
            List<Element> firstElements,
            List<Element> secondElements)
        {
            ConnectorGraphContext graph;
            // ConnectorGraphContext is a struct passed by ref to ShouldSkipPair, which gives it
            // the builder without allocating a closure.
            graph.Builder = builder;

            StaticHolder91.Invoke().LogDebug(StringResource.ReadString(153105));
            StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(
                StringResource.ReadString(153132),
                SequenceIterators.JoinToString(RevitExtensions2.ToElementIds(firstElements), StringResource.ReadString(1354))));
            StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(
                StringResource.ReadString(153132),
                SequenceIterators.JoinToString(RevitExtensions2.ToElementIds(secondElements), StringResource.ReadString(1354))));

            Dictionary<ElementId, (Element, Element[])> connections = SingletonHolder0027.Invoke();
            (Element, Element)[] pairs = SequenceIterators.Zip<Element, Element, (Element, Element)>(
                firstElements,
                secondElements,
                DelegateCache.Instance.MakeElementPair).ToArray();

            // The start index, the step and the seeded array's size and slot are all stored
            // values, as is the loop bound on the pair count.
            int index = ResourceData.ReadInt32(31320);
            while (index < (int)ElementPairLengthReader.CountElementPairs(pairs))
            {
                (Element, Element) pair = pairs[index];
                if (SingletonHolder04311.Invoke(SingletonHolder1314.Call(pair.Item1), SingletonHolder1314.Call(pair.Item2)))
                {
                    Element[] single = ElementArrayFactory.CreateArray(ResourceData.ReadInt32(31324));
                    single[ResourceData.ReadInt32(31328)] = pair.Item1;
                    OnyxSlot.Call(connections, SingletonHolder1314.Call(pair.Item1), (pair.Item1, single));
                }
                index += ResourceData.ReadInt32(31332);
            }

            IEnumerator<(Element, Element)> pairEnumerator = PairEnumeratorFactory.Call(
                SequenceIterators.Zip<Element, Element, (Element, Element)>(
                    firstElements,
                    secondElements,
                    DelegateCache.Instance.MakeElementTuple));
            (Element, Element[]) existing = default;
            try
            {
                while (ViewFilter.Call(pairEnumerator))
                {
                    (Element, Element) current = PairEnumeratorReader.Call(pairEnumerator);
                    ElementPair elementPair;
                    elementPair.First = current.Item1;
                    elementPair.Second = current.Item2;
                    if (RevitExtensions2.IsFabricatedOrAccessory(elementPair.First)
                        && RevitExtensions2.IsFabricatedOrAccessory(elementPair.Second)
                        && !ShouldSkipPair(ref graph, ref elementPair))
                    {
                        Element[] path = pathFinder.FindPath(elementPair.First, elementPair.Second);
                        if (path != null)
                        {
                            // A path is stored when the first element has no entry yet, or when
                            // its existing path is shorter. For example, a seeded one-element path
                            // is replaced by a three-element path, but a later two-element path
                            // does not replace the three.
                            if (!ConnectionMapReader.Call(connections, SingletonHolder1314.Call(elementPair.First), ref existing)
                                || existing.Item2.Length < (int)ElementArrayLengthReader2.GetLength(path))
                            {
                                OnyxSlot.Call(connections, SingletonHolder1314.Call(elementPair.First), (elementPair.Second, path));
                            }
                        }
                    }
                }
            }
            finally
            {
                if (pairEnumerator != null)
                {
                    InstanceHolder0177.Call(pairEnumerator);
                }
            }

            StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(153141), (object)SingletonHolder0544.Call(connections)));
            // This loop only logs each entry's key, its partner's id and its path ids; the map is
            // returned unchanged.
            Dictionary<ElementId, (Element, Element[])>.Enumerator entries = InstanceHolder255.Call(connections);
            try
            {
                while (SentinelHolder41.Invoke(ref entries))
                {
                    KeyValuePair<ElementId, (Element, Element[])> entry = SingletonHolder1186.Invoke(ref entries);
                    StaticHolder91.Invoke().LogDebug(NameQuoter.Invoke(
                        StringResource.ReadString(153188),
                        StaticHolder1073.Invoke(ref entry),
                        SingletonHolder1314.Call(InstanceHolder1138.Invoke(ref entry).Item1),
                        SequenceIterators.JoinToString(RevitExtensions2.ToElementIds(InstanceHolder1138.Invoke(ref entry).Item2), StringResource.ReadString(1354))));
                }
            }
            finally
            {
                entries.Dispose();
            }

            return connections;
        }

        /// <summary>
        /// Decides whether a pair is left without a path search. Elements under different primary
        /// items, or inside the same run, return stored flags. Otherwise the two runs' id sets are
        /// compared by how many ids each shares with the other. For example, runs {1,2,3} and
        /// {2,3,4} give 2 shared in each direction.
        /// </summary>
        private static bool ShouldSkipPair(ref ConnectorGraphContext graph, ref ElementPair pair)
        {
            if (!ReferenceEquals(graph.Builder.FindPrimaryItem(pair.First), graph.Builder.FindPrimaryItem(pair.Second)))
            {
                return ResourceData.ReadInt32(31336) != 0;
            }

            BranchRoute firstRun = graph.Builder.FindRelatedElement(pair.First);
            BranchRoute secondRun = graph.Builder.FindRelatedElement(pair.Second);
            if (ReferenceEquals(firstRun, secondRun))
            {
                return ResourceData.ReadInt32(31340) != 0;
            }

            HashSet<ElementId> firstIds = EnumerableExtensions.ToSet(firstRun.GetElementIds());
            HashSet<ElementId> secondIds = EnumerableExtensions.ToSet(secondRun.GetElementIds());
            int sharedInFirst = firstIds.Count(new Func<ElementId, bool>(secondIds.Contains));
            int sharedInSecond = secondIds.Count(new Func<ElementId, bool>(firstIds.Contains));
            // When the shared count differs from SharedHolder1112 of the first set, the answer
            // comes from whether the second set's shared count matches its own SharedHolder1112,
            // compared with a stored int.
            if (sharedInFirst != SharedHolder1112.Call(firstIds))
            {
                return (sharedInSecond == SharedHolder1112.Call(secondIds) ? 1 : 0) == ResourceData.ReadInt32(31344);
            }

            return ResourceData.ReadInt32(31348) != 0;
        }

        /// <summary>
        /// Asks for one element and returns it with a point. When both of its connectors have a
        /// type equal to one of two stored values, the point is the pick projected onto the line
        /// between the connectors. Any other case gives PointRegistry.NoPoint.
        /// </summary>
        private static ElementPoint PickElementPoint(string prompt, ref SelectionState state)
        {
            ConnectorType? resetType = null;
            ConnectorType? resetEndType = null;
            try
            {
                Reference reference = SelectionHelpers.PickObject(
                    DefaultHolder46.Call(state.UIDocument),
                    (ObjectType)ResourceData.ReadInt32(31352),
                    prompt,
                    state.Filter,
                    ResourceData.ReadInt32(31356) != 0,
                    ResourceData.ReadInt32(31360) != 0);
                Element element = SelfHolder1243.Call(StaticHolder274.Call(state.UIDocument), reference);
                XYZ pickedPoint = SelfInstanceHolder084.Call(reference);
                (Connector, Connector) connectors = RevitExtensions2.GetConnectorPair(element);

                Connector start = connectors.Item1;
                ConnectorType? startType;
                // A missing start connector gives a type produced by
                // NullableConnectorTypeResetter. SingletonHolder10011 then decides whether a value
                // is read from it at all.
                if (start == null)
                {
                    NullableConnectorTypeResetter.Reset(ref resetType);
                    startType = resetType;
                }
                else
                {
                    startType = new ConnectorType?(SharedHolder04.Invoke(start));
                }

                bool matches;
                if (SingletonHolder10011.Invoke(ref startType))
                {
                    ConnectorType startValue = InstanceHolder0346.Invoke(ref startType);
                    if ((int)startValue == ResourceData.ReadInt32(31364) || (int)startValue == ResourceData.ReadInt32(31368))
                    {
                        matches = ResourceData.ReadInt32(31372) != 0;
                    }
                    else
                    {
                        matches = ResourceData.ReadInt32(31376) != 0;
                    }
                }
                else
                {
                    matches = ResourceData.ReadInt32(31376) != 0;
                }

                // The end connector is checked only if the start connector matched, so a failure
                // at the start skips the end test and leaves matches unchanged.
                if (matches)
                {
                    Connector end = connectors.Item2;
                    ConnectorType? endType;
                    if (end == null)
                    {
                        NullableConnectorTypeResetter.Reset(ref resetEndType);
                        endType = resetEndType;
                    }
                    else
                    {
                        endType = new ConnectorType?(SharedHolder04.Invoke(end));
                    }

                    bool endMatches;
                    if (SingletonHolder10011.Invoke(ref endType))
                    {
                        ConnectorType endValue = InstanceHolder0346.Invoke(ref endType);
                        if ((int)endValue == ResourceData.ReadInt32(31380) || (int)endValue == ResourceData.ReadInt32(31384))
                        {
                            endMatches = ResourceData.ReadInt32(31388) != 0;
                        }
                        else
                        {
                            endMatches = ResourceData.ReadInt32(31392) != 0;
                        }
                    }
                    else
                    {
                        endMatches = ResourceData.ReadInt32(31392) != 0;
                    }

                    matches = endMatches;
                }

                if (matches)
                {
                    // Projecting onto the connector line keeps the join point on the element's
                    // axis, even when the click landed beside it.
                    XYZ projected = StaticHolder182.Call(SingletonHolder0749.Call(
                        SingletonHolder1296.CreateLine(SelfHolder422.Call(connectors.Item1), SelfHolder422.Call(connectors.Item2)),
                        pickedPoint));
                    return new ElementPoint(element, projected);
                }

                return new ElementPoint(element, PointRegistry.NoPoint);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Cancelling the pick returns ElementRecordHolder.Value, which JoinSingle then
                // tests for null.
                return ElementRecordHolder.Value;
            }
        }

        /// <summary>
        /// Lazily follows a chain of connections. From the current connector it finds the connector
        /// joined to it, yields that connector's key, and moves on through the connected
        /// connector's related connector. It stops when nothing is joined. It keeps no visited set,
        /// so callers limit it with Take.
        /// </summary>
        internal static IEnumerable<string> ConnectorNames(Connector connector)
        {
            Connector current = connector;
            while (true)
            {
                Connector connected = current == null
                    ? ConnectorHolder.Value
                    : RevitExtensions2.FindConnectedConnector(current);
                if (connected == null)
                {
                    yield break;
                }

                yield return RevitExtensions2.GetConnectorKey(connected);
                current = RevitExtensions2.FindConnectedConnector(InstanceHolder07012.Call(connected), connected, ResourceData.ReadInt32(103220) != 0);
            }
        }

        /// <summary>
        /// A single shared instance whose methods are passed as delegates to LINQ, filter and sort
        /// calls throughout the command.
        /// </summary>
        internal sealed class DelegateCache
        {
            internal static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Consecutive connectors are paired, so an element with connectors A, B, C is tested
            /// as (A,B) and (B,C); elements that are not fabricated or accessory return a stored
            /// flag.
            /// </summary>
            internal bool HasConnectorPair(Element element)
            {
                if (RevitExtensions2.IsFabricatedOrAccessory(element))
                {
                    return EnumerableExtensions.Pairwise<Connector>(RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()))
                        .Any<(Connector, Connector)>(IsLongEnough);
                }
                return ResourceData.ReadInt32(103240) != 0;
            }

            internal bool IsLongEnough((Connector, Connector) pair)
            {
                // The distance between the two connector origins is compared with a stored
                // threshold, and the negated result is compared with a stored int.
                return (!(InstanceHolder10214.Call(SelfHolder422.Call(pair.Item1), SelfHolder422.Call(pair.Item2)) >= ResourceData.ReadDouble(103244)) ? 1 : 0)
                    == ResourceData.ReadInt32(103252);
            }

            /// <summary>
            /// Used as the sort key in ProcessRemainingElements, so connections with longer paths
            /// are joined first.
            /// </summary>
            internal int CountElements((Element, Element[]) connection)
            {
                return connection.Item2.Length;
            }

            /// <summary>
            /// ProcessRemainingElements uses this to stop when any element joined to a path's end
            /// is in the duct or pipe category.
            /// </summary>
            internal bool HasConnectorManager(Element element)
            {
                return RevitExtensions2.IsDuctOrPipeCategory(RevitExtensions2.GetBuiltInCategory(element));
            }

            internal Element SecondElement((BranchRoute, InsulatedSegment) item)
            {
                return StaticHolder128.Call(item.Item2);
            }

            internal int CountConnectors(BranchRoute route)
            {
                // Counts the same per-branch items that PickConnectorEnd iterates as segments, and
                // so ranks branches by that count.
                return (int)ItemArrayMeasure.GetItemCount(SingletonHolder051.Call(route));
            }

            internal IEnumerable<XYZ> GetEndpoints(InsulatedSegment segment)
            {
                // Gives the two end points of the segment's curve, which PickConnectorEnd sorts by
                // distance to the pick.
                return EnumerableExtensions.ToEnumerable<XYZ>((
                    CurveStartReader.Call(ServiceHolder162.Call(segment)),
                    ColumnStateHolder.Call(ServiceHolder162.Call(segment))));
            }

            internal (InsulatedSegment, XYZ) MakePointPair(InsulatedSegment segment, XYZ point)
            {
                return (segment, point);
            }

            internal (Element, Element) MakeElementPair(Element first, Element second)
            {
                return (first, second);
            }

            internal (Element, Element) MakeElementTuple(Element first, Element second)
            {
                return (first, second);
            }

            /// <summary>
            /// The sort key that puts the four projections in AlignLinesToConnection into order
            /// along the line.
            /// </summary>
            internal double GetIntersectionDistance(IntersectionResult result)
            {
                return SingletonHolder042.Call(result);
            }

            /// <summary>
            /// Pairs two connectors only when the fourth item of the first connector's coordinate
            /// frame is close to a transformed fourth item of the second's, within a stored
            /// tolerance. Otherwise it returns a reset empty tuple whose first connector
            /// IsConnectorPairValid checks for null.
            /// </summary>
            internal (Connector, Connector, double) MakeConnectorPair(Connector first, Connector second)
            {
                (XYZ, XYZ, XYZ, XYZ) firstFrame = RevitExtensions2.GetCoordinateFrame(first);
                (Connector, Connector, double) empty = default;
                if (!RevitExtensions2.AreClose(
                        firstFrame.Item4,
                        InstanceHolder01311.Invoke(RevitExtensions2.GetCoordinateFrame(second).Item4),
                        ResourceData.ReadDouble(103256)))
                {
                    ConnectorTupleResetter2.Reset(ref empty);
                    return empty;
                }
                return (first, second, InstanceHolder10214.Call(SelfHolder422.Call(first), SelfHolder422.Call(second)));
            }

            internal bool IsConnectorPairValid((Connector, Connector, double) pair)
            {
                if (pair.Item1 != null)
                {
                    // The pair's distance is compared with a stored threshold, and the negated
                    // result is compared with a stored int.
                    return (!(pair.Item3 <= ResourceData.ReadDouble(103264)) ? 1 : 0) == ResourceData.ReadInt32(103272);
                }
                return ResourceData.ReadInt32(103276) != 0;
            }

            internal string GetPairLabel((Connector, Connector, double) pair)
            {
                // The grouping key is the second connector's key, so each group holds the pairs
                // that end on the same connector.
                return RevitExtensions2.GetConnectorKey(pair.Item2);
            }

            internal (Connector, Connector, double) PickShortestGroup(IGrouping<string, (Connector, Connector, double)> group)
            {
                // Sorting by distance and taking the first keeps the shortest pair in each group.
                return group.OrderBy<(Connector, Connector, double), double>(GetPairLength).FirstOrDefault();
            }

            internal double GetPairLength((Connector, Connector, double) pair)
            {
                return pair.Item3;
            }

            internal bool HasBothConnectors((Connector, Connector, double) pair)
            {
                if (pair.Item1 != null)
                {
                    return pair.Item2 != null;
                }
                // A null first connector gives a stored flag instead of testing the second
                // connector.
                return ResourceData.ReadInt32(103280) != 0;
            }

            internal bool IsConnectableElement(Element element)
            {
                return SelfHolder094.Call(element);
            }

            /// <summary>
            /// Assembly instances return a stored flag; any other element is judged by
            /// IsUsableElement.
            /// </summary>
            internal bool IsUnconnectedElement(Element element)
            {
                if (AssemblyInstanceCaster2.AsAssemblyInstance(element) == null)
                {
                    return RevitExtensions2.IsUsableElement(element);
                }
                return ResourceData.ReadInt32(103284) != 0;
            }

            internal bool HasUnjoinedConnector(Element element)
            {
                // An empty package parameter value becomes 1 or 0 and is compared with a stored
                // int.
                return (StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(element)) ? 1 : 0) == ResourceData.ReadInt32(103288);
            }

            /// <summary>
            /// ApplyLine uses the primary and secondary connectors picked out here to measure and
            /// move an element.
            /// </summary>
            internal bool IsPrimaryConnector(Connector connector)
            {
                return SelfHolder0583.Call(Holder0562.Call(connector));
            }

            internal bool IsSecondaryConnector(Connector connector)
            {
                return SelfHolder0212.Call(Holder0562.Call(connector));
            }
        }

        private sealed class DocumentContext
        {
            public UIDocument UIDocument;
        }

        private sealed class SelectionFilterState
        {
            public ElementSelectionFilter Filter;
            public DocumentContext Owner;

            /// <summary>
            /// Each hovered reference is turned into its element and re-tested against Filter; the
            /// position argument is ignored.
            /// </summary>
            internal bool FilterReference(Reference reference, XYZ position)
            {
                return InstanceHolder0377.Call(Filter, SelfHolder1243.Call(StaticHolder274.Call(Owner.UIDocument), reference));
            }
        }

        /// <summary>
        /// Shared state for one JoinMultiple pass. Its fields are filled in steps, and each method
        /// here reads fields set before it is called.
        /// </summary>
        private sealed class JoinContext
        {
            public HashSet<ElementId> SelectedIds;
            public HashSet<ElementId> RouteIds;
            public Dictionary<ElementId, (Element, Element[])> Connections;
            public Dictionary<ElementId, (Line, double, XYZ)> FirstLines;
            public Dictionary<ElementId, (Line, double, XYZ)> SecondLines;
            public ConnectorJoinCommand Command;
            public Document Document;

            /// <summary>
            /// With ignoreSelection set, a stored flag is returned. Otherwise, if the first run
            /// holds a selected id, the answer is whether the second run holds one too. For
            /// example, with SelectedIds {5}, runs {5,6} and {7} give false.
            /// </summary>
            internal bool HasSharedElementId(BranchRoute first, BranchRoute second, bool ignoreSelection)
            {
                if (!ignoreSelection)
                {
                    if (first.GetElementIds().Any(new Func<ElementId, bool>(SelectedIds.Contains)))
                    {
                        return second.GetElementIds().Any(new Func<ElementId, bool>(SelectedIds.Contains));
                    }
                    return ResourceData.ReadInt32(103292) != 0;
                }
                return ResourceData.ReadInt32(103296) != 0;
            }

            internal bool IsInConnectorSet(Element element)
            {
                return HostSetContains.Call(RouteIds, SingletonHolder1314.Call(element));
            }

            /// <summary>
            /// Transaction body that joins each connection, longest path first. It uses the first
            /// and last elements of each path, needs both to be valid and found in the two line
            /// maps, and joins them at their projected points. The loop stops with a stored flag
            /// when a neighbour is in the duct or pipe category or when a join fails.
            /// </summary>
            internal bool ProcessRemainingElements()
            {
                (Line, double, XYZ) firstLine = default;
                (Line, double, XYZ) secondLine = default;
                bool? result = null;
                Dictionary<ElementId, (Element, Element[])>.ValueCollection values = Voucher.Call(Connections);
                IEnumerator<(Element, Element[])> enumerator = Slot015.Call(
                    Enumerable.OrderByDescending<(Element, Element[]), int>(values, DelegateCache.Instance.CountElements));
                try
                {
                    while (ViewFilter.Call(enumerator))
                    {
                        (Element, Element[]) current = ConnectionEnumeratorReader.Call(enumerator);
                        Element[] path = current.Item2;
                        Element first = path.First();
                        Element last = path.Last();
                        // Validity is checked again here because earlier iterations inside the
                        // same transaction have already changed the document.
                        if (RevitExtensions2.IsValid(first) && RevitExtensions2.IsValid(last))
                        {
                            if (LineMapReader.Call(FirstLines, SingletonHolder1314.Call(first), ref firstLine)
                                && LineMapReader.Call(SecondLines, SingletonHolder1314.Call(last), ref secondLine))
                            {
                                // Null neighbour lists become empty arrays, so Concat and Any
                                // never see null.
                                IEnumerable<Element> firstConnected = RevitExtensions2.GetConnectedElements(first, ConnectorPredicateHolder.ConnectorPredicate) ?? Array.Empty<Element>();
                                IEnumerable<Element> lastConnected = RevitExtensions2.GetConnectedElements(last, ConnectorPredicateHolder.ConnectorPredicate) ?? Array.Empty<Element>();
                                if (firstConnected.Concat(lastConnected).Any(DelegateCache.Instance.HasConnectorManager))
                                {
                                    Dialogs.ShowError(Terrace2.Invoke(), StringHolder.Text);
                                    return ResourceData.ReadInt32(103300) != 0;
                                }

                                ElementPoint firstPoint = new ElementPoint(first, firstLine.Item3);
                                ElementPoint lastPoint = new ElementPoint(last, secondLine.Item3);
                                // result is reset for each connection, so a confirmation answered
                                // for one path starts over for the next.
                                NullableBoolResetter.Reset(ref result);
                                if (!Command.ConnectElements(Document, firstPoint, lastPoint, ref result))
                                {
                                    return ResourceData.ReadInt32(103304) != 0;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        InstanceHolder0177.Call(enumerator);
                    }
                }

                return ResourceData.ReadInt32(103308) != 0;
            }
        }

        private sealed class ChainBuildContext
        {
            /// <summary>
            /// CandidateIds and PickedPoint are set in PickConnectorEnd before the branch loop
            /// calls IsInSet and GetDistanceToPoint.
            /// </summary>
            public HashSet<ElementId> CandidateIds;
            public XYZ PickedPoint;

            internal bool IsInSet(InsulatedSegment segment)
            {
                return HostSetContains.Call(CandidateIds, SingletonHolder1314.Call(StaticHolder128.Call(segment)));
            }

            internal double GetDistanceToPoint((InsulatedSegment, XYZ) pair)
            {
                return InstanceHolder10214.Call(pair.Item2, PickedPoint);
            }
        }

        private sealed partial class ConnectionContext
        {
            public ElementPoint First;
            public Document Document;
            public ConnectorJoinCommand Command;
            public ElementPoint Second;

            /// <summary>
            /// Validates the first element alone, then splits its line around the two points inside
            /// TransactMod. A true return from ValidateElements ends the method early with a stored
            /// flag.
            /// </summary>
            internal bool TryConnectDirect(ref bool? result)
            {
                LinePairContext pairContext = new LinePairContext();
                pairContext.Context = this;
                pairContext.Target = InstanceHolder192.Call(First);
                // The array size and slot index are stored values; the target element is placed in
                // that slot for validation.
                Element[] elements = ElementArrayFactory.CreateArray(ResourceData.ReadInt32(103312));
                elements[ResourceData.ReadInt32(103316)] = pairContext.Target;
                if (ValidateElements(elements, ref result))
                {
                    return ResourceData.ReadInt32(103320) != 0;
                }
                return RevitExtensions2.TransactMod(Document, Command.CommandName, new Func<bool>(pairContext.AlignLinesToConnection));
            }

            /// <summary>
            /// Finds a path between the two elements with a PathFinder that knows only those two
            /// elements. It validates the path, takes each end's connector line restricted to the
            /// path ids, and rewrites the lines in one transaction. With no path found, an error is
            /// shown.
            /// </summary>
            internal bool TryConnectInTransaction(ref bool? result)
            {
                ConnectorLineUpdate update = new ConnectorLineUpdate();
                update.Context = this;
                PathFinder pathFinder = new PathFinder(Document, ResourceData.ReadInt32(103324) != 0, MatchesCategory);
                pathFinder.AddElement(InstanceHolder192.Call(First));
                pathFinder.AddElement(InstanceHolder192.Call(Second));
                Element[] path = pathFinder.FindPath(InstanceHolder192.Call(First), InstanceHolder192.Call(Second));
                if (path == null)
                {
                    Dialogs.ShowError(PinionSlot.Invoke(), StringHolder.Text);
                    return ResourceData.ReadInt32(103328) != 0;
                }

                StaticHolder91.Invoke().LogInfo(Canyon3.Invoke(
                    StringResource.ReadString(379884),
                    SequenceIterators.JoinToString(RevitExtensions2.ToElementIds(path), StringResource.ReadString(1354))));
                if (ValidateElements(path, ref result))
                {
                    return ResourceData.ReadInt32(103332) != 0;
                }

                // PathIds must be set before GetConnectorLine and ApplyLineUpdate, because both
                // read it.
                update.PathIds = EnumerableExtensions.ToSet(RevitExtensions2.ToElementIds(path));
                update.FirstLine = First.GetConnectorLine(update.PathIds);
                update.SecondLine = Second.GetConnectorLine(update.PathIds);
                RevitExtensions2.Transact(Document, Command.CommandName, new Action(update.ApplyLineUpdate));
                return ResourceData.ReadInt32(103336) != 0;
            }

            internal bool IsElementIdInFirst(ElementId id)
            {
                // StaticHolder032 compares an id with the first element's id; ApplyLineUpdate
                // keeps only the ids that pass this check and IsElementIdInSecond.
                return StaticHolder032.Invoke(id, SingletonHolder1314.Call(InstanceHolder192.Call(First)));
            }

            internal bool IsElementIdInSecond(ElementId id)
            {
                return StaticHolder032.Invoke(id, SingletonHolder1314.Call(InstanceHolder192.Call(Second)));
            }

            internal bool IsConnectorOnTarget(Connector connector)
            {
                // A connector with nothing attached gives a stored flag; otherwise the result is
                // whether the attached element has the same id as the second element.
                Element connected = RevitExtensions2.GetConnectedElement(connector);
                if (connected == null)
                {
                    return ResourceData.ReadInt32(103340) != 0;
                }
                return RevitExtensions2.HaveSameId(connected, InstanceHolder192.Call(Second));
            }

            /// <summary>
            /// Checks the elements before anything changes. A first test reads result through
            /// InstanceHolder08813 and HolderDT, using &amp; so both calls run. Then errors are
            /// shown for connectable elements and for unconnected elements, the latter with the
            /// command name. Finally a confirmation is asked about unjoined connectors when
            /// HolderDT reports result unset.
            /// </summary>
            internal bool ValidateElements(Element[] elements, ref bool? result)
            {
                bool? current = result;
                bool expected = ResourceData.ReadInt32(103344) != 0;
                if (InstanceHolder08813.Invoke(ref current) == expected & HolderDT.Invoke(ref current))
                {
                    return ResourceData.ReadInt32(103348) != 0;
                }

                if (elements.Any(DelegateCache.Instance.IsConnectableElement))
                {
                    Dialogs.ShowError(Holder0364.Invoke(), StringHolder.Text);
                    return ResourceData.ReadInt32(103352) != 0;
                }

                if (elements.Any(DelegateCache.Instance.IsUnconnectedElement))
                {
                    Dialogs.ShowError(Lahar.Invoke(Slot0102.Invoke(), Command.CommandName), StringHolder.Text);
                    return ResourceData.ReadInt32(103356) != 0;
                }

                if (!HolderDT.Invoke(ref result))
                {
                    if (elements.Any(DelegateCache.Instance.HasUnjoinedConnector))
                    {
                        if (!Dialogs.ConfirmLocalized(ConfirmMessageHolder.Invoke(), StringHolder.Text))
                        {
                            // The user's answer is written to result, so ProcessRemainingElements
                            // and later calls can see that the confirmation was already given.
                            result = new bool?(ResourceData.ReadInt32(103360) != 0);
                            return ResourceData.ReadInt32(103364) != 0;
                        }
                        result = new bool?(ResourceData.ReadInt32(103368) != 0);
                    }
                }

                return ResourceData.ReadInt32(103372) != 0;
            }
        }

        /// <summary>
        /// Holds the element being split and its connection context for the transaction body,
        /// AlignLinesToConnection.
        /// </summary>
        private sealed class LinePairContext
        {
            public Element Target;
            public ConnectionContext Context;

            /// <summary>
            /// Splits Target into two lines around the two picked points. The target needs a
            /// location Line and a connector pair in the current view. The names of the elements
            /// chained beyond each connector are taken before the connections change. Both picks
            /// are projected onto the line, and picks that project almost to the same spot are
            /// rejected.
            /// </summary>
            internal bool AlignLinesToConnection()
            {
                LocationCurve locationCurve = LocationCurveCaster.TryCastToLocationCurve(Queue2.Call(Target));
                if (locationCurve == null)
                {
                    return ResourceData.ReadInt32(103376) != 0;
                }

                Line line = LineCaster.AsLine(InstanceHolder0396.Call(locationCurve));
                Connector start;
                Connector end;
                if (line == null || !RevitExtensions2.TryGetConnectorPair(Target, out start, out end, ViewHolder.CurrentView))
                {
                    return ResourceData.ReadInt32(103376) != 0;
                }

                // Evaluating the lazy chain with ToArray before ConnectToPartner runs keeps the
                // names from before the connections change. Each chain is cut at a stored count.
                string[] startNames = ConnectorNames(start).Take(ResourceData.ReadInt32(103380)).ToArray();
                string[] endNames = ConnectorNames(end).Take(ResourceData.ReadInt32(103384)).ToArray();
                RevitExtensions2.ConnectToPartner(start);
                RevitExtensions2.ConnectToPartner(end);
                SentinelHolder122.Call(Context.Document);

                IntersectionResult firstProjection = SingletonHolder0749.Call(line, ElementPointLocator.Call(Context.First));
                IntersectionResult secondProjection = SingletonHolder0749.Call(line, ElementPointLocator.Call(Context.Second));
                // The tolerance comes from SingletonHolder1015 applied to InstanceHolder12618, so
                // two picks this close are treated as the same place and reported as an error.
                if (NumericExtensions.IsAlmostEqual(
                        SingletonHolder042.Call(firstProjection),
                        SingletonHolder042.Call(secondProjection),
                        new double?(SingletonHolder1015.Call(InstanceHolder12618.Invoke()))))
                {
                    Dialogs.ShowError(SentinelHolder071.Invoke(), StringHolder.Text);
                    return ResourceData.ReadInt32(103388) != 0;
                }

                // The four projections are the start connector, both picks and the end connector,
                // sorted along the line. With parameters 0, 3, 7 and 10, the order is the same
                // whether 3 or 7 was picked first, so pick order does not matter.
                IntersectionResult[] projections = IntersectionResultArrayFactory.CreateArray(ResourceData.ReadInt32(103392));
                projections[ResourceData.ReadInt32(103396)] = SingletonHolder0749.Call(line, SelfHolder422.Call(start));
                projections[ResourceData.ReadInt32(103400)] = firstProjection;
                projections[ResourceData.ReadInt32(103404)] = secondProjection;
                projections[ResourceData.ReadInt32(103408)] = SingletonHolder0749.Call(line, SelfHolder422.Call(end));
                IntersectionResult[] ordered = projections
                    .OrderBy<IntersectionResult, double>(DelegateCache.Instance.GetIntersectionDistance)
                    .ToArray();

                // Each half is built from two sorted projections at stored indices, unless
                // InstanceHolder0805 accepts the two points, in which case LineSlot.CachedLine is
                // used.
                Line firstLine = InstanceHolder0805.Call(
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103412)]),
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103416)]))
                    ? LineSlot.CachedLine
                    : SingletonHolder1296.CreateLine(
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103420)]),
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103424)]));
                Line secondLine = InstanceHolder0805.Call(
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103428)]),
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103432)]))
                    ? LineSlot.CachedLine
                    : SingletonHolder1296.CreateLine(
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103436)]),
                        StaticHolder182.Call(ordered[ResourceData.ReadInt32(103440)]));

                // A copy of Target, moved by HolderWhiskeyTwo, carries the second half; Target
                // itself keeps the first half.
                Element copy = RevitExtensions2.ToElements(ElementMover.CopyElement(Target, HolderWhiskeyTwo.Invoke()), Context.Document).FirstOrDefault();
                ApplyLine(Target, firstLine);
                ApplyLine(copy, secondLine);

                // Connections are restored by the names captured earlier, but only for halves
                // whose line passes LengthComparer against GeometryObjectHolder.Instance.
                if (LengthComparer.Invoke(firstLine, GeometryObjectHolder.Instance))
                {
                    Context.RestoreConnections(Target, startNames);
                }

                if (LengthComparer.Invoke(secondLine, GeometryObjectHolder.Instance))
                {
                    Context.RestoreConnections(copy, endNames);
                }

                return ResourceData.ReadInt32(103444) != 0;
            }
        }

        /// <summary>
        /// Transaction body for TryConnectInTransaction that relinks the two ends and then sets
        /// both ends' lines.
        /// </summary>
        private sealed class ConnectorLineUpdate
        {
            public HashSet<ElementId> PathIds;
            public Line FirstLine;
            public Line SecondLine;
            public ConnectionContext Context;

            internal void ApplyLineUpdate()
            {
                // Only ids that pass both IsElementIdInFirst and IsElementIdInSecond are kept;
                // when any remain, they go to SelfHolder093 with the document before
                // SentinelHolder122 runs.
                List<ElementId> innerIds = PathIds
                    .Where(Context.IsElementIdInFirst)
                    .Where(Context.IsElementIdInSecond)
                    .ToList();
                if (innerIds.Any())
                {
                    SelfHolder093.Call(Context.Document, innerIds);
                    SentinelHolder122.Call(Context.Document);
                }
                else
                {
                    // With no such ids, the first element's connector that is attached to the
                    // second element is looked for and reconnected to its partner, if one exists.
                    Connector connector = RevitExtensions2.GetConnectors(InstanceHolder192.Call(Context.First), Array.Empty<ConnectorType>())
                        .FirstOrDefault(Context.IsConnectorOnTarget);
                    if (connector != null)
                    {
                        RevitExtensions2.ConnectToPartner(connector);
                    }
                }

                // Both lines are applied after the connections are settled, so ApplyLine reads the
                // connector positions from after that step.
                ApplyLine(InstanceHolder192.Call(Context.First), FirstLine);
                ApplyLine(InstanceHolder192.Call(Context.Second), SecondLine);
            }
        }

        private struct SelectionState
        {
            public UIDocument UIDocument;
            public ElementSelectionFilter Filter;
        }

        private struct ConnectorGraphContext
        {
            public BranchRouteBuilder Builder;
        }

        private struct ElementPair
        {
            public Element First;
            public Element Second;
        }
    }
}
