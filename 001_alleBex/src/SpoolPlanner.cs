/*
 * Groups connected fabrication parts in a view into spools that stay within a configured box size
 * and a length bound. BuildSpool resets the per-run state (services, default level, part registry,
 * length cache, results) and calls CollectSpools. CollectSpools runs TryCreateSpool from a start
 * part, then recurses into each included part found beyond the boundary connectors left in the
 * frontier list. TryCreateSpool grows a list of entries one connector at a time, re-checks the
 * limits each round, and trims the last part when they are exceeded; accepted groups go to
 * GeneratedSpools. The registry is shared by all steps so that handled parts are skipped.
 * TakeNextSpool hands results out afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed partial class SpoolPlanner
    {
        /// <summary>
        /// Configured maximum dimensions, stored as a rank-sorted BoxSize.
        /// </summary>
        private readonly BoxSize _maxSize;

        /// <summary>
        /// The configured weight value. IsLimitExceeded compares it with the summed part lengths in
        /// feet.
        /// </summary>
        private readonly double _maxWeight;

        private UIDocument _uiDocument;
        private Document _document;
        private View _currentView;
        /// <summary>
        /// Created anew by each BuildSpool and shared by the traversal, the followers and the
        /// restart search.
        /// </summary>
        private PartRegistry _goAround;
        private int _generatedSpoolCount;

        private IList<FabricationService> _allServices;
        private ElementId _defaultLevelId;
        /// <summary>
        /// Maps a part type id to the centerline length of a sample straight of that type. It is
        /// reset per run and filled by IsFullLengthPart.
        /// </summary>
        private Dictionary<ElementId, double> _maxLengths;
        private readonly bool _fullLengthToSpool;
        /// <summary>
        /// Spools in the order they were accepted; TakeNextSpool walks through them with the
        /// current index.
        /// </summary>
        private List<Element[]> _generatedSpools;
        private int _currentSpoolIndex;

        public SpoolPlanner(alleBex.Mechanical.Revit.Spooling.PredictiveSpoolConfigurationData configuration)
        {
            // The three maximums are passed through BoxSize, so their order in the configuration
            // does not affect the later fit checks.
            _maxSize = new BoxSize(configuration.MaxLength, configuration.MaxWidth, configuration.MaxHeight);
            _maxWeight = configuration.MaxWeight;
            _fullLengthToSpool = configuration.SpoolFullLengthParts;
        }

        private BoxSize MaxSize => _maxSize;

        private double MaxWeight => _maxWeight;

        private UIDocument UiDocument { get => _uiDocument; set => _uiDocument = value; }
        private Document Document { get => _document; set => _document = value; }
        private View CurrentView { get => _currentView; set => _currentView = value; }
        private PartRegistry GoAround { get => _goAround; set => _goAround = value; }
        public int GeneratedSpoolCount { get => _generatedSpoolCount; private set => _generatedSpoolCount = value; }

        private IList<FabricationService> AllServices { get => _allServices; set => _allServices = value; }
        private ElementId DefaultLevelId { get => _defaultLevelId; set => _defaultLevelId = value; }
        private Dictionary<ElementId, double> MaxLengths { get => _maxLengths; set => _maxLengths = value; }
        private bool FullLengthToSpool => _fullLengthToSpool;
        private List<Element[]> GeneratedSpools { get => _generatedSpools; set => _generatedSpools = value; }
        private int CurrentSpoolIndex { get => _currentSpoolIndex; set => _currentSpoolIndex = value; }

        /// <summary>
        /// Retrieves the next generated spool.
        /// </summary>
        /// <returns>An array of Elements representing the next spool in the queue, or an empty array if no spools remain.</returns>
        public Element[] TakeNextSpool()
        {
            // GeneratedSpools is null until a BuildSpool gets past the level check. Calling this
            // earlier throws once the Count check is reached.
            if (CurrentSpoolIndex >= ResourceData.ReadInt32(54092) && CurrentSpoolIndex < GeneratedSpools.Count)
            {
                var spools = GeneratedSpools;
                var index = CurrentSpoolIndex;
                // The index moves on by a stored step before the spool at the old index is
                // returned.
                CurrentSpoolIndex = index + ResourceData.ReadInt32(54096);
                return spools[index];
            }

            // Array.Empty returns a shared, cached zero-length array.
            return Array.Empty<Element>();
        }

        /// <summary>
        /// Organizes and processes fabrication parts into spools
        /// </summary>
        /// <param name="element">The fabrication element to process</param>
        /// <param name="connector">The connector to use for connections</param>
        /// <param name="view">The view to use for processing</param>
        /// <param name="uiDocument">The UI document</param>
        public void BuildSpool(Element element, Connector connector, View view, UIDocument uiDocument)
        {
            UiDocument = uiDocument;
            Document = UiDocument.Document;
            CurrentView = view;
            // IsFullLengthPart searches these services for a straight button that matches a part's
            // type.
            AllServices = FabricationConfiguration.GetFabricationConfiguration(Document).GetAllLoadedServices();
            // The level becomes the host level of the sample parts created in IsFullLengthPart.
            DefaultLevelId = GetDefaultLevelId();

            // Without a level the run stops before the results are reset, so the spools of an
            // earlier run stay available to TakeNextSpool.
            if (DefaultLevelId == ElementId.InvalidElementId)
            {
                return;
            }

            MaxLengths = new Dictionary<ElementId, double>();
            // The registry takes a snapshot of the parts in the view at this point. Parts added
            // later are treated as outside it.
            GoAround = new PartRegistry(Document, CurrentView.Id, ResourceData.ReadInt32(54100) != 0);

            GeneratedSpoolCount = ResourceData.ReadInt32(54104);
            GeneratedSpools = new List<Element[]>();
            CurrentSpoolIndex = ResourceData.ReadInt32(54108);
            CollectSpools(connector, element);
        }

        private void CollectSpools(Connector connector, Element element)
        {
            // Every recursive call goes through this guard, so an unconnected or ownerless
            // connector ends a branch.
            if (connector == null || element == null)
            {
                return;
            }

            // TryCreateSpool fills this list. The entries left in it afterwards are the boundary
            // connectors where the spool stopped.
            var connectors = new List<ConnectorEntry>();
            var spoolCreated = TryCreateSpool(connectors, connector, element);
            // GeneratedSpoolCount is updated here, apart from GeneratedSpools, by comparing the
            // 0/1 creation flag unsigned against a stored value.
            GeneratedSpoolCount += (uint)(spoolCreated ? 1 : 0) > (uint)ResourceData.ReadInt32(54112) ? 1 : 0;

            // Each boundary connector is followed to what it touches. If that part is still
            // included, recursion starts a new spool there. Recursion depth grows with the number
            // of spools chained in a network.
            for (var index = ResourceData.ReadInt32(54116); index < connectors.Count; index += ResourceData.ReadInt32(54120))
            {
                if (connectors[index] != null)
                {
                    var owned = connectors[index].Connector;
                    var connected = owned == null ? null : RevitExtensions2.FindConnectedConnector(owned);
                    if (connected != null && GoAround.IsPartIncluded(connected.Owner))
                    {
                        CollectSpools(connected, connected.Owner);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the connected parts starting at the given element into a spool.
        /// </summary>
        /// <param name="connectors">Collection of all connected components.</param>
        /// <param name="connector">The connector used in this operation.</param>
        /// <param name="element">The fabrication element to process.</param>
        /// <returns><c>true</c> if a spool was generated; otherwise, <c>false</c>.</returns>
        private bool TryCreateSpool(List<ConnectorEntry> connectors, Connector connector, Element element)
        {
            // A part already handled, or not in the view snapshot, yields no spool and leaves the
            // frontier empty.
            if (!GoAround.IsPartIncluded(element))
            {
                return ResourceData.ReadInt32(54124) != 0;
            }

            var done = ResourceData.ReadInt32(54128) != 0;
            var limitReached = ResourceData.ReadInt32(54132) != 0;
            var index = ResourceData.ReadInt32(54136);
            // The group starts with the start element. Each later round appends the part reached
            // through the frontier.
            var entries = new List<ElementEntry> { new ElementEntry(element) };

            while (!done)
            {
                #region · Check MaxLength reached or not ·
                // All entries, including the part added in the last round, are measured again each
                // round.
                limitReached = IsLimitExceeded(entries);
                if (limitReached)
                {
                    // Over the limit, the last part may be dropped, but only if enough entries
                    // exist, the group does not end in a straight whose tap belongs to it, and the
                    // last part is not a tap. Otherwise the loop finishes after this round.
                    if (entries.Count > ResourceData.ReadInt32(54140) && !EndsWithTappedStraight(entries))
                    {
                        var lastPart = entries.Last().Element as FabricationPart;
                        if (lastPart == null || !lastPart.IsATap())
                        {
                            // The dropped part has not been marked excluded yet, because exclusion
                            // happens further down and this branch skips it. It therefore stays
                            // available to a later spool.
                            entries.RemoveAt(entries.Count - ResourceData.ReadInt32(54144));
                            limitReached = ResourceData.ReadInt32(54148) != 0;
                            // The search resumes after the current frontier index. Element and
                            // connector are overwritten with the restart candidate.
                            if (TryGetRestartConnector(ref index, connectors, out element, out connector))
                            {
                                entries.Add(new ElementEntry(element));
                                continue;
                            }

                            done = ResourceData.ReadInt32(54152) != 0;
                            continue;
                        }
                    }

                    done = ResourceData.ReadInt32(54156) != 0;
                }
                #endregion

                var nextConnectors = new List<ConnectorEntry>();
                var subsequentElements = new List<Element>();

                // The arrival connector's id filters the element's connectors. For the start
                // element it is the connector given to BuildSpool, which is why CollectSpools
                // rejects a null connector.
                CollectConnectors(element, connector.Id, nextConnectors, subsequentElements);
                // The connector just followed is swapped for the element's onward connectors,
                // keeping the frontier depth-first. With frontier [A, B] and index 0, an element
                // with onward connectors C and D gives [C, D, B]. In the first round the list is
                // empty and the index equals Count, so nothing is removed.
                ReplaceConnectors(connectors, index, nextConnectors);

                #region · Operationals ·
                // Taps passed through in CollectConnectors join the group as entries.
                subsequentElements.ForEach(subsequent => entries.Add(new ElementEntry(subsequent)));
                // Marking parts here keeps IsPartIncluded from letting the same parts into another
                // spool or into a recursion start.
                GoAround.ExcludePart(element.Id);
                GoAround.ExcludePart(subsequentElements);
                #endregion

                if (!done)
                {
                    // startOnly is set by comparing the entry count with a stored value.
                    if (TryGetNextConnector(ref index, connectors, entries.Count == ResourceData.ReadInt32(54160), out element, out connector))
                    {
                        entries.Add(new ElementEntry(element));
                    }
                    else
                    {
                        done = ResourceData.ReadInt32(54164) != 0;
                    }
                }
            }

            // A group is stored only when the loop ended without the limit flag. It must also hold
            // pattern-listed parts or a full-length straight.
            if (!limitReached)
            {
                if (ContainsSpoolCategoryParts(entries) || ContainsFullLengthStraight(entries))
                {
                    GeneratedSpools.Add(entries.Select(entry => entry.Element).ToArray());
                    return ResourceData.ReadInt32(54168) != 0;
                }
            }

            return ResourceData.ReadInt32(54172) != 0;
        }

        /// <summary>
        /// Determines whether the parts contain more fabrication parts of the spool pattern listing than allowed.
        /// </summary>
        /// <param name="entries">The element container.</param>
        private static bool ContainsSpoolCategoryParts(List<ElementEntry> entries)
        {
            // Counts the fabrication parts whose pattern membership, as 0 or 1, equals a stored
            // value, and compares that count with a stored threshold.
            return entries
                .Select(entry => entry.Element)
                .OfType<FabricationPart>()
                .Where(part => (FabricationPatterns.ContainsPatternId(SingletonHolder1276.Invoke(), part) ? 1 : 0) == ResourceData.ReadInt32(109156))
                .Count() > ResourceData.ReadInt32(54176);
        }

        /// <summary>
        /// Checks the parts for a straight that has the full available length.
        /// </summary>
        /// <param name="entries">The element container.</param>
        private bool ContainsFullLengthStraight(List<ElementEntry> entries)
        {
            // The full-length test applies only when SpoolFullLengthParts is configured.
            if (!FullLengthToSpool)
            {
                return ResourceData.ReadInt32(54180) != 0;
            }

            foreach (var entry in entries)
            {
                var part = entry.Element as FabricationPart;
                // A candidate has to be a straight with a specific built-in category and connector
                // count. It must also match a sample straight's length in IsFullLengthPart.
                if (part != null
                    && part.IsAStraight()
                    && (int)RevitExtensions2.GetBuiltInCategory(part) == ResourceData.ReadInt32(54184)
                    && RevitExtensions2.GetConnectors(part).Count() == ResourceData.ReadInt32(54188)
                    && IsFullLengthPart(part))
                {
                    return ResourceData.ReadInt32(54192) != 0;
                }
            }

            return ResourceData.ReadInt32(54196) != 0;
        }

        /// <summary>
        /// Retrieves the connectors of the specified element, passing through connected taps.
        /// </summary>
        /// <param name="element">The element to examine.</param>
        /// <param name="connectorId">The id of the connectors to take.</param>
        /// <param name="connectors">The connectors found.</param>
        /// <param name="subsequentElements">The taps passed through.</param>
        private static void CollectConnectors(Element element, int connectorId, List<ConnectorEntry> connectors, List<Element> subsequentElements)
        {
            // Only fabrication elements are checked for taps. Connectors of other elements go into
            // the list directly, with a stored tap flag.
            var isFabricationElement = ConnectorExtensions.IsFabricationElement(element);
            foreach (var connector in RevitExtensions2.GetConnectors(element)?.Where(candidate => (candidate.Id == connectorId ? 1 : 0) == ResourceData.ReadInt32(109160)))
            {
                if (isFabricationElement)
                {
                    // When a connector leads into a tap, the tap's onward connector replaces it in
                    // the frontier, and the tap is reported so the caller adds it to the group.
                    if (TryGetFabricationPart(connector, out var tapPart, out var tapConnector))
                    {
                        connectors.Add(new ConnectorEntry(tapConnector, ResourceData.ReadInt32(54200) != 0));
                        subsequentElements.Add(tapPart);
                    }
                    else
                    {
                        connectors.Add(new ConnectorEntry(connector, ResourceData.ReadInt32(54204) != 0));
                    }
                }
                else
                {
                    connectors.Add(new ConnectorEntry(connector, ResourceData.ReadInt32(54208) != 0));
                }
            }
        }

        /// <summary>
        /// Determines whether the last part is a straight with a tap that belongs to the parts.
        /// </summary>
        /// <param name="entries">The parts.</param>
        private static bool EndsWithTappedStraight(List<ElementEntry> entries)
        {
            // Small groups, a last part that is not a straight, and straights with few connectors
            // each get fixed stored results.
            var partsCount = entries.Count;
            if (partsCount <= ResourceData.ReadInt32(54212))
            {
                return ResourceData.ReadInt32(54216) != 0;
            }

            var lastPart = entries[partsCount - ResourceData.ReadInt32(54220)].Element as FabricationPart;
            if (lastPart == null || !lastPart.IsAStraight())
            {
                return ResourceData.ReadInt32(54224) != 0;
            }

            var connectors = RevitExtensions2.GetConnectors(lastPart);
            if (connectors.Count() <= ResourceData.ReadInt32(54228))
            {
                return ResourceData.ReadInt32(54232) != 0;
            }

            foreach (var connector in connectors)
            {
                // Only connectors whose id is above a stored threshold are checked for a connected
                // tap. The tap must already be among the entries, found by a linear Find.
                if (connector.Id > ResourceData.ReadInt32(54236))
                {
                    var connected = RevitExtensions2.FindConnectedConnector(connector);
                    var tapPart = (connected == null ? null : connected.Owner) as FabricationPart;
                    if (tapPart != null && tapPart.IsATap() && entries.Find(entry => entry.Element.Id == tapPart.Id) != null)
                    {
                        return ResourceData.ReadInt32(54240) != 0;
                    }
                }
            }

            return ResourceData.ReadInt32(54244) != 0;
        }

        /// <summary>
        /// Checks if the maximum length or size has been exceeded in the processed elements container.
        /// </summary>
        /// <param name="entries">The elements container.</param>
        /// <returns><c>true</c> when the threshold has been exceeded; otherwise <c>false</c>.</returns>
        private bool IsLimitExceeded(List<ElementEntry> entries)
        {
            #region · Check total length ·
            // Sums each fabrication part's length in feet. Other elements add a stored constant.
            var totalLength = ResourceData.ReadDouble(54248);
            foreach (var entry in entries)
            {
                var part = entry.Element as FabricationPart;
                totalLength += part != null ? RevitExtensions2.GetLengthInFeet(part) : ResourceData.ReadDouble(54256);
            }

            // The length bound is checked first, before any geometry is computed.
            if (totalLength > MaxWeight)
            {
                return ResourceData.ReadInt32(54264) != 0;
            }
            #endregion

            #region · Get points to compute ·
            // Each entry computes its vertices once, so later rounds only gather the cached points
            // again.
            var points = new List<XYZ>();
            foreach (var entry in entries)
            {
                points.AddRange(entry.GetPoints(CurrentView));
            }
            #endregion

            // The second test, the farthest-pair extent, runs only when CheckMaxSize passes.
            if (CheckMaxSize(entries, points))
            {
                return IsExtentExceeded(points);
            }

            return ResourceData.ReadInt32(54268) != 0;
        }

        private bool CheckMaxSize(List<ElementEntry> entries, List<XYZ> points)
        {
            var length = ResourceData.ReadDouble(54272);
            var width = ResourceData.ReadDouble(54280);
            var height = ResourceData.ReadDouble(54288);

            // FindAxisLine is called with no earlier axis and then with the first one, giving up
            // to two measurement lines. Without a first axis the result is a stored fallback.
            var axis = FindAxisLine(entries, null);
            if (axis == null)
            {
                return ResourceData.ReadInt32(54296) != 0;
            }

            length = MeasureExtent(points, axis);

            var secondAxis = FindAxisLine(entries, axis);
            if (secondAxis != null)
            {
                width = MeasureExtent(points, secondAxis);
                // The cross product of the two axis directions is perpendicular to both. For
                // example, directions (1,0,0) and (0,1,0) give (0,0,1), the line along which
                // height is measured.
                var normal = axis.Direction.CrossProduct(secondAxis.Direction);
                height = MeasureExtent(points, Line.CreateUnbound(secondAxis.Origin, normal));
            }
            else
            {
                (width, height) = MeasurePlaneExtents(points, axis.Direction, axis.Origin);
            }

            return (FitsMaxSize(length, width, height) ? 1 : 0) == ResourceData.ReadInt32(54300);
        }

        private bool FitsMaxSize(double length, double width, double height)
        {
            // Both boxes are rank-sorted, so a 2×10×3 size is compared against a 10×3×2 maximum as
            // 2, 3, 10 against 2, 3, 10.
            var size = new BoxSize(length, width, height);
            // Length and width have to fit before height is checked.
            if (MaxSize.Length >= size.Length && MaxSize.Width >= size.Width)
            {
                return (!(MaxSize.Height >= size.Height) ? 1 : 0) == ResourceData.ReadInt32(54304);
            }

            return ResourceData.ReadInt32(54308) != 0;
        }

        /// <summary>
        /// Replaces the connector at the given index with the supplied connectors.
        /// </summary>
        /// <param name="connectors">The target collection.</param>
        /// <param name="index">The starting index.</param>
        /// <param name="replacement">The connectors to insert.</param>
        private static void ReplaceConnectors(List<ConnectorEntry> connectors, int index, List<ConnectorEntry> replacement)
        {
            // An index equal to Count is allowed: nothing is removed and the replacement is
            // appended.
            if (index < connectors.Count)
            {
                connectors.RemoveAt(index);
            }

            connectors.InsertRange(index, replacement);
        }

        /// <summary>
        /// Attempts to locate the next connector to follow in the specified collection starting from the given index.
        /// </summary>
        /// <param name="index">The index to begin the search; updated while searching.</param>
        /// <param name="connectors">The collection of connectors.</param>
        /// <param name="startOnly">Indicates whether only the starting part is being processed.</param>
        /// <param name="element">The associated element.</param>
        /// <param name="connector">The located connector or <c>null</c>.</param>
        private bool TryGetNextConnector(ref int index, List<ConnectorEntry> connectors, bool startOnly, out Element element, out Connector connector)
        {
            // Entries that cannot be followed are passed over by moving the index on. They stay in
            // the list as boundary connectors for CollectSpools.
            while (index < connectors.Count)
            {
                if (TryFollowConnector(connectors[index], startOnly, out var next, out var isFullLength))
                {
                    element = next.Owner;
                    connector = next;
                    return ResourceData.ReadInt32(54336) != 0;
                }

                if (isFullLength)
                {
                    // A full-length straight that blocked the walk is marked handled, so
                    // CollectSpools does not recurse into it.
                    GoAround.ExcludePart(next.Owner.Id);
                }

                index = index + ResourceData.ReadInt32(54340);
            }

            // Both outputs are null whenever no candidate is found.
            element = null;
            connector = null;
            return ResourceData.ReadInt32(54344) != 0;
        }

        /// <summary>
        /// Searches the following connectors for a new starting point.
        /// </summary>
        /// <param name="index">The current index; updated while searching.</param>
        /// <param name="connectors">The collection.</param>
        /// <param name="element">The owning element (if any).</param>
        /// <param name="connector">The associated connector (if any).</param>
        /// <returns><c>true</c> if a valid candidate was found; otherwise <c>false</c>.</returns>
        private bool TryGetRestartConnector(ref int index, List<ConnectorEntry> connectors, out Element element, out Connector connector)
        {
            var found = ResourceData.ReadInt32(54348) != 0;
            element = null;
            connector = null;

            while (index < connectors.Count - ResourceData.ReadInt32(54368) && !found)
            {
                if (index < connectors.Count - ResourceData.ReadInt32(54352))
                {
                    // The index moves forward inside the indexer before the read, so the entry at
                    // the current position is skipped and the candidate comes after it. startOnly
                    // here comes from a stored value.
                    if (TryFollowConnector(connectors[index += ResourceData.ReadInt32(54356)], ResourceData.ReadInt32(54360) != 0, out var next, out _))
                    {
                        connector = next;
                        element = connector.Owner;
                        found = ResourceData.ReadInt32(54364) != 0;
                    }
                }
                else
                {
                    connector = null;
                    element = null;
                }
            }

            return found;
        }

        /// <summary>
        /// Evaluates a candidate connector for inclusion in the path.
        /// </summary>
        /// <param name="entry">The candidate.</param>
        /// <param name="startOnly">Indicates whether only the starting part is being processed.</param>
        /// <param name="next">The next connector (if any).</param>
        /// <param name="isFullLength">Indicates whether a full-length straight was met.</param>
        private bool TryFollowConnector(ConnectorEntry entry, bool startOnly, out Connector next, out bool isFullLength)
        {
            Connector connected = null;
            isFullLength = ResourceData.ReadInt32(54372) != 0;

            // Entries flagged as starting points, and connectors with nothing attached, end with
            // next null and a false result.
            if (!entry.StartingConnectorOnly)
            {
                #region · Get occupied connector ·
                var owned = entry.Connector;
                connected = owned == null ? null : RevitExtensions2.FindConnectedConnector(owned);
                if (connected != null)
                {
                    next = connected;
                    var part = connected.Owner as FabricationPart;
                    // Only included fabrication parts are followed, and taps only when the entry
                    // permits them. If CanContinue refuses, a full-length straight is still taken
                    // over by the branch below.
                    if (part != null && GoAround.IsPartIncluded(part) && IsTapAllowed(entry, part))
                    {
                        if (!CanContinue(entry.Connector))
                        {
                            isFullLength = IsFullLengthStraight(part);
                            if (!isFullLength)
                            {
                                return ResourceData.ReadInt32(54376) != 0;
                            }
                        }
                    }

                    if (isFullLength)
                    {
                        // The entry now holds the connector GetPairedConnector returns for the
                        // straight. The entry is also flagged, so the frontier keeps it as a
                        // restart point beyond the straight.
                        entry.Connector = RevitExtensions2.GetPairedConnector(part, connected, null);
                        entry.StartingConnectorOnly = ResourceData.ReadInt32(54380) != 0;
                    }

                    return ResourceData.ReadInt32(54384) != 0;
                }
                #endregion
            }

            next = null;
            return false;

            // The checks are nested: whether the previous part is a tap, open ends, a matching
            // face, the run to the next straight sharing the previous part's value, startOnly, and
            // then three pattern lists.
            bool CanContinue(Connector previous)
            {
                var previousPart = (previous != null ? previous.Owner : null) as FabricationPart;
                if (previousPart != null)
                {
                    if (!previousPart.IsATap() || ConnectorExtensions.IsOpenEnd(connected))
                    {
                        // && binds tighter than ||, so this reads (no matching face and previous
                        // connector not open) or the connected run not ending at a matching
                        // straight.
                        if (!HasMatchingFace(previous, CurrentView) && !ConnectorExtensions.IsOpenEnd(previous) || !IsConnectedToSpoolEnd(connected, InstanceHolder0756.Invoke(previousPart)))
                        {
                            if (!startOnly)
                            {
                                if (!FabricationPatterns.ContainsPatternId(HolderUpland.Invoke(), previousPart))
                                {
                                    if (FabricationPatterns.ContainsPatternId(InstanceHolder0645.Invoke(), previousPart))
                                    {
                                        return (FabricationPatterns.ContainsPatternId(SingletonHolder1276.Invoke(), previousPart) ? 1 : 0) == ResourceData.ReadInt32(54580);
                                    }

                                    return ResourceData.ReadInt32(54584) != 0;
                                }

                                return ResourceData.ReadInt32(54588) != 0;
                            }

                            return ResourceData.ReadInt32(54592) != 0;
                        }
                    }

                    return ResourceData.ReadInt32(54596) != 0;
                }

                return ResourceData.ReadInt32(54600) != 0;
            }

            // This runs only when SpoolFullLengthParts is off, which is the reverse of
            // ContainsFullLengthStraight. The two settings use the straight test in different
            // places.
            bool IsFullLengthStraight(FabricationPart candidate)
            {
                if (!FullLengthToSpool
                    && candidate.IsAStraight()
                    && (int)RevitExtensions2.GetBuiltInCategory(candidate) == ResourceData.ReadInt32(54628)
                    && RevitExtensions2.GetConnectors(candidate).Count() == ResourceData.ReadInt32(54632))
                {
                    return IsFullLengthPart(candidate);
                }

                return ResourceData.ReadInt32(54636) != 0;
            }
        }

        /// <summary>
        /// Determines whether a straight of the same type has the length of the given part, creating a sample part once per type.
        /// </summary>
        private bool IsFullLengthPart(FabricationPart part)
        {
            var condition = ResourceData.ReadInt32(54388);
            FabricationServiceButton button = null;
            var found = ResourceData.ReadInt32(54392) != 0;
            var typeId = part.GetTypeId();
            // On a cache hit the cached length is compared with the part's length plus a stored
            // tolerance. A cache miss uses IsAlmostEqual instead.
            if (MaxLengths.TryGetValue(typeId, out var cachedLength))
            {
                return (!(cachedLength <= part.CenterlineLength + ResourceData.ReadDouble(54396)) ? 1 : 0) == ResourceData.ReadInt32(54404);
            }

            foreach (var service in EnumerableExtensions.OrEmpty(AllServices))
            {
                // Only the first service with a matching ServiceId is searched. The break after it
                // ends the service loop whether or not a button was found.
                if (part.ServiceId == service.ServiceId)
                {
                    var paletteCount = service.PaletteCount;
                    for (var palette = ResourceData.ReadInt32(54408); !found && palette < paletteCount; palette += ResourceData.ReadInt32(54432))
                    {
                        // The loops stop once found is set. Button keeps the last button looked
                        // at, and condition keeps the index that matched.
                        for (var buttonIndex = ResourceData.ReadInt32(54412); !found && buttonIndex < service.GetButtonCount(palette); buttonIndex += ResourceData.ReadInt32(54428))
                        {
                            button = service.GetButton(palette, buttonIndex);
                            if (button.IsStraight)
                            {
                                for (condition = ResourceData.ReadInt32(54416); condition < button.ConditionCount; condition += ResourceData.ReadInt32(54424))
                                {
                                    if (SingletonHolder1228.Invoke(button, condition) && typeId == Holder1184.Invoke(Document, button, condition))
                                    {
                                        found = ResourceData.ReadInt32(54420) != 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    break;
                }
            }

            // With no matching button nothing is cached, so the next part of this type searches
            // the services again.
            if (!found)
            {
                return false;
            }

            var length = ResourceData.ReadDouble(54436);
            var transaction = new Transaction(Document, StringResource.ReadString(257280));
            // Revit allows a transaction to start only when no other one is open on the document.
            // The rollback removes the sample part and keeps just its measured length.
            transaction.Start();
            length = FabricationPart.Create(Document, button, condition, DefaultLevelId).CenterlineLength;
            transaction.RollBack();
            // Caching the length before comparing sends later parts of the same type through the
            // faster cached branch.
            MaxLengths[typeId] = length;
            return NumericExtensions.IsAlmostEqual(length, part.CenterlineLength, ResourceData.ReadDouble(54444));
        }

        private static bool HasMatchingFace(Connector connector, View view)
        {
            var part = (connector != null ? connector.Owner : null) as FabricationPart;
            if (part != null && !part.IsAStraight())
            {
                // Straights, parts matched by SelfInstanceHolder1203, and parts with few
                // connectors get fixed stored results.
                if (!SelfInstanceHolder1203.Invoke(part))
                {
                    if (RevitExtensions2.GetConnectors(part).ToArray().Length <= ResourceData.ReadInt32(54452))
                    {
                        return ResourceData.ReadInt32(54456) != 0;
                    }

                    ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(part, view, ResourceData.ReadInt32(54460) != 0);
                    // Finds the planar face at the connector's origin, then looks for other planar
                    // faces with a parallel normal and an origin within a stored distance.
                    var connectorFace = geometry.FindFace(connector.Origin, null) as PlanarFace;
                    return (geometry.GetPlanarFaces()
                        .Where(face => (RevitExtensions2.IsParallelWithin(face.FaceNormal, connectorFace.FaceNormal) ? 1 : 0) == ResourceData.ReadInt32(109172))
                        .Where(face => RevitExtensions2.AreClose(face.Origin, connectorFace.Origin, ResourceData.ReadDouble(109176)))
                        .Any() ? 1 : 0) == ResourceData.ReadInt32(54464);
                }
            }

            return ResourceData.ReadInt32(54468) != 0;
        }

        private bool IsExtentExceeded(List<XYZ> points)
        {
            var pointCount = points.Count;
            // An empty point list gets a stored result and skips the pair search.
            if (pointCount == 0)
            {
                return ResourceData.ReadInt32(54472) != 0;
            }

            var farthest = new List<(XYZ From, XYZ To, double Distance)>(pointCount);
            for (var index = ResourceData.ReadInt32(54476); index < pointCount; index += ResourceData.ReadInt32(54488))
            {
                farthest.Add((points[index], null, ResourceData.ReadDouble(54480)));
            }

            // For each point the farthest point is found, an O(n²) scan over all pairs. Its
            // distance is stored next to that point.
            for (var index = ResourceData.ReadInt32(54492); index < pointCount; index += ResourceData.ReadInt32(54496))
            {
                var (point, distance) = FindFarthestPoint(points, points[index]);
                farthest[index] = (farthest[index].From, point, distance);
            }

            // The pair with the greatest distance sets the long direction of the spool.
            var widest = farthest.OrderByDescending(pair => pair.Distance).First();
            var direction = widest.To - widest.From;
            // Coincident points give a zero direction, which cannot orient a plane, so that case
            // returns early along with the over-length case.
            if (widest.Distance > MaxSize.Length || direction.IsAlmostEqualTo(XYZ.Zero, ResourceData.ReadDouble(54500)))
            {
                return ResourceData.ReadInt32(54508) != 0;
            }

            // These are compared straight against MaxSize.Width and Height, without rank sorting,
            // unlike FitsMaxSize, so orientation matters here.
            var (width, height) = MeasurePlaneExtents(points, direction, widest.To);
            if (!(width > MaxSize.Width))
            {
                return height > MaxSize.Height;
            }

            return ResourceData.ReadInt32(54512) != 0;

            (XYZ Point, double Distance) FindFarthestPoint(List<XYZ> candidates, XYZ from)
            {
                var maxDistance = ResourceData.ReadDouble(54640);
                var currentDistance = ResourceData.ReadDouble(54648);
                var mostDistantPoint = candidates[ResourceData.ReadInt32(54656)];

                for (var i = ResourceData.ReadInt32(54660); i < pointCount; i += ResourceData.ReadInt32(54664))
                {
                    currentDistance = from.DistanceTo(candidates[i]);
                    if (currentDistance > maxDistance)
                    {
                        maxDistance = currentDistance;
                        mostDistantPoint = candidates[i];
                    }
                }

                return (mostDistantPoint, maxDistance);
            }
        }

        private ElementId GetDefaultLevelId()
        {
            // The last Level in collector order is used. With no levels an error dialog is shown,
            // and the invalid id stops BuildSpool.
            var level = new FilteredElementCollector(Document)
                .OfClass(typeof(Level))
                .Cast<Level>()
                .LastOrDefault();
            if (level == null)
            {
                Dialogs.ShowError(Holder108.Invoke(), null);
                return ElementId.InvalidElementId;
            }

            return level.Id;
        }

        /// <summary>
        /// Finds the part connected to the connector when it is a tap.
        /// </summary>
        /// <param name="connector">The connector.</param>
        /// <param name="part">The connected tap.</param>
        /// <param name="otherConnector">The tap's connector leading on.</param>
        /// <returns><c>true</c> if a tap is connected; otherwise <c>false</c>.</returns>
        internal static bool TryGetFabricationPart(Connector connector, out FabricationPart part, out Connector otherConnector)
        {
            var connected = RevitExtensions2.FindConnectedConnector(connector);
            if (connected != null)
            {
                var connectedPart = connected.Owner as FabricationPart;
                if (connectedPart != null && connectedPart.IsATap())
                {
                    part = connectedPart;
                    // The tap's onward connector comes from the three-argument
                    // FindConnectedConnector, which is given the connector the tap was entered
                    // through.
                    otherConnector = RevitExtensions2.FindConnectedConnector(part, connected, ResourceData.ReadInt32(54568) != 0);
                    return ResourceData.ReadInt32(54572) != 0;
                }
            }

            part = null;
            otherConnector = null;
            return ResourceData.ReadInt32(54576) != 0;
        }

        /// <summary>
        /// Follows the run from the specified connector up to the first straight and compares it with the given value.
        /// </summary>
        /// <param name="connector">The connector to evaluate.</param>
        /// <param name="size">The target value.</param>
        /// <returns><c>true</c> if a matching straight exists; otherwise <c>false</c>.</returns>
        internal static bool IsConnectedToSpoolEnd(Connector connector, int size)
        {
            // Walks through non-straight fabrication parts, hopping each time through the part's
            // other connector to the connector attached to it. At the first straight it compares
            // that straight's InstanceHolder0756 value with size. A non-fabrication owner or a
            // missing connector ends the walk with a stored result.
            var stop = ResourceData.ReadInt32(54604) != 0;
            while (true)
            {
                var part = (connector != null ? connector.Owner : null) as FabricationPart;
                if (part == null || stop)
                {
                    break;
                }

                if (part.IsAStraight())
                {
                    return (size == InstanceHolder0756.Invoke(part) ? 1 : 0) == ResourceData.ReadInt32(54608);
                }

                var other = RevitExtensions2.FindConnectedConnector(part, connector, ResourceData.ReadInt32(54612) != 0);
                if (other != null)
                {
                    connector = RevitExtensions2.FindConnectedConnector(other);
                }
                else
                {
                    stop = ResourceData.ReadInt32(54616) != 0;
                }
            }

            return ResourceData.ReadInt32(54620) != 0;
        }

        /// <summary>
        /// Determines whether a connected tap may be followed from the entry.
        /// </summary>
        private static bool IsTapAllowed(ConnectorEntry entry, Element element)
        {
            // Taps are followed only when the entry's TapConnector flag permits it. Other parts
            // get a stored result.
            var part = element as FabricationPart;
            if (part != null && part.IsATap())
            {
                return entry.TapConnector;
            }

            return ResourceData.ReadInt32(54624) != 0;
        }
    }
}
