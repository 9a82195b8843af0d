/*
 * Runs a Revit command that joins fabrication parts through their connectors, using two picks and
 * then several transactions. The first pick admits source elements through IsPlainElement and
 * HasConnectableConnector; fabrication parts attached to those sources that pass IsBeyondTolerance
 * become the only elements the second pick accepts. For each source part, picked candidates with a
 * connector attached to it become entries through BuildConnectionEntry, and their ids go into a
 * processedIds set shared across source parts. Each non-empty set of entries then runs through
 * three transactions in order, the last joining pairs in ConnectCheckedPairs.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
#endregion


namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    sealed class FabricationConnectCommand : ExternalCommandBase
    {
        /// <summary>
        /// Button text, names, help links and the icon are read from holders and resource stores
        /// each time they are accessed, not held as literals.
        /// </summary>
        protected override string ButtonText => StaticHolder1203.Get();

        protected override string DisplayName => SlotHolder051.Get();

        protected override string ExtendedHelpUrl => StringResource.ReadString(270464);

        public override string HelpUrl => StringResource.ReadString(270505);

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(270618));

        /// <summary>
        /// How far apart two connectors may be and still be joined; kept between sessions and
        /// edited through InputBoxCommand.
        /// </summary>
        internal static Setting<double> ConnectTolerance { get; } = new Setting<double>(nameof(FabricationConnectCommand) + nameof(ConnectTolerance));

        /// <summary>
        /// Either failed pick returns early with a stored Result value, so no transaction starts
        /// unless both picks succeed.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument activeUIDocument = StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData));
            Document document = SingletonHolder0246.Invoke(DocumentAccessor.Invoke(commandData));
            // Read once and captured by the lambdas below, so both picks and all tolerance tests
            // use the same value.
            double tolerance = InstanceHolder08611.Invoke(SingletonHolder0839.Get());

            // The predicate array is sized by a stored count, and the slots filled next come from
            // stored indices, which must lie inside that size.
            Predicate<Element>[] sourcePredicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(56964));
            sourcePredicates[ResourceData.ReadInt32(56968)] = IsPlainElement;
            sourcePredicates[ResourceData.ReadInt32(56972)] = element => HasConnectableConnector(element, tolerance);
            CategorySelectionFilter sourceFilter = new CategorySelectionFilter(sourcePredicates);
            FennelSlot.Invoke(sourceFilter, ResourceData.ReadInt32(56976) != 0);
            if (!ElementPicker.TryPickElements(sourceFilter, activeUIDocument, ResourceData.ReadInt32(56980) != 0, StatusBarModel.Get(), out IEnumerable<Element> sourceElements, null, ResourceData.ReadInt32(56984) != 0, ResourceData.ReadInt32(56988) != 0))
                return (Result)ResourceData.ReadInt32(56992);

            // Cast throws InvalidCastException if any picked element is not a FabricationPart, so
            // the source filter must admit only such elements.
            FabricationPart[] fabricationParts = sourceElements.Cast<FabricationPart>().ToArray();

            // ToHashSet forces the query here, so the set of allowed targets is fixed before the
            // second pick and each filter test is a hash lookup.
            HashSet<ElementId> targetIds = EnumerableExtensions.ToHashSet(RevitExtensions2.ToElementIds(fabricationParts
                .SelectMany(x => RevitExtensions2.GetConnectedElements(x, ConnectorPredicateHolder.ConnectorPredicate))
                .OfType<FabricationPart>()
                .Where(x => InstanceHolder05911.Invoke(x))
                .Where(x => IsBeyondTolerance(x, tolerance))));

            Predicate<Element>[] targetPredicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(56996));
            // Only elements whose id is in targetIds pass this filter.
            targetPredicates[ResourceData.ReadInt32(57000)] = element => HostSetContains.Invoke(targetIds, SingletonHolder1314.Invoke(element));
            if (!ElementPicker.TryPickElements(new CategorySelectionFilter(targetPredicates), activeUIDocument, ResourceData.ReadInt32(57004) != 0, InstanceHolder0294.Get(), out IEnumerable<Element> targetElements, null, ResourceData.ReadInt32(57008) != 0, ResourceData.ReadInt32(57012) != 0))
                return (Result)ResourceData.ReadInt32(57016);

            (ElementId Id, FabricationPart Part, Connector[] Connectors)[] candidates = targetElements
                .Cast<FabricationPart>()
                .Select(x => (SingletonHolder1314.Invoke(x), x, RevitExtensions2.GetConnectors(x).ToArray()))
                .ToArray();

            // Shared by every pass of the loop; WithEach adds each candidate id as it passes, and
            // the membership test is compared with a stored flag, so what a later source part sees
            // depends on earlier ones.
            HashSet<ElementId> processedIds = InstanceHolder139.Get();
            FabricationPart[] parts = fabricationParts;
            for (int index = ResourceData.ReadInt32(57020); index < FabricationPartLengthReader.GetLength(parts); index += ResourceData.ReadInt32(57028))
            {
                // ToArray on the entries query makes WithEach run now, so processedIds is updated
                // before the next source part is examined.
                FabricationPart part = parts[index];

                (FabricationPart Part, Connector Connector, Connector Opposite, XYZ Origin, string ConnectedKey)[] entries = SequenceIterators.WithEach(
                        candidates
                            .Where(candidate => (HostSetContains.Invoke(processedIds, candidate.Id) ? 1 : 0) == ResourceData.ReadInt32(109504))
                            .Where(candidate => candidate.Connectors.Any(connector => IsConnectorToPart(connector, part))),
                        candidate => HashSetAdder.Invoke(processedIds, candidate.Id))
                    .Select(candidate => BuildConnectionEntry(candidate.Part, candidate.Connectors, part))
                    .ToArray();

                if (!EnumerableExtensions.IsEmpty(entries))
                {
                    // The pairs are built only after this transaction, so FindConnectorByKey
                    // resolves each target in the document as it then stands, using the key
                    // captured in BuildConnectionEntry beforehand.
                    RevitExtensions2.Transact(document, StringResource.ReadString(270669),
                        () => SequenceIterators.ForEach(entries, entry => Monitor.Invoke(document, SingletonHolder1314.Invoke(entry.Part))));

                    (Connector Connector, Connector Target, double Offset)[] pairs = entries
                        .Select(entry => (entry.Opposite,
                            RevitExtensions2.FindConnectorByKey(document, entry.ConnectedKey),
                            InstanceHolder10214.Invoke(StaticHolder1134.Invoke(Slot0202.Invoke(entry.Opposite)), entry.Origin)))
                        .ToArray();

                    // Each pair's offset is InstanceHolder10214 applied to the opposite
                    // connector's point and the entry origin; SingletonHolder0719 gets the source
                    // part, that connector and the offset.
                    RevitExtensions2.Transact(document, StringResource.ReadString(270702),
                        () => SequenceIterators.ForEach(pairs, pair => SingletonHolder0719.Invoke(part, pair.Connector, pair.Offset, ResourceData.ReadInt32(109532) != 0)));

                    // Read afresh for every source part and passed by value, so a change made
                    // inside ConnectCheckedPairs does not carry over to the next part.
                    bool modified = ResourceData.ReadInt32(57024) != 0;
                    RevitExtensions2.Transact(document, StringResource.ReadString(270717),
                        () => ConnectCheckedPairs(part, pairs, modified));
                }
            }
            return (Result)ResourceData.ReadInt32(57032);
        }

        /// <summary>
        /// Elements of the one stored category pass only when their IsFabricatedOrAccessory result
        /// matches a stored flag; every other category gets a fixed stored answer.
        /// </summary>
        private static bool IsPlainElement(Element element)
        {
            if ((int)RevitExtensions2.GetBuiltInCategory(element) == ResourceData.ReadInt32(109480))
                return (RevitExtensions2.IsFabricatedOrAccessory(element) ? 1 : 0) == ResourceData.ReadInt32(109484);
            return ResourceData.ReadInt32(109488) != 0;
        }

        /// <summary>
        /// The element is cast again for each connector; the result is true as soon as one
        /// connector that passes both checks also passes IsWithinTolerance.
        /// </summary>
        private static bool HasConnectableConnector(Element element, double tolerance)
        {
            return RevitExtensions2.GetConnectors(element)
                .Where(connector => ConnectorChecker.Invoke(connector))
                .Where(connector => HostConnectorMatcher.Invoke(FabricationPartCaster.CastToFabricationPart(element), connector))
                .Any(connector => IsWithinTolerance(connector, tolerance));
        }

        /// <summary>
        /// Despite the name, this returns whether "diameter exceeds tolerance" equals a stored
        /// flag; a connection that is not a fabrication part, or fails InstanceHolder05911, gets a
        /// fixed stored answer.
        /// </summary>
        private static bool IsWithinTolerance(Connector connector, double tolerance)
        {
            FabricationPart connectedPart = FabricationPartCaster2.TryCast(RevitExtensions2.GetConnectedElement(connector));
            if (connectedPart != null && InstanceHolder05911.Invoke(connectedPart))
                return (!(RevitExtensions2.GetDiameter(connectedPart, ViewHolder.CurrentView) <= tolerance) ? 1 : 0) == ResourceData.ReadInt32(109492);
            return ResourceData.ReadInt32(109496) != 0;
        }

        /// <summary>
        /// With diameter 0.5 and tolerance 0.25, 0.5 &lt;= 0.25 is false, so the test yields 1 and
        /// is compared with the stored value; a NaN diameter also yields 1.
        /// </summary>
        private static bool IsBeyondTolerance(FabricationPart part, double tolerance)
        {
            return (!(RevitExtensions2.GetDiameter(part, ViewHolder.CurrentView) <= tolerance) ? 1 : 0) == ResourceData.ReadInt32(109500);
        }

        /// <summary>
        /// An unconnected connector gets a stored answer; otherwise the match is by element id.
        /// </summary>
        private static bool IsConnectorToPart(Connector connector, FabricationPart part)
        {
            Element connectedElement = RevitExtensions2.GetConnectedElement(connector);
            if (connectedElement == null)
                return ResourceData.ReadInt32(109508) != 0;
            return RevitExtensions2.HaveSameId(connectedElement, part);
        }

        /// <summary>
        /// The connector array must be long enough for the stored indices or indexing throws; which
        /// connector is kept and which one's partner becomes opposite depends on whether the first
        /// indexed connector is attached to part.
        /// </summary>
        private static (FabricationPart, Connector, Connector, XYZ, string) BuildConnectionEntry(FabricationPart candidatePart, Connector[] connectors, FabricationPart part)
        {
            Connector opposite;
            Connector connector;
            if (IsConnectorToPart(connectors[ResourceData.ReadInt32(109512)], part))
            {
                opposite = RevitExtensions2.FindConnectedConnector(connectors[ResourceData.ReadInt32(109516)]);
                connector = connectors[ResourceData.ReadInt32(109520)];
            }
            else
            {
                connector = connectors[ResourceData.ReadInt32(109524)];
                opposite = RevitExtensions2.FindConnectedConnector(connectors[ResourceData.ReadInt32(109528)]);
            }
            XYZ origin = StaticHolder1134.Invoke(Slot0202.Invoke(connector));
            Connector connected = RevitExtensions2.FindConnectedConnector(connector);
            // The key is null when nothing is connected, and ConnectCheckedPairs later skips that
            // pair because its target stays null.
            string connectedKey = connected == null ? null : RevitExtensions2.GetConnectorKey(connected);
            return (candidatePart, connector, opposite, origin, connectedKey);
        }

        /// <summary>
        /// Pairs whose target could not be found again are skipped.
        /// </summary>
        private static void ConnectCheckedPairs(FabricationPart part, (Connector Connector, Connector Target, double Offset)[] pairs, bool modified)
        {
            foreach ((Connector Connector, Connector Target, double Offset) pair in pairs.Where(item => item.Target != null))
            {
                if (!modified)
                {
                    // While modified is false, the part is realigned when InstanceHolder10214 of
                    // the two connectors' values exceeds the InstanceHolder0927 threshold;
                    // modified is then reset from a stored flag, which decides whether later pairs
                    // can realign again.
                    if (InstanceHolder10214.Invoke(SelfHolder422.Invoke(pair.Target), SelfHolder422.Invoke(pair.Connector)) > InstanceHolder0927.Get())
                    {
                        PartRealigner.Realign(part, InstanceHolder1104.Get(SelfHolder422.Invoke(pair.Target), SelfHolder422.Invoke(pair.Connector)));
                        modified = ResourceData.ReadInt32(109536) != 0;
                    }
                }
                // Runs for every pair with a target, whether or not a realignment happened.
                InstanceHolder0742.Invoke(pair.Connector, pair.Target);
            }
        }
    }
}
