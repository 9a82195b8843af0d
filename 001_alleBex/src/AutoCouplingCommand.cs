using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.AutoCoupling;
using alleBex.Core.Revit.AutoCoupling.Forms;
using alleBex.Core.Revit.Settings;
using System.Collections.Generic;
using System.Linq;
using System;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class AutoCouplingCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static, so every instance of the command shares the single value set through this
        /// setter.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        internal Document Document { get; set; }

        internal AutoCouplingConfigurationData Config { get; set; }

        /// <summary>
        /// Get-only, so the dictionary object stays the same for the life of the instance while
        /// entries can still be added; each entry pairs an element id with a double.
        /// </summary>
        internal Dictionary<ElementId, double> UnionGapByType { get; } = new Dictionary<ElementId, double>();

        internal BranchRouteBuilder Traversal { get; set; }

        /// <summary>
        /// Get-only map from each BranchRoute to an OpaqueTypeA, the same pair of types that
        /// AddRunCoupling stores and the coupling passes read back per route.
        /// </summary>
        internal Dictionary<BranchRoute, OpaqueTypeA> ApplicableRunElements { get; } = new Dictionary<BranchRoute, OpaqueTypeA>();

        /// <summary>
        /// The text properties below and the icon each come from a holder call or a resource read
        /// and take no instance state, so they can be read before ExecuteCommand runs.
        /// </summary>
        protected override string ButtonText
        {
            get
            {
                return HolderBF.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                return StaticHolder643.Invoke();
            }
        }

        protected override string ExtendedHelpUrl
        {
            get
            {
                return StringResource.ReadString(173916);
            }
        }

        public override string HelpUrl
        {
            get
            {
                return InstanceHolder234.Invoke();
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                // Opens the icon as an embedded resource stream whose name comes from
                // IconResourceNames and a string read by id; the stream is returned as opened.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(173955));
            }
        }

        /// <summary>
        /// Sets up command state, asks for a configuration, builds the selection filter and route
        /// builder and lets the user pick elements, all before any model change. Only after a pick
        /// that reports status zero does it open a transaction and run the local ProcessSelection
        /// inside it. Every exit returns a Result cast from an integer read from resource data.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // commandData is passed through a chain of three holders, and the result is handed to
            // SlotHolder0842 together with this command before any other step.
            SlotHolder0842.Invoke(this, StaticHolder274.Call(StaticHolder1164.Call(SingletonHolder114.Call(commandData))));
            // Acts on the per-route store that AddRunCoupling writes to and the coupling passes
            // read from, before any route has been traced.
            Holder0114.Call(InstanceHolder0208.Invoke(this));
            AutoCouplingConfigurationData configuration = AutoCouplingConfiguration.ShowConfigurationDialog(SelfHolder007.Invoke(this));
            // A null configuration ends the command here, before the selection filter, the route
            // builder or any transaction exists.
            if (configuration == null)
            {
                return (Result)ResourceData.ReadInt32(36412);
            }
            // The accepted configuration is handed to SharedHolder83 with this command; the later
            // mode checks read an AutoCouplingConfigurationData back through InstanceHolder89.
            SharedHolder83.Invoke(this, configuration);
            alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
            // Builds the filter used for the pick below from a settings object and the value
            // SelfHolder007 returns; the feature flags are an integer read from resource data.
            ElementSelectionFilter baseFilter = SharedHolder21.Call(HolderLichen.Invoke(), SelfHolder007.Invoke(this))
                .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(36416), out selectionFilter);
            ElementSelectionFilter routableFilter = baseFilter.AddFilter(element => RevitExtensions2.IsFabricatedOrAccessory(element));
            // A new BranchRouteBuilder, bound to the same SelfHolder007 value and a resource flag,
            // is handed to Holder1283 with this command; SelfHolder802 later yields the builder
            // that every local function shares.
            Holder1283.Invoke(this, new BranchRouteBuilder(SelfHolder007.Invoke(this), ResourceData.ReadInt32(36420) != 0));
            // The pick runs on the builder with the base filter; its outcome is read back through
            // SelectionStatusReader rather than returned.
            SelfHolder802.Invoke(this).PickElements(Host020.Invoke(), baseFilter);
            // Any nonzero status ends the command without opening a transaction, so a pick that
            // does not report status zero leaves the model untouched.
            if ((int)SelectionStatusReader.Call(SelfHolder802.Invoke(this)) != 0)
            {
                return (Result)ResourceData.ReadInt32(36424);
            }
            // flaggedIds is captured by ProcessSelection and ShouldContinueSpan. The span filter
            // adds ids to it while the builder runs, and ProcessSelection lists those ids for
            // confirmation, so both closures must share this one set.
            HashSet<ElementId> flaggedIds = InstanceHolder139.Invoke();
            // ProcessSelection runs inside a transaction named by CommandName, and its boolean
            // result goes back to TransactMod; every model change made by the coupling passes
            // happens within this call.
            RevitExtensions2.TransactMod(SelfHolder007.Invoke(this), CommandName, ProcessSelection);
            return (Result)ResourceData.ReadInt32(36428);

            // Traces and couples on the shared builder, possibly several times. Each pass chooses
            // a parameter name by mode, assigns from it and configures the builder's spacing,
            // options and filters. If auto-coupled elements are found, the pass offers them for
            // review. Otherwise, once any flagged elements are accepted, it builds per-route
            // contexts and runs one of three strategies. It loops only for one configured mode and
            // only while the builder's status stays zero.
            bool ProcessSelection()
            {
                BranchRouteBuilder traversal;
                do
                {
                    BranchRouteBuilder builder = SelfHolder802.Invoke(this);
                    string parameterName;
                    // The mode read from the configuration decides which of two parameter names
                    // feeds AssignFromParameter.
                    if ((int)InstanceHolder10412.Call(InstanceHolder89.Invoke(this)) != ResourceData.ReadInt32(105664))
                    {
                        parameterName = InstanceHolder02913.Invoke();
                    }
                    else
                    {
                        parameterName = ParameterNameReader.Invoke();
                    }
                    builder.AssignFromParameter(parameterName);
                    // A status equal to the resource value ends the pass before any builder
                    // configuration or model change.
                    if ((int)SelectionStatusReader.Call(SelfHolder802.Invoke(this)) == ResourceData.ReadInt32(105668))
                    {
                        return ResourceData.ReadInt32(105672) != 0;
                    }
                    // SingletonHolder0064 acts on flaggedIds before the builder is configured and
                    // run, because ShouldContinueSpan adds to the set during that run.
                    SingletonHolder0064.Call(flaggedIds);
                    // The chain sets routing preferences, access options and single placement from
                    // resource data, then installs ShouldContinueSpan as the span filter and
                    // ShouldCouple, with a resource flag, through ApplyFilter. Both are passed as
                    // delegates, so they execute when the builder invokes them, not at this line.
                    SelfHolder802.Invoke(this)
                        .WithSpacing(new RoutingPreferences(
                            (AnchorMode)ResourceData.ReadInt32(105676),
                            ResourceData.ReadDouble(105680),
                            ResourceData.ReadDouble(105688),
                            ResourceData.ReadDouble(105696),
                            ResourceData.ReadInt32(105704) != 0))
                        .WithOptions((AccessFlags)ResourceData.ReadInt32(105708))
                        .WithSinglePlacement(ResourceData.ReadInt32(105712) != 0)
                        .WithFilter(ShouldContinueSpan)
                        .ApplyFilter(ShouldCouple, ResourceData.ReadInt32(105716) != 0);
                    // Collects the ids of every enumerated element that SelfHolder094 accepts;
                    // when any exist, this pass offers them to the user instead of coupling.
                    HashSet<ElementId> autoCoupledIds = EnumerableExtensions.ToHashSet(
                        RevitExtensions2.ToElementIds(SelfHolder802.Invoke(this).EnumerateElements().Where(element => SelfHolder094.Call(element))));
                    if (autoCoupledIds.Any())
                    {
                        // On confirmation a callback is subscribed under a resource key and uses
                        // the captured autoCoupledIds set when it fires; the pass returns whether
                        // or not the user confirms.
                        if (Dialogs.Confirm(Holder354.Invoke(), InstanceHolder0455.Invoke()))
                        {
                            Holder0744.Invoke().Subscribe(StringResource.ReadString(380523),
                                () => SingletonHolder11910.Call(DefaultHolder46.Call(ColorizerSettingsKey.ActiveUiDocument), autoCoupledIds));
                        }
                        return ResourceData.ReadInt32(105720) != 0;
                    }
                    // Coupling goes ahead when nothing was flagged, or when the user accepts a
                    // message listing the flagged ids joined with a resource separator; declining
                    // skips straight to the loop check.
                    if (!flaggedIds.Any() || Dialogs.ConfirmLocalized(
                            SingletonHolder055.Invoke(
                                SingletonHolder021.Invoke(),
                                StringResource.ReadString(1349),
                                StringExtensions2.JoinWith<ElementId>(flaggedIds, StringResource.ReadString(19510))),
                            CommandName))
                    {
                        // Flattens every trace into (trace, route) pairs and stores a context for
                        // each route before any strategy runs, since all three strategies read
                        // contexts back through InstanceHolder045.
                        SequenceIterators.ForEach<(RouteTrace Trace, BranchRoute Route)>(
                            SelfHolder802.Invoke(this).BranchArray.SelectMany(trace => Holder0155.Call(trace), (trace, route) => (trace, route)),
                            AddRunCoupling);
                        try
                        {
                            // When DefaultHolder82 accepts the configuration, a mode value chooses
                            // between FillGapsAtClosestBranch and CoupleAlongRuns; otherwise
                            // ReconnectRuns runs.
                            if (DefaultHolder82.Call(InstanceHolder89.Invoke(this)))
                            {
                                if ((int)InstanceHolder10412.Call(InstanceHolder89.Invoke(this)) == ResourceData.ReadInt32(105724))
                                {
                                    FillGapsAtClosestBranch();
                                }
                                else
                                {
                                    CoupleAlongRuns();
                                }
                            }
                            else
                            {
                                ReconnectRuns();
                            }
                        }
                        catch (CouplingAbortedException)
                        {
                            // InsertCoupling throws CouplingAbortedException when no fitting can
                            // be resolved. The exception is caught here, shown as an error, and
                            // turned into a resource-defined value handed back to TransactMod.
                            Dialogs.ShowError(Holder1286.Invoke(), CommandName);
                            return ResourceData.ReadInt32(105728) != 0;
                        }
                    }
                    // Only one mode value keeps looping; every other mode leaves after a single
                    // pass.
                    if ((int)InstanceHolder10412.Call(InstanceHolder89.Invoke(this)) != ResourceData.ReadInt32(105732))
                    {
                        break;
                    }
                    // The loop repeats while this builder reports status zero after the pass.
                    traversal = SelfHolder802.Invoke(this);
                }
                while ((int)SelectionStatusReader.Call(traversal) == 0);
                return ResourceData.ReadInt32(105736) != 0;
            }

            // Span filter given to the builder. An element with more connectors than a resource
            // limit is recorded in flaggedIds when it casts to a cable tray, whatever the checks
            // below return. Insulation-required and fabricated or accessory elements continue only
            // when their connector count exceeds a second resource value, and every other element
            // gets a fixed resource answer.
            bool ShouldContinueSpan(Element[] visited, Element element)
            {
                // An empty ConnectorType array is passed as the type argument, so the count covers
                // whatever GetConnectors yields for that argument.
                int connectorCount = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).Count();
                if (connectorCount > ResourceData.ReadInt32(105740))
                {
                    if (CableTrayCaster.TryCast(element) != null)
                    {
                        ElementIdSetAdder.Call(flaggedIds, SingletonHolder1314.Call(element));
                    }
                }
                if (RevitExtensions2.IsInsulationRequired(element) || RevitExtensions2.IsFabricatedOrAccessory(element))
                {
                    return connectorCount > ResourceData.ReadInt32(105744);
                }
                return ResourceData.ReadInt32(105748) != 0;
            }

            // Coupling filter. Non-candidates get a fixed resource answer. Candidates get another
            // fixed answer in one mode, and in every other mode pass only when IsNearConnector
            // accepts them.
            bool ShouldCouple(Element element)
            {
                if (IsCouplingCandidate(element))
                {
                    if ((int)InstanceHolder10412.Call(InstanceHolder89.Invoke(this)) != ResourceData.ReadInt32(105752))
                    {
                        return IsNearConnector(element);
                    }
                    return ResourceData.ReadInt32(105756) != 0;
                }
                return ResourceData.ReadInt32(105760) != 0;
            }

            // Stores the context built from the pair's trace and route under that route, so later
            // passes can look it up by route alone.
            void AddRunCoupling((RouteTrace Trace, BranchRoute Route) pair)
            {
                InstanceHolder02013.Call(InstanceHolder0208.Invoke(this), pair.Route, BuildRunContext(pair.Trace, pair.Route));
            }

            // Tests direction only: the unit vector from the element's first to its second
            // connector must be parallel, within a resource tolerance, to the fourth vector of the
            // coordinate frame derived from the builder through VioletSlot.
            bool IsNearConnector(Element element)
            {
                (Connector first, Connector second) = RevitExtensions2.GetConnectorPair(element);
                XYZ direction = RevitExtensions2.GetUnitVectorTo(SelfHolder422.Call(first), SelfHolder422.Call(second));
                (XYZ, XYZ, XYZ, XYZ) frame = RevitExtensions2.GetCoordinateFrame(VioletSlot.Call(SelfHolder802.Invoke(this)));
                return RevitExtensions2.IsParallel(direction, frame.Item4, ResourceData.ReadDouble(105764));
            }
        }

        /// <summary>
        /// For each traced route, finds the gap segment in the stored context and detaches both of
        /// its connectors. It then replaces the segment's line with one spanning the connectors of
        /// the interior elements, hands selected interior elements to SelfHolder093, and joins the
        /// gap element at each end to a run element or to the route's connected element. Routes
        /// with no gap segment or no run elements are skipped untouched.
        /// </summary>
        private void ReconnectRuns()
        {
            foreach (BranchRoute route in SelfHolder802.Invoke(this).BranchArray.SelectMany(trace => Holder0155.Call(trace)))
            {
                OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
                InsulatedSegment[] segments = RunSegmentsReader.Call(context);
                // The gap segment is the first one whose element's line is, or is not, the very
                // object held in LineSlot.CachedLine, depending on a resource value.
                // ReferenceEquals tests identity, so an equal but separate line does not match.
                InsulatedSegment gapSegment = segments.FirstOrDefault(segment =>
                    (ReferenceEquals(RevitExtensions2.GetLine(StaticHolder128.Call(segment)), LineSlot.CachedLine) ? 1 : 0) == ResourceData.ReadInt32(105660));
                Element[] runElements = RunElementsReader.Call(context);
                // Skipping here leaves the route unchanged, because nothing has been detached yet.
                if (gapSegment == null || EnumerableExtensions.IsNullOrEmpty<Element>(runElements))
                {
                    continue;
                }

                // spanElements comes from SharedHolder78 on the context; the start and end
                // elements are then taken from the builder for this route and may be swapped
                // below.
                Element[] spanElements = SharedHolder78.Call(context);
                (Element startElement, Element endElement) = SelfHolder802.Invoke(this).GetConnectedElementPair(route);
                // ConnectToPartner is called on both end connectors of the gap segment before its
                // line is replaced.
                RevitExtensions2.ConnectToPartner(InstanceHolder0124.Call(gapSegment));
                RevitExtensions2.ConnectToPartner(SegmentEndConnectorReader.Call(gapSegment));
                // If the route line's direction is not within a resource angle of the context
                // line's direction, the start and end elements are swapped so they follow the
                // context's orientation, which runElements also follows.
                if (!RevitExtensions2.AngleWithin(
                        InstanceHolder05510.Call(Holder0165.Call(route)),
                        InstanceHolder05510.Call(SingletonHolder0406.Call(context)),
                        ResourceData.ReadDouble(36432)))
                {
                    (startElement, endElement) = (endElement, startElement);
                }

                // Drops the first span element when it is the same object as the first run
                // element, and the last when it is the same as the last run element. Example: span
                // [A, B, C, D] with run elements starting at A and ending at D gives [B, C]; if
                // only A is shared, the result is [B, C, D].
                Element[] innerElements = SequenceIterators.SkipLast<Element>(
                        spanElements.Skip(ReferenceEquals(spanElements.First(), runElements.First()) ? 1 : 0),
                        ReferenceEquals(spanElements.Last(), runElements.Last()) ? 1 : 0)
                    .Select(element => element)
                    .ToArray();
                // Gathers the origins of every route connector on the interior elements and sorts
                // them by the value SingletonHolder042 reads from SingletonHolder0749 of the route
                // line and each point, the same value the gap filler treats as a parameter along a
                // line.
                XYZ[] connectorOrigins = innerElements
                    .SelectMany(element => GetRouteConnectors(element))
                    .Select(connector => SelfHolder422.Call(connector))
                    .OrderBy(point => SingletonHolder042.Call(SingletonHolder0749.Call(Holder0165.Call(route), point)))
                    .ToArray();
                // First and Last throw on an empty array, so at least one interior element must
                // expose a route connector here.
                XYZ firstPoint = connectorOrigins.First();
                XYZ lastPoint = connectorOrigins.Last();
                LocationCurve locationCurve = LocationCurveCaster2.CastToLocationCurve(Queue2.Call(StaticHolder128.Call(gapSegment)));
                // The replacement line runs from the first to the last sorted connector origin.
                Line gapLine = SingletonHolder1296.Invoke(firstPoint, lastPoint);
                // Interior elements chosen by StaticHolder032 comparing their id with the gap
                // element's id go to SelfHolder093 as a list of ids; then the SelfHolder007 value
                // passes through SentinelHolder122 before the line direction is checked.
                SelfHolder093.Call(SelfHolder007.Invoke(this), RevitExtensions2.ToElementIds(innerElements.Where(element =>
                    StaticHolder032.Invoke(SingletonHolder1314.Call(element), SingletonHolder1314.Call(StaticHolder128.Call(gapSegment))))).ToList());
                SentinelHolder122.Call(SelfHolder007.Invoke(this));
                // If the new line points away from the existing location line by more than a
                // resource angle, it is reversed so the location curve keeps its orientation; Reef
                // then applies it.
                if (!RevitExtensions2.AngleWithin(
                        InstanceHolder05510.Call(gapLine),
                        InstanceHolder05510.Call(LineCaster2.CastToLine(InstanceHolder0396.Call(locationCurve))),
                        ResourceData.ReadDouble(36440)))
                {
                    gapLine = LineCaster2.CastToLine(CurveReverser.Call(gapLine));
                }
                Reef.Call(locationCurve, gapLine);

                // Both ends reuse the gap element. At each end it is joined to the run's end
                // element when SingletonHolder12313 accepts that element, and otherwise to the
                // builder's start or end element; ConnectElements does nothing if either side is
                // null.
                Element gapElement = StaticHolder128.Call(gapSegment);
                Element firstRunElement = runElements.First();
                ConnectElements(gapElement, firstRunElement != null && SingletonHolder12313.Call(firstRunElement) ? firstRunElement : startElement);

                Element gapElementAtEnd = StaticHolder128.Call(gapSegment);
                Element lastRunElement = runElements.Last();
                ConnectElements(gapElementAtEnd, lastRunElement != null && SingletonHolder12313.Call(lastRunElement) ? lastRunElement : endElement);
            }
        }

        /// <summary>
        /// Assembly instances get one fixed resource answer; every other element is judged only by
        /// IsUsableElement, compared with a resource value.
        /// </summary>
        private static bool IsCouplingCandidate(Element element)
        {
            if (AssemblyInstanceCaster2.AsAssemblyInstance(element) is null)
            {
                return (RevitExtensions2.IsUsableElement(element) ? 1 : 0) == ResourceData.ReadInt32(36448);
            }
            return ResourceData.ReadInt32(36452) != 0;
        }

        /// <summary>
        /// Builds the context for one route from its first and last segments, all of its segments
        /// and the route line. It also collects the distinct valid neighbouring elements that pass
        /// HasMatchingSegment, plus their insulation-required subset. Everything is reversed
        /// together when the route line does not follow the trace line, so the context is ordered
        /// in trace direction.
        /// </summary>
        private OpaqueTypeA BuildRunContext(RouteTrace trace, BranchRoute route)
        {
            InsulatedSegment firstSegment = SingletonHolder051.Call(route).First();
            InsulatedSegment lastSegment = SingletonHolder051.Call(route).Last();
            Line routeLine = Holder0165.Call(route);
            InsulatedSegment[] segments = SingletonHolder051.Call(route);
            IEnumerable<Element> neighbours = SingletonHolder051.Call(route).SelectMany(segment => GetNeighbourElements(segment));
            // DistinctBy keeps one element per id, the first met in segment order, after dropping
            // elements IsValid rejects.
            Element[] runElements = SequenceIterators.DistinctBy<Element, ElementId>(
                    neighbours.Where(element => RevitExtensions2.IsValid(element)),
                    element => SingletonHolder1314.Call(element))
                .Where(HasMatchingSegment)
                .ToArray();
            // Filtered from runElements after deduplication, so it keeps the same relative order
            // and is reversed along with it below.
            Element[] insulatedElements = runElements.Where(RevitExtensions2.IsInsulationRequired).ToArray();
            // Example: a route line from A to B and a trace line from B to A fail the angle test.
            // The line then becomes B to A, the first and last segments swap, and segments [s1,
            // s2, s3] become [s3, s2, s1], as do both element arrays.
            if (!RevitExtensions2.AngleWithin(
                    InstanceHolder05510.Call(Holder0165.Call(route)),
                    InstanceHolder05510.Call(Estuary3.Call(trace)),
                    ResourceData.ReadDouble(36456)))
            {
                routeLine = LineCaster2.CastToLine(CurveReverser.Call(routeLine));
                (firstSegment, lastSegment) = (lastSegment, firstSegment);
                segments = segments.Reverse().ToArray();
                runElements = runElements.Reverse().ToArray();
                insulatedElements = insulatedElements.Reverse().ToArray();
            }
            return new OpaqueTypeA(firstSegment, lastSegment, segments, runElements, insulatedElements, routeLine);

            // Yields, in order, the element connected before the segment, the segment's own
            // element and the element connected after it. A neighbour is null when the builder
            // finds no connector; the secondary connector gives the previous element and the first
            // connector gives the next.
            IEnumerable<Element> GetNeighbourElements(InsulatedSegment segment)
            {
                Connector startConnector = SelfHolder802.Invoke(this).FindSecondaryConnector(StaticHolder128.Call(segment));
                Element previous = startConnector is null ? null : RevitExtensions2.GetConnectedElement(startConnector);
                Element current = StaticHolder128.Call(segment);
                Connector endConnector = SelfHolder802.Invoke(this).FindFirstConnector(StaticHolder128.Call(segment));
                Element next = endConnector is null ? null : RevitExtensions2.GetConnectedElement(endConnector);
                return EnumerableExtensions.ToEnumerable<Element>((previous, current, next));
            }

            // Elements that do not require insulation stay only if their id matches, through
            // SingletonHolder04311, the element of one of this route's segments;
            // insulation-required elements get a fixed resource answer.
            bool HasMatchingSegment(Element element)
            {
                if (!RevitExtensions2.IsInsulationRequired(element))
                {
                    return segments.Any(segment =>
                        SingletonHolder04311.Invoke(SingletonHolder1314.Call(StaticHolder128.Call(segment)), SingletonHolder1314.Call(element)));
                }
                return ResourceData.ReadInt32(105772) != 0;
            }
        }

        /// <summary>
        /// Asks the builder for the closest branch and a distance, and resolves a run layout from
        /// them. For each selected run it splits the segment at that distance into two spans
        /// separated by the union gap, couples them and reattaches the run's ends. It returns
        /// without change when no trace is found or the layout yields a null runs array.
        /// </summary>
        private void FillGapsAtClosestBranch()
        {
            (RouteTrace closestTrace, double gap) = SelfHolder802.Invoke(this).FindClosestBranch();
            if (closestTrace == null)
            {
                return;
            }
            RunLayout layout = SelfHolder802.Invoke(this).ResolveHit(closestTrace, gap);
            // A null layout falls back to a shared array from TypedArrayHolder instead of calling
            // InstanceHolder0367.
            ElementRun[] runs = layout == null ? TypedArrayHolder.ItemArray : InstanceHolder0367.Invoke(layout);
            if (runs == null)
            {
                return;
            }
            // connectorKeys carries each run's detached end partners from DisconnectRunEnds to
            // ReconnectRunEnds within the same iteration.
            Dictionary<BranchRoute, OpaqueDocument> connectorKeys = JadeGableHolder.Invoke();
            // The start index and step come from resource data, and the bound is the length
            // ExportItemLengthReader reports for runs.
            for (int index = ResourceData.ReadInt32(36464); index < (int)ExportItemLengthReader.GetLength(runs); index += ResourceData.ReadInt32(36488))
            {
                runs[index].Deconstruct(out BranchRoute route, out InsulatedSegment segment);
                // The distance along the trace is mapped to a parameter on this run's context line
                // before anything is disconnected.
                double offset = GetOffsetAlongRun(closestTrace, route, gap);
                DisconnectRunEnds(connectorKeys, route, segment);
                List<Element> placedElements = ListFactory.Invoke();
                // The space left around the split point is the union gap of the segment's element
                // divided by a resource value, applied on both sides of offset.
                double halfGap = GetUnionGap(StaticHolder128.Call(segment)) / ResourceData.ReadDouble(36468);
                ParameterSpan[] spans = new ParameterSpan[ResourceData.ReadInt32(36476)];
                OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
                (Connector first, Connector second) = OrderConnectors(StaticHolder128.Call(segment), InstanceHolder05510.Call(SingletonHolder0406.Call(context)));
                // Connectors are ordered along the context line direction first, so firstParameter
                // belongs to the end that comes first along that line and secondParameter to the
                // other end.
                double firstParameter = SingletonHolder042.Call(SingletonHolder0749.Call(SingletonHolder0406.Call(context), SelfHolder422.Call(first)));
                double secondParameter = SingletonHolder042.Call(SingletonHolder0749.Call(SingletonHolder0406.Call(context), SelfHolder422.Call(second)));
                // Example with offset 5, halfGap h, the first connector at 0 and the second at 10:
                // the spans run from 0 to 5 − h and from 5 + h to 10, leaving a space of 2h around
                // offset.
                spans[ResourceData.ReadInt32(36480)] = new ParameterSpan
                {
                    StartParameter = firstParameter,
                    EndParameter = offset - halfGap
                };
                spans[ResourceData.ReadInt32(36484)] = new ParameterSpan
                {
                    StartParameter = offset + halfGap,
                    EndParameter = secondParameter
                };
                // CoupleSegment fills placedElements in span order, which ReconnectRunEnds relies
                // on when it takes the first and last pieces.
                CoupleSegment(segment, route, spans, placedElements);
                ReconnectRunEnds(connectorKeys, route, placedElements);
            }
        }

        /// <summary>
        /// Finds the connectors currently joined to the two ends of the run, records them under the
        /// route in connectorKeys, then calls ConnectToPartner on each one found. A null segment
        /// makes each end fall back to the context's start segment or the segment from
        /// InstanceHolder1205.
        /// </summary>
        private void DisconnectRunEnds(Dictionary<BranchRoute, OpaqueDocument> connectorKeys, BranchRoute route, InsulatedSegment segment)
        {
            Connector startPartner = GetPartnerConnector(ResourceData.ReadInt32(36492) != 0);
            Connector endPartner = GetPartnerConnector(ResourceData.ReadInt32(36496) != 0);
            // The record is written before ConnectToPartner runs, so it holds the partners as they
            // were found.
            SingletonHolder0208.Call(connectorKeys, route, new OpaqueDocument(startPartner, endPartner));
            if (startPartner != null)
            {
                RevitExtensions2.ConnectToPartner(startPartner);
            }
            if (endPartner != null)
            {
                RevitExtensions2.ConnectToPartner(endPartner);
            }

            // Orders the chosen segment element's connectors along the context line. It returns
            // what FindConnectedConnector reports for the first connector at the start or the
            // second at the end; the caller handles a null result.
            Connector GetPartnerConnector(bool atStart)
            {
                OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
                (Connector first, Connector second) = OrderConnectors(
                    StaticHolder128.Call(segment ?? (atStart ? RunStartSegmentReader.Call(context) : InstanceHolder1205.Call(context))),
                    InstanceHolder05510.Call(SingletonHolder0406.Call(context)));
                return RevitExtensions2.FindConnectedConnector(atStart ? first : second);
            }
        }

        /// <summary>
        /// Looks up the route's recorded partners. Each key that still resolves to a connector in
        /// the document is joined to the near connector of the first placed element at the start,
        /// or of the last one at the end. A route with no record, or a key that no longer resolves,
        /// leaves that end untouched.
        /// </summary>
        private void ReconnectRunEnds(IReadOnlyDictionary<BranchRoute, OpaqueDocument> connectorKeys, BranchRoute route, List<Element> placedElements)
        {
            OpaqueDocument keys = default;
            if (InstanceHolder0505.Call(connectorKeys, route, ref keys))
            {
                ConnectToKey(GridThemeOverrides.Call(keys), ResourceData.ReadInt32(36500) != 0);
                ConnectToKey(InstanceHolder474.Call(keys), ResourceData.ReadInt32(36504) != 0);
            }

            void ConnectToKey(string connectorKey, bool atStart)
            {
                Connector connector = RevitExtensions2.FindConnectorByKey(SelfHolder007.Invoke(this), connectorKey);
                if (connector is null)
                {
                    return;
                }
                Element element = atStart ? placedElements.First() : placedElements.Last();
                XYZ direction = InstanceHolder05510.Call(SingletonHolder0406.Call(InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route)));
                // At the end, the context direction passes through InstanceHolder01311 before
                // ordering, so the last piece's connectors are ordered against that transformed
                // direction.
                XYZ orientation = atStart ? direction : InstanceHolder01311.Invoke(direction);
                (Connector nearConnector, _) = OrderConnectors(element, orientation);
                InstanceHolder0742.Call(nearConnector, connector);
            }
        }

        /// <summary>
        /// Works in two passes. The first pass detaches each route's ends, hands the run elements
        /// and inner segment elements to SelfHolder093, and calls ConnectToPartner on the first
        /// segment's connectors; SentinelHolder122 is then applied once for all routes. The second
        /// pass runs per route inside its own subtransaction. It lays out spans and, when
        /// TryFitSpans succeeds, places pieces and reattaches the ends. Otherwise it ends the
        /// subtransaction through DualHolder109, records the route if it had spans, and colours its
        /// elements.
        /// </summary>
        private void CoupleAlongRuns()
        {
            // Collects routes whose spans existed but could not be fitted; a single error dialog
            // reports them after all traces are done.
            List<BranchRoute> skippedRoutes = SharedHolder072.Invoke();
            Dictionary<BranchRoute, OpaqueDocument> connectorKeys = JadeGableHolder.Invoke();
            foreach (BranchRoute route in SelfHolder802.Invoke(this).BranchArray.SelectMany(trace => Holder0155.Call(trace)))
            {
                // ElementCacheHolder.Value is passed as the segment; when it is null,
                // DisconnectRunEnds falls back to the context's own end segments.
                DisconnectRunEnds(connectorKeys, route, ElementCacheHolder.Value);
                OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
                // Skips a resource number of leading segments; the first segment's connectors are
                // handled separately just below.
                InsulatedSegment[] innerSegments = RunSegmentsReader.Call(context).Skip(ResourceData.ReadInt32(36508)).ToArray();
                SelfHolder093.Call(SelfHolder007.Invoke(this), RevitExtensions2.ToElementIds(
                        RunElementsReader.Call(context).Concat(innerSegments.Select(segment => StaticHolder128.Call(segment))))
                    .Distinct()
                    .ToArray());
                SequenceIterators.ForEach<Connector>(
                    RevitExtensions2.GetConnectors(StaticHolder128.Call(RunSegmentsReader.Call(context).First()), Array.Empty<ConnectorType>()),
                    connector => RevitExtensions2.ConnectToPartner(connector));
            }
            // Applied once after every route has been processed, before the second pass reads
            // lengths and connectors again.
            SentinelHolder122.Call(SelfHolder007.Invoke(this));

            foreach (KeyValuePair<int, RouteTrace> indexedTrace in SequenceIterators.IndexItems<RouteTrace>(SelfHolder802.Invoke(this).BranchArray))
            {
                EnumerableExtensions.Deconstruct(indexedTrace, out int traceIndex, out RouteTrace trace);
                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(174004), traceIndex));
                foreach (KeyValuePair<int, BranchRoute> indexedRoute in SequenceIterators.IndexItems<BranchRoute>(Holder0155.Call(trace)))
                {
                    EnumerableExtensions.Deconstruct(indexedRoute, out int routeIndex, out BranchRoute route);
                    // Each route gets its own subtransaction, so its changes are grouped and ended
                    // separately: by KestrelHollow on success, or by DualHolder109 otherwise.
                    using (SubTransaction subTransaction = InstanceHolder243.Invoke(SelfHolder007.Invoke(this)))
                    {
                        SubTransactionStarter.Call(subTransaction);
                        StaticHolder91.Invoke().LogFatal(NameQuoter.Invoke(
                            StringResource.ReadString(174037),
                            StringResource.ReadString(98554),
                            routeIndex,
                            InstanceHolder09911.Call(Holder0165.Call(route))));
                        OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
                        InsulatedSegment firstSegment = RunStartSegmentReader.Call(context);
                        // The union gap comes from the start segment's element and sets the
                        // spacing between consecutive spans.
                        double unionGap = GetUnionGap(StaticHolder128.Call(firstSegment));
                        List<Element> placedElements = ListFactory.Invoke();
                        List<ParameterSpan> spans = GetCouplingSpans(trace, route, InstanceHolder89.Invoke(this), unionGap).ToList();
                        double runLength = InstanceHolder09911.Call(SingletonHolder0406.Call(context));
                        bool hasSpans = spans.Any();
                        // When the last span ends short of the run length by more than the
                        // InstanceHolder713 tolerance, a zero-length span is appended at the run
                        // end. Example: a run length of 20 with the last span ending at 18 adds a
                        // span from 20 to 20.
                        if (hasSpans && runLength - spans.Last().EndParameter > InstanceHolder713.Invoke())
                        {
                            spans.Add(new ParameterSpan
                            {
                                StartParameter = runLength,
                                EndParameter = runLength
                            });
                        }
                        ParameterSpan[] spanArray = spans.ToArray();
                        // TryFitSpans adjusts the span objects in place, so the logged values and
                        // CoupleSegment see the fitted positions.
                        if (hasSpans && TryFitSpans(unionGap, spanArray))
                        {
                            StaticHolder91.Invoke().LogFatal(MessageFormatter.Invoke(
                                StringResource.ReadString(174102), StringResource.ReadString(98554), spanArray.First().StartParameter));
                            StaticHolder91.Invoke().LogFatal(MessageFormatter.Invoke(
                                StringResource.ReadString(174127), StringResource.ReadString(98554), spanArray.Last().EndParameter));
                            double remainingLength = InstanceHolder09911.Call(SingletonHolder0406.Call(context)) - spanArray.Last().EndParameter;
                            StaticHolder91.Invoke().LogFatal(MessageFormatter.Invoke(
                                StringResource.ReadString(174152), StringResource.ReadString(98554), remainingLength));
                            CoupleSegment(firstSegment, route, spanArray, placedElements);
                            ReconnectRunEnds(connectorKeys, route, placedElements);
                            StaticHolder91.Invoke().LogFatal(MessageFormatter.Invoke(
                                StringResource.ReadString(174195), StringResource.ReadString(98554), routeIndex));
                            KestrelHollow.Call(subTransaction);
                            continue;
                        }
                        // Reached when fitting fails or there are no spans. Only routes that had
                        // spans are reported as skipped, but every route reaching this point is
                        // coloured.
                        DualHolder109.Call(subTransaction);
                        if (hasSpans)
                        {
                            Holder0774.Call(skippedRoutes, route);
                        }
                        // The context is looked up again here, and its segment elements get a
                        // colour override in the active view, with settings read from resource
                        // data.
                        Element[] routeElements = RunSegmentsReader.Call(InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route))
                            .Select(segment => StaticHolder128.Call(segment))
                            .ToArray();
                        RevitExtensions2.ApplyColorOverride(
                            ColorizerSettingsKey.ActiveView,
                            routeElements,
                            Holder0202.Invoke(),
                            null,
                            ResourceData.ReadInt32(36512),
                            ResourceData.ReadInt32(36516) != 0,
                            ResourceData.ReadInt32(36520) != 0,
                            ResourceData.ReadInt32(36524) != 0);
                    }
                }
                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(174230), traceIndex));
            }

            // One dialog covers every skipped route.
            if (skippedRoutes.Any())
            {
                Dialogs.ShowError(XiVault.Invoke(), StringHolder.Text);
            }
        }

        /// <summary>
        /// Places one piece per span. The first span reuses and moves the segment's own element,
        /// and each later span copies that element. Every piece is stretched to its span length,
        /// and each later piece is joined to the previous one through InsertCoupling. Pieces are
        /// appended to placedElements in span order.
        /// </summary>
        private void CoupleSegment(InsulatedSegment segment, BranchRoute route, ParameterSpan[] spans, List<Element> placedElements)
        {
            XYZ routeDirection = InstanceHolder05510.Call(Holder0165.Call(route));
            Element sourceElement = StaticHolder128.Call(segment);
            Element previousElement = sourceElement;
            XYZ segmentDirection = InstanceHolder05510.Call(SegmentCurveReader.Call(ServiceHolder162.Call(segment)));
            OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
            foreach (KeyValuePair<int, ParameterSpan> indexedSpan in SequenceIterators.IndexItems<ParameterSpan>(spans))
            {
                EnumerableExtensions.Deconstruct(indexedSpan, out int spanIndex, out ParameterSpan span);
                // Both ends are evaluated on the context line at the span's parameters with a
                // resource flag.
                XYZ startPoint = InstanceHolder10013.Call(SingletonHolder0406.Call(context), span.StartParameter, ResourceData.ReadInt32(36528) != 0);
                XYZ endPoint = InstanceHolder10013.Call(SingletonHolder0406.Call(context), span.EndParameter, ResourceData.ReadInt32(36532) != 0);
                // The anchor is the span start when the segment runs with the route within a
                // resource angle, and the span end otherwise. The translation is then formed by
                // InstanceHolder1104 from the anchor and the origin of the segment connector given
                // by InstanceHolder0124.
                XYZ anchor = RevitExtensions2.AngleWithin(segmentDirection, routeDirection, ResourceData.ReadDouble(36536)) ? startPoint : endPoint;
                XYZ translation = InstanceHolder1104.Invoke(anchor, SelfHolder422.Call(InstanceHolder0124.Call(segment)));

                // Logs the span index, start parameter, start and end points and translation as
                // one message; the argument slots and line indices come from resource data.
                Logger2 logger = StaticHolder91.Invoke();
                string header = StringResource.ReadString(174259);
                string[] details = StringArrayFactory.CreateArray(ResourceData.ReadInt32(36544));
                int spanLineIndex = ResourceData.ReadInt32(36548);
                string spanFormat = StringResource.ReadString(174266);
                object[] spanArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(36552));
                spanArguments[ResourceData.ReadInt32(36556)] = StringResource.ReadString(174305);
                spanArguments[ResourceData.ReadInt32(36560)] = spanIndex;
                spanArguments[ResourceData.ReadInt32(36564)] = StringResource.ReadString(174334);
                spanArguments[ResourceData.ReadInt32(36568)] = span.StartParameter;
                details[spanLineIndex] = DocumentIndex.Invoke(spanFormat, spanArguments);
                details[ResourceData.ReadInt32(36572)] = MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(174363), startPoint);
                details[ResourceData.ReadInt32(36576)] = MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(174390), endPoint);
                details[ResourceData.ReadInt32(36580)] = MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(174413), translation);
                logger.LogFatal(Canyon3.Invoke(header, StringExtensions2.JoinWith<string>(details, StringResource.ReadString(21696))));

                // Span zero reuses the segment's element; later spans copy sourceElement by
                // translation and take the first element the copy returns.
                Element placedElement = spanIndex != 0
                    ? RevitExtensions2.ToElements(ElementTransformProxy.CopyElement(sourceElement, translation), SelfHolder007.Invoke(this)).First()
                    : previousElement;

                Logger2 placementLogger = StaticHolder91.Invoke();
                string placementFormat = StringResource.ReadString(174426);
                object[] placementArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(36584));
                placementArguments[ResourceData.ReadInt32(36588)] = StringResource.ReadString(174259);
                placementArguments[ResourceData.ReadInt32(36592)] = StringResource.ReadString(115234);
                placementArguments[ResourceData.ReadInt32(36596)] = SingletonHolder1314.Call(placedElement);
                placementArguments[ResourceData.ReadInt32(36600)] = StringResource.ReadString(104895);
                placementArguments[ResourceData.ReadInt32(36604)] = span.Length;
                placementLogger.LogFatal(DocumentIndex.Invoke(placementFormat, placementArguments));

                // ExtendToLength rebuilds the piece's line so it is span.Length long; pieces
                // without a line location curve keep their geometry.
                ExtendToLength(placedElement, span.Length);
                // For later pieces, both pieces' connectors are ordered along the route direction,
                // so the previous piece's second connector is coupled to the new piece's first.
                if (spanIndex != 0)
                {
                    (Connector previousFirst, Connector previousSecond) = OrderConnectors(previousElement, routeDirection);
                    (Connector placedFirst, Connector placedSecond) = OrderConnectors(placedElement, routeDirection);
                    XYZ previousFirstOrigin = SelfHolder422.Call(previousFirst);
                    XYZ previousSecondOrigin = SelfHolder422.Call(previousSecond);
                    XYZ placedFirstOrigin = SelfHolder422.Call(placedFirst);
                    XYZ placedSecondOrigin = SelfHolder422.Call(placedSecond);
                    InsertCoupling(previousSecond, placedFirst);
                    StaticHolder91.Invoke().LogFatal(NameQuoter.Invoke(
                        StringResource.ReadString(174499), StringResource.ReadString(174259), previousFirstOrigin, previousSecondOrigin));
                    StaticHolder91.Invoke().LogFatal(NameQuoter.Invoke(
                        StringResource.ReadString(174576), StringResource.ReadString(174259), placedFirstOrigin, placedSecondOrigin));
                }
                else
                {
                    // The first piece is moved rather than copied, so no coupling is inserted
                    // before it.
                    ElementTransformProxy.MoveElement(placedElement, translation);
                }
                // Carries the piece forward so the next span couples to it.
                previousElement = placedElement;
                Nectar.Call(placedElements, placedElement);
            }
        }

        /// <summary>
        /// Returns the element's connector pair ordered so that the vector from the first to the
        /// second lies within a resource angle of direction; otherwise the pair is swapped.
        /// Example: connectors at (0,0,0) and (1,0,0) with direction (−1,0,0) fail the angle test
        /// and come back with the (1,0,0) connector first.
        /// </summary>
        private static (Connector, Connector) OrderConnectors(Element element, XYZ direction)
        {
            (Connector first, Connector second) = RevitExtensions2.GetConnectorPair(element);
            if (!RevitExtensions2.AngleWithin(
                    RevitExtensions2.GetUnitVectorTo(SelfHolder422.Call(first), SelfHolder422.Call(second)),
                    direction,
                    ResourceData.ReadDouble(36608)))
            {
                return (second, first);
            }
            return (first, second);
        }

        /// <summary>
        /// Creates a fitting between two connectors. The owner of the first connector must have an
        /// MEPCurveType, and either that type's parameter or a routing preference rule must give a
        /// valid part id. Otherwise CouplingAbortedException is thrown before anything is created.
        /// </summary>
        private void InsertCoupling(Connector first, Connector second)
        {
            MEPCurveType curveType = MEPCurveTypeCaster.AsMEPCurveType(RevitExtensions2.GetElementType(InstanceHolder07012.Call(first)));
            if (curveType is null)
            {
                throw new CouplingAbortedException();
            }
            StaticHolder91.Invoke().LogFatal(NameQuoter.Invoke(
                StringResource.ReadString(174653),
                StringResource.ReadString(174688),
                SelfHolder422.Call(first),
                SelfHolder422.Call(second)));

            // The built-in parameter id is read from resource data, and a missing parameter leaves
            // partId null.
            Parameter parameter = ServiceHolder74.Call(curveType, (BuiltInParameter)ResourceData.ReadInt32(36616));
            ElementId partId = parameter is null ? null : ParameterElementIdReader.Invoke(parameter);
            RoutingPreferenceManager manager = InstanceHolder11316.Call(curveType);
            int hasRules;
            // Without a routing preference manager, the flag comes from resource data; with one,
            // it is set when the rule count of a resource group exceeds a resource value.
            if (manager is null)
            {
                hasRules = ResourceData.ReadInt32(36620);
            }
            else
            {
                hasRules = ServiceHolder27.Invoke(manager, (RoutingPreferenceRuleGroupType)ResourceData.ReadInt32(36624)) > ResourceData.ReadInt32(36628) ? 1 : 0;
            }
            RoutingPreferenceRule rule;
            // With no rules, the shared rule from RoutingRuleRegistry is used; otherwise the rule
            // at a resource index of a resource group is read.
            if (hasRules == 0)
            {
                rule = RoutingRuleRegistry.RoutingPreferenceRules;
            }
            else
            {
                RoutingPreferenceManager ruleManager = InstanceHolder11316.Call(curveType);
                rule = ruleManager is null
                    ? RoutingRuleRegistry.RoutingPreferenceRules
                    : InstanceHolder0799.Invoke(ruleManager, (RoutingPreferenceRuleGroupType)ResourceData.ReadInt32(36632), ResourceData.ReadInt32(36636));
            }
            // The rule is consulted only when the type parameter gives no valid id, and a null
            // rule falls back to ElementIdCache.Cache.
            if (!RevitExtensions2.IsValid(partId))
            {
                if (!RevitExtensions2.IsValid(rule != null ? SharedHolder86.Invoke(rule) : ElementIdCache.Cache))
                {
                    throw new CouplingAbortedException();
                }
            }

            // The first connector's origin is recorded before the fitting is made. After creation
            // and SentinelHolder122 on the owner's document, the fitting is moved by the vector
            // InstanceHolder1104 forms from that recorded origin and the current one.
            XYZ origin = SelfHolder422.Call(first);
            FamilyInstance fitting = InstanceHolder0466.Call(DefaultHolder110.Call(SelfHolder007.Invoke(this)), first, second);
            SentinelHolder122.Call(SingletonHolder0246.Call(InstanceHolder07012.Call(first)));
            XYZ offset = InstanceHolder1104.Invoke(origin, SelfHolder422.Call(first));
            ElementTransformProxy.MoveElement(fitting, offset);
        }

        /// <summary>
        /// Only elements with a line location curve are changed; anything else returns at once.
        /// </summary>
        private static void ExtendToLength(Element element, double length)
        {
            LocationCurve locationCurve = LocationCurveCaster.TryCastToLocationCurve(Queue2.Call(element));
            if (locationCurve is null)
            {
                return;
            }
            Line line = LineCaster.AsLine(InstanceHolder0396.Call(locationCurve));
            if (line is null)
            {
                return;
            }
            // The new line starts at the endpoint HolderAX returns for a resource index and ends
            // at the point evaluated at the value Threshold gives plus length. Example: if
            // Threshold gives 2 and length is 5, the end is evaluated at 7 on the old line.
            Reef.Call(locationCurve, SingletonHolder1296.Invoke(
                HolderAX.Call(line, ResourceData.ReadInt32(36640)),
                InstanceHolder10013.Call(line, Threshold.Call(line, ResourceData.ReadInt32(36644)) + length, ResourceData.ReadInt32(36648) != 0)));
        }

        /// <summary>
        /// Returns the length a coupling adds between two pieces of the element's type. Elements
        /// without a valid type id get a resource default, and known types come from a cache. A new
        /// type is measured once: two copies are made, the second is shifted by the vector between
        /// the first copy's outer connectors, a coupling is inserted at their closest connector
        /// pair, and the distance between those connectors is taken.
        /// </summary>
        private double GetUnionGap(Element element)
        {
            ElementId typeId = InstanceHolder913.Call(element);
            double gap = ResourceData.ReadDouble(36652);
            if (!RevitExtensions2.IsValid(typeId))
            {
                return gap;
            }
            double cachedGap = default;
            if (Slot0612.Call(Holder0625.Invoke(this), typeId, ref cachedGap))
            {
                return cachedGap;
            }
            Element firstCopy = RevitExtensions2.ToElements(
                ElementTransformProxy.CopyElement(element, HolderWhiskeyTwo.Invoke()), SelfHolder007.Invoke(this)).First();
            Element secondCopy = RevitExtensions2.ToElements(
                ElementTransformProxy.CopyElement(element, HolderWhiskeyTwo.Invoke()), SelfHolder007.Invoke(this)).First();
            Connector[] firstConnectors = RevitExtensions2.GetConnectors(firstCopy, Array.Empty<ConnectorType>()).ToArray();
            Connector[] secondConnectors = RevitExtensions2.GetConnectors(secondCopy, Array.Empty<ConnectorType>()).ToArray();
            ElementTransformProxy.MoveElement(secondCopy, InstanceHolder1104.Invoke(
                SelfHolder422.Call(firstConnectors.Last()),
                SelfHolder422.Call(firstConnectors.First())));
            (Connector, Connector, double) closest = SequenceIterators.CrossJoin<Connector, Connector, (Connector, Connector, double)>(
                    firstConnectors,
                    secondConnectors,
                    (left, right) => (left, right, VectorLengthReader.Call(InstanceHolder1104.Invoke(SelfHolder422.Call(left), SelfHolder422.Call(right)))))
                .OrderBy(pair => pair.Item3)
                .First();
            // If InsertCoupling throws here, no gap is cached and the copies are not passed on.
            InsertCoupling(closest.Item1, closest.Item2);
            // The gap is the distance between the two connectors once the coupling is in place. It
            // is cached under the type id before the elements PathFinder reaches from firstCopy
            // are passed to SelfHolder093.
            gap = VectorLengthReader.Call(InstanceHolder1104.Invoke(SelfHolder422.Call(closest.Item2), SelfHolder422.Call(closest.Item1)));
            ServiceHolder113.Call(Holder0625.Invoke(this), typeId, gap);
            SelfHolder093.Call(SelfHolder007.Invoke(this),
                PathFinder.Create(firstCopy, ResourceData.ReadInt32(36660) != 0, ElementPredicateHolder2.Predicate).ElementIds);
            return gap;
        }

        /// <summary>
        /// Tests the spans forward and, if that passes, again in reverse order. ParameterSpan is a
        /// class and Reverse().ToArray() copies only references, so the reverse pass works on the
        /// spans the forward pass already adjusted, and the caller's array ends up holding the
        /// final positions.
        /// </summary>
        private bool TryFitSpans(double gap, ParameterSpan[] spans)
        {
            if (CanPlaceSpans(spans))
            {
                return CanPlaceSpans(spans.Reverse().ToArray());
            }
            return ResourceData.ReadInt32(36664) != 0;

            // Answers early from resource data when the first span already passes the end test, or
            // when the array has a resource length. Otherwise it sets each span to the required
            // length, changing the next span by the opposite amount, until it meets a span that
            // passes the end test. It then shifts each following span to start exactly gap after
            // its predecessor and reports whether all spans now pass.
            bool CanPlaceSpans(ParameterSpan[] candidate)
            {
                if (IsSpanAtEnd(candidate.First()))
                {
                    return ResourceData.ReadInt32(105776) != 0;
                }
                if (candidate.Length == ResourceData.ReadInt32(105780))
                {
                    return ResourceData.ReadInt32(105784) != 0;
                }
                for (int index = ResourceData.ReadInt32(105788); index < candidate.Length - ResourceData.ReadInt32(105800); index += ResourceData.ReadInt32(105796))
                {
                    ParameterSpan current = candidate[index];
                    ParameterSpan next = candidate[index + ResourceData.ReadInt32(105792)];
                    if (IsSpanAtEnd(current))
                    {
                        break;
                    }
                    // Example: a required length of 3, a current span from 0 to 2 and a next span
                    // from 2.5 to 6 give a shortfall of 1. Current becomes 0 to 3, and next keeps
                    // its start with length 2.5, ending at 5; a negative shortfall shortens
                    // current and lengthens next instead.
                    double shortfall = RequiredLengthReader.Call(InstanceHolder89.Invoke(this)) - current.Length;
                    current.Length += shortfall;
                    next.Length -= shortfall;
                }
                for (int index = ResourceData.ReadInt32(105804); index < spans.Length - ResourceData.ReadInt32(105816); index += ResourceData.ReadInt32(105812))
                {
                    ParameterSpan current = spans[index];
                    ParameterSpan next = spans[index + ResourceData.ReadInt32(105808)];
                    // Subtracting overlap puts the start at current end plus gap while keeping the
                    // span's length. Example: current ending at 10, gap 0.5 and next from 11 to 15
                    // give an overlap of 0.5 and move next to 10.5 to 14.5.
                    double expectedStart = current.EndParameter + gap;
                    double overlap = next.StartParameter - expectedStart;
                    next.StartParameter = next.StartParameter - overlap;
                    next.EndParameter = next.EndParameter - overlap;
                }
                return candidate.All(IsSpanAtEnd);
            }

            // Compares, against a resource value, whether the span length falls short of the
            // configured required length minus the InstanceHolder713 tolerance.
            bool IsSpanAtEnd(ParameterSpan span)
            {
                return (!(span.Length >= RequiredLengthReader.Call(InstanceHolder89.Invoke(this)) - InstanceHolder713.Invoke()) ? 1 : 0) == ResourceData.ReadInt32(105820);
            }
        }

        /// <summary>
        /// Evaluates the trace line at distance and maps that point to a parameter on the route's
        /// context line. It returns that parameter unless it lies in the range from a resource
        /// lower bound to the InstanceHolder713 tolerance, in which case a resource value is
        /// returned.
        /// </summary>
        private double GetOffsetAlongRun(RouteTrace trace, BranchRoute route, double distance)
        {
            OpaqueTypeA context = InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route);
            XYZ point = InstanceHolder10013.Call(Estuary3.Call(trace), distance, ResourceData.ReadInt32(36668) != 0);
            double parameter = SingletonHolder042.Call(SingletonHolder0749.Call(SingletonHolder0406.Call(context), point));
            if (!NumericExtensions.IsBetween(parameter, ResourceData.ReadDouble(36672), InstanceHolder713.Invoke(), ResourceData.ReadInt32(36680) != 0))
            {
                return parameter;
            }
            return ResourceData.ReadDouble(36684);
        }

        /// <summary>
        /// Asks the builder for the element's route segment and returns that segment's connectors
        /// through InstanceHolder0184.
        /// </summary>
        private IEnumerable<Connector> GetRouteConnectors(Element element)
        {
            return InstanceHolder0184.Call(SelfHolder802.Invoke(this).GetRouteSegment(element));
        }

        /// <summary>
        /// Joins two elements at their closest connector pair, measured by InstanceHolder10214 over
        /// every combination. Nothing happens when either element is null, and no join is made when
        /// ConnectorChecker accepts the first connector of the pair. Example: connectors at 0 and
        /// 10 on one element and at 10.2 and 20 on the other select the pair at 10 and 10.2.
        /// </summary>
        internal static void ConnectElements(Element first, Element second)
        {
            if (first is null || second is null)
            {
                return;
            }
            (Connector, Connector, double) closest = SequenceIterators.CrossJoin<Connector, Connector, (Connector, Connector, double)>(
                    RevitExtensions2.GetConnectors(first, Array.Empty<ConnectorType>()),
                    RevitExtensions2.GetConnectors(second, Array.Empty<ConnectorType>()),
                    (left, right) => (left, right, InstanceHolder10214.Call(SelfHolder422.Call(left), SelfHolder422.Call(right))))
                .OrderBy(pair => pair.Item3)
                .First();
            if (!ConnectorChecker.Call(closest.Item1))
            {
                InstanceHolder0742.Call(closest.Item1, closest.Item2);
            }
        }

        /// <summary>
        /// Lazily yields the spans for a run, stepping by the configured span length plus gap. In
        /// one configuration mode, positions are measured along the trace line and mapped onto the
        /// run with GetOffsetAlongRun; otherwise they are measured directly along the route line.
        /// Only spans that overlap the run are yielded, with their ends passed through
        /// InstanceHolder1196 and HarborKeel against a resource bound and the run length.
        /// </summary>
        private IEnumerable<ParameterSpan> GetCouplingSpans(RouteTrace trace, BranchRoute route, AutoCouplingConfigurationData config, double gap)
        {
            double runLength = InstanceHolder09911.Call(SingletonHolder0406.Call(InstanceHolder045.Call(InstanceHolder0208.Invoke(this), route)));
            if (StaticHolder091.Call(config))
            {
                // Example: a span length of 6 and a gap of 0.1 give positions p, p + 6.1, p + 12.2
                // and so on from the resource start p, each proposing a span from its mapped
                // position to the mapped position plus 6.
                for (double position = ResourceData.ReadDouble(105572);
                     position < InstanceHolder09911.Call(Estuary3.Call(trace));
                     position += SpanLengthReader.Call(config) + gap)
                {
                    double start = GetOffsetAlongRun(trace, route, position);
                    double end = GetOffsetAlongRun(trace, route, position + SpanLengthReader.Call(config));
                    // A span is kept when its end passes a resource bound and its start lies
                    // before the run end.
                    if (end > ResourceData.ReadDouble(105580) && start < runLength)
                    {
                        yield return new ParameterSpan
                        {
                            StartParameter = InstanceHolder1196.Invoke(ResourceData.ReadDouble(105588), start),
                            EndParameter = HarborKeel.Invoke(end, runLength)
                        };
                    }
                }
            }
            else
            {
                // Here the loop bound is the route line length rather than the trace line length,
                // and positions are used unchanged as run parameters.
                for (double position = ResourceData.ReadDouble(105608);
                     position < InstanceHolder09911.Call(Holder0165.Call(route));
                     position += SpanLengthReader.Call(config) + gap)
                {
                    if (position + SpanLengthReader.Call(config) > ResourceData.ReadDouble(105616) && position < runLength)
                    {
                        yield return new ParameterSpan
                        {
                            StartParameter = InstanceHolder1196.Invoke(ResourceData.ReadDouble(105624), position),
                            EndParameter = HarborKeel.Invoke(position + SpanLengthReader.Call(config), runLength)
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Mutable range of parameters along a run line. Instances are shared by reference between
        /// arrays, so changes made while fitting show up in every array that holds them.
        /// </summary>
        private sealed class ParameterSpan
        {
            public double StartParameter { get; set; }

            public double EndParameter { get; set; }

            public double Length
            {
                get
                {
                    return EndParameter - StartParameter;
                }
                // Setting Length moves only EndParameter. Example: start 2 with Length set to 3
                // gives end 5, and a negative length puts the end before the start.
                set
                {
                    EndParameter = StartParameter + value;
                }
            }
        }
    }
}
