/*
 * A Revit external command that lets the user pick elements, pairs their connectors with nearby
 * connectors from the same selection, and joins each pair. Connectors left without a partner get a
 * second pass that searches along the connector's direction for the closest element and tries to
 * place a transition toward one of its connectors. Execute does this work through local functions
 * that share the connector array, the document and the tracking sets. Its counts of touched and
 * joined items, search candidates and placed transitions end up in one formatted notice.
 * FindConnectorPair is a static helper that reports, for a connector, the connector joined to it
 * and the connection beyond that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ConnectorJoinCommand2 : FabricationTransitionConnector
    {
        internal static string HelpLinkUrl { get; set; }
        protected override string ButtonText => ButtonTextHolder.Get();
        protected override string ToolTip => SlotHolder033.Get();
        protected override string LongDescription => StringResource.ReadString(154152);
        public override string CommandName => ServiceHolder44.Get();
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(AssemblyProvider.Get(), StringResource.ReadString(154195));
        /// <summary>
        /// Runs in two passes over the pairing map: first joining matched pairs, then searching for
        /// transitions from unmatched connectors. Each join and each transition uses its own
        /// transaction, so a failure undoes only that step.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string msg, ElementSet elems)
        {
            UIDocument uiDoc = DocumentProvider.ActiveUIDocument;
            Document doc = commandData.Application.ActiveUIDocument.Document;

            // Only one slot of the predicate array is filled here. It tests whether any connector
            // of an element gives the expected ConnectorChecker result, and ElementSelectionFilter
            // uses it to limit what can be picked.
            Predicate<Element>[] predicates = new Predicate<Element>[ResourceData.ReadInt32(31868)];
            predicates[ResourceData.ReadInt32(31872)] = element => RevitExtensions2.GetConnectors(element).Any(c => (ConnectorChecker.Invoke(c) ? 1 : 0) == ResourceData.ReadInt32(103780));

            IEnumerable<Element> selection;
            // If picking does not succeed, the command ends at once with a result read from
            // resources and changes nothing.
            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(predicates), uiDoc, ResourceData.ReadInt32(31876) != 0, InstanceHolder0434.Get(), out selection, null, ResourceData.ReadInt32(31880) != 0, ResourceData.ReadInt32(31884) != 0))
            {
                return (Result)ResourceData.ReadInt32(31888);
            }

            // Flattens the connectors of every picked element, keeping those whose connection
            // state matches the resource value. FindNearestConnector searches only this array.
            Connector[] connectors = selection.SelectMany(element => RevitExtensions2.GetConnectors(element).Where(c => (RevitExtensions2.IsConnected(c) ? 1 : 0) == ResourceData.ReadInt32(103784))).ToArray();
            // Maps every kept connector to its closest qualifying partner. A connector with no
            // partner maps to the default value, which the second pass picks out.
            Dictionary<Connector, Connector> pairings = connectors.ToDictionary(c => c, FindNearestConnector);

            // The string sets count connector keys and the ElementId sets count owners, once for
            // everything touched and once for what was joined. A connector or element that appears
            // in several pairs is therefore counted only once.
            HashSet<string> keys = new HashSet<string>();
            HashSet<string> joinedKeys = new HashSet<string>();
            HashSet<ElementId> ownerIds = new HashSet<ElementId>();
            HashSet<ElementId> joinedIds = new HashSet<ElementId>();
            int candidates = ResourceData.ReadInt32(31892);
            int transitions = ResourceData.ReadInt32(31896);
            // A pair appears twice in the map, as A→B and B→A. This set makes sure each connector
            // takes part in at most one join attempt.
            HashSet<string> processed = new HashSet<string>();

            // Order of processing: the fabricated-or-accessory bucket, then the has-any-connector
            // bucket, then larger diameter first, with the element id breaking ties. Because
            // processed blocks later attempts, this order decides which of two competing pairs
            // wins.
            foreach ((Connector start, Connector end) in pairings
                .Where(pair => IsPairSet(pair))
                .Where(pair => (RevitExtensions2.IsConnectorValid(pair.Key) ? 1 : 0) == ResourceData.ReadInt32(103796))
                .OrderBy(pair => RevitExtensions2.IsFabricatedOrAccessory(pair.Key.Owner) ? ResourceData.ReadInt32(103800) : ResourceData.ReadInt32(103804))
                .ThenBy(pair => !RevitExtensions2.HasAnyConnector(pair.Key.Owner) ? ResourceData.ReadInt32(103808) : ResourceData.ReadInt32(103812))
                .ThenByDescending(pair => RevitExtensions2.GetDiameter(pair.Key.Owner, ViewHolder.CurrentView))
                .ThenBy(pair => RevitExtensions2.ToInt(pair.Key.Owner.Id)))
            {
                // Both ends must pass the InstanceHolder11217 check before anything is counted.
                if (InstanceHolder11217.Invoke(start) && InstanceHolder11217.Invoke(end))
                {
                    ElementId startId = start.Owner.Id;
                    ElementId endId = end.Owner.Id;
                    string startKey = RevitExtensions2.GetConnectorKey(start);
                    string endKey = RevitExtensions2.GetConnectorKey(end);
                    ownerIds.Add(startId);
                    ownerIds.Add(endId);
                    keys.Add(startKey);
                    keys.Add(endKey);
                    // The && short-circuits. If endKey was already processed, startKey is not
                    // added and no join is attempted.
                    if (processed.Add(endKey) && processed.Add(startKey) && TryJoinConnectors(end, start))
                    {
                        joinedIds.Add(startId);
                        joinedIds.Add(endId);
                        joinedKeys.Add(startKey);
                        joinedKeys.Add(endKey);
                    }
                }
            }

            // Second pass: entries whose partner is the very same instance as
            // ConnectorHolder.Value. A connector that fails InstanceHolder11217 is kept or dropped
            // by a resource flag instead of by IsConnectorValid.
            foreach (var (openConnector, _) in pairings
                .Where(pair => ReferenceEquals(pair.Value, ConnectorHolder.Value))
                .Where(pair => InstanceHolder11217.Invoke(pair.Key) ? RevitExtensions2.IsConnectorValid(pair.Key) : ResourceData.ReadInt32(103816) != 0))
            {
                // Counts every connector that reaches the search, whether or not a transition
                // follows.
                candidates += ResourceData.ReadInt32(31900);
                if (TryFindNearestConnector(openConnector, SingletonHolder029.Invoke(DuskyCanopyHolder.Get()), out Element nearest))
                {
                    Connector[] targetConnectors = RevitExtensions2.GetConnectors(nearest).ToArray();
                    using (Transaction transaction = new Transaction(doc, CommandName))
                    {
                        transaction.Start();
                        // Before the transition changes anything, records for each checked
                        // connector on the same owner the pair FindConnectorPair returns. It then
                        // runs Holder1236 on the connector and the first member of that pair.
                        Dictionary<Connector, (Connector, Connector)> connectedPairs = SequenceIterators.WithEach(
                                RevitExtensions2.GetConnectors(openConnector.Owner)
                                    .Where(c => ConnectorChecker.Invoke(c))
                                    .Select(c => (c, FindConnectorPair(c))),
                                item => Holder1236.Invoke(item.Item1, item.Item2.Item1))
                            .ToDictionary(item => item.Item1, item => item.Item2);
                        XYZ viewDirection = PartGeometry.Invoke(ColorizerElementLookup.Invoke(uiDoc));
                        Connector targetConnector = targetConnectors[ResourceData.ReadInt32(31904)];
                        // If the target connector's direction is close to the view direction, the
                        // connector is skipped. Leaving the using block disposes the started,
                        // uncommitted transaction.
                        if (RevitExtensions2.AreClose(Holder033.Invoke(Slot0202.Invoke(targetConnector)), viewDirection, ResourceData.ReadDouble(31908)))
                        {
                            continue;
                        }
                        XYZ direction = ReverseDirection.Invoke(Holder033.Invoke(Slot0202.Invoke(targetConnector)));
                        double targetAngle = InstanceHolder494.Invoke(Anchor2.Invoke(Slot0202.Invoke(targetConnector)), Holder033.Invoke(Slot0202.Invoke(openConnector)), direction);
                        double sourceAngle = InstanceHolder494.Invoke(Anchor2.Invoke(Slot0202.Invoke(openConnector)), direction, Holder033.Invoke(Slot0202.Invoke(openConnector)));
                        // The intersection is computed between a line from the target connector's
                        // origin along the reversed direction and the origin of the open
                        // connector's paired connector.
                        IntersectionResult intersection = SingletonHolder0749.Invoke(Vectors.Get(targetConnector.Origin, direction), RevitExtensions2.GetPairedConnector(openConnector.Owner, openConnector, ViewHolder.CurrentView).Origin);
                        try
                        {
                            // The commit happens only after this call returns without throwing.
                            // The rejoining below therefore runs only after a committed change.
                            SelfHolder071.Get(doc, openConnector, targetConnector, SingletonHolder042.Invoke(intersection), targetAngle, sourceAngle);
                            transaction.Commit();
                            SequenceIterators.ForEach(connectedPairs, pair =>
                            {
                                // Probes whether the first recorded connector can still be read.
                                // If it can, that connector is rejoined; otherwise the second
                                // member of the recorded pair is used.
                                Connector other = RetryHelper.TryExecute(() => { _ = pair.Value.Item1.Id; }, null, null, ResourceData.ReadInt32(103820), ResourceData.ReadInt32(103824))
                                    ? pair.Value.Item1
                                    : pair.Value.Item2;
                                TryJoinConnectors(other, pair.Key);
                            });
                        }
                        catch
                        {
                            // Any exception skips the connector without counting a transition.
                            // Disposal then closes the uncommitted transaction.
                            continue;
                        }
                        transitions += ResourceData.ReadInt32(31916);
                    }
                }
            }

            string format = Holder080.Get();
            object[] args = new object[ResourceData.ReadInt32(31920)];
            // The first argument is the search distance formatted as a length in the document's
            // units. The other arguments are the counts gathered above.
            args[ResourceData.ReadInt32(31924)] = RevitExtensions2.FormatLength(SingletonHolder029.Invoke(DuskyCanopyHolder.Get()), doc, EpsilonAnchor.Get(), ResourceData.ReadInt32(31928) != 0);
            args[ResourceData.ReadInt32(31932)] = joinedIds.Count;
            args[ResourceData.ReadInt32(31936)] = ownerIds.Count;
            args[ResourceData.ReadInt32(31940)] = keys.Count;
            args[ResourceData.ReadInt32(31944)] = joinedKeys.Count;
            args[ResourceData.ReadInt32(31948)] = candidates;
            args[ResourceData.ReadInt32(31952)] = transitions;
            Dialogs.ShowNotice(string.Format(format, args), CommandName);
            return (Result)ResourceData.ReadInt32(31956);

            // Keeps connectors whose owner passes StaticHolder032 against the origin's owner,
            // whose fitting-part state matches, and whose origin is close to this origin. Within
            // the distance rule, the nearest is returned. An empty result gives the tuple default,
            // so the function returns null.
            Connector FindNearestConnector(Connector origin)
            {
                return connectors
                    .Where(c => StaticHolder032.Get(c.Owner.Id, origin.Owner.Id))
                    .Where(c => (RevitExtensions2.IsFittingPartType(c.Owner) ? 1 : 0) == ResourceData.ReadInt32(103788))
                    .Where(c => RevitExtensions2.AreClose(c.Origin, origin.Origin, ResourceData.ReadDouble(103856)))
                    .Select(c => (c, c.Origin.DistanceTo(origin.Origin)))
                    .Where(candidate => (!(candidate.Item2 <= SingletonHolder029.Invoke(DuskyCanopyHolder.Get())) ? 1 : 0) == ResourceData.ReadInt32(103792))
                    .OrderBy(candidate => candidate.Item2)
                    .FirstOrDefault().Item1;
            }

            // Returns false without a transaction when the owner is flagged by SelfHolder094 or
            // has a checkout owner. A rejected or failed connection rolls back only this join.
            bool TryJoinConnectors(Connector first, Connector second)
            {
                Element owner = first.Owner;
                if (SelfHolder094.Invoke(owner) || RevitExtensions2.TryGetCheckoutOwner(owner, out _, ResourceData.ReadInt32(103828) != 0))
                {
                    return ResourceData.ReadInt32(103832) != 0;
                }
                using (Transaction joinTransaction = new Transaction(doc, CommandName))
                {
                    joinTransaction.Start();
                    if (!CanConnectConnectors(first, second, doc) || !ConnectConnectors(first, second, doc))
                    {
                        joinTransaction.RollBack();
                        return ResourceData.ReadInt32(103836) != 0;
                    }
                    joinTransaction.Commit();
                    return ResourceData.ReadInt32(103840) != 0;
                }
            }

            // Searches first from the connector's own origin and accepts a hit by comparing its
            // distance with maxDistance. Failing that, it repeats the search from the connected
            // connector's origin, where the limit becomes the owner's diameter plus a fixed
            // margin.
            bool TryFindNearestConnector(Connector source, double maxDistance, out Element found)
            {
                XYZ location = source.Origin;
                ElementKey closest = FindClosestElement();
                if (ElementKeyEqualityChecker.AreKeysEqual(closest, EntryRecordHolder.Value))
                {
                    found = SingletonHolder07211.Invoke(closest);
                    return (!(Holder1016.Invoke(closest) <= maxDistance) ? 1 : 0) == ResourceData.ReadInt32(103844);
                }
                Connector connected = RevitExtensions2.FindConnectedConnector(source.Owner, source, ResourceData.ReadInt32(103848) != 0);
                // FindClosestElement reads this captured variable. Reassigning it moves the second
                // search's start point.
                location = connected.Origin;
                closest = FindClosestElement();
                if (ElementKeyEqualityChecker.AreKeysEqual(closest, EntryRecordHolder.Value))
                {
                    found = SingletonHolder07211.Invoke(closest);
                    return Holder1016.Invoke(closest) < RevitExtensions2.GetDiameter(source.Owner, ViewHolder.CurrentView) + InstanceHolder713.Get();
                }
                found = null;
                return ResourceData.ReadInt32(103852) != 0;

                // Casts along the source connector's direction from location, sorts the hits by
                // distance, and takes the first one whose element passes StaticHolder032 against
                // the source owner.
                ElementKey FindClosestElement()
                {
                    return RevitExtensions2.GetElementsBetweenPoints(doc, location, Holder033.Invoke(Slot0202.Invoke(source)), null, null, ResourceData.ReadInt32(103868) != 0, ResourceData.ReadDouble(103872))
                        .OrderBy(key => Holder1016.Invoke(key))
                        .FirstOrDefault(key => StaticHolder032.Get(SingletonHolder07211.Invoke(key).Id, source.Owner.Id));
                }
            }
        }
        /// <summary>
        /// Returns the connector joined to the given one. When its owner has exactly the
        /// resource-defined number of connectors, it also returns the connector joined to the
        /// owner's other connector; otherwise the second item is null.
        /// </summary>
        internal static (Connector, Connector) FindConnectorPair(Connector connector)
        {
            Connector origin = RevitExtensions2.FindConnectedConnector(connector);
            Connector[] partners = RevitExtensions2.GetConnectors(origin.Owner).ToArray();
            if (partners.Length != ResourceData.ReadInt32(31960))
            {
                return (origin, null);
            }
            return (origin, RevitExtensions2.FindConnectedConnector(partners.First(partner => (partner.Id == origin.Id ? 1 : 0) == ResourceData.ReadInt32(103864))));
        }
    }
}
