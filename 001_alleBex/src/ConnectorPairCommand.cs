/*
 * A Revit external command that lines up connectors. The user picks elements, chooses one
 * reference connector among their still-open connectors, and then picks target connectors in turn.
 * Execute calls TryGetPlaneValues for the first reference and target, then loops: each pass runs
 * LineUpConnectors and asks for another target. The loop stops once TryPickConnectorWithFilter
 * reports no pick. The reference connector and the set of picked element ids stay fixed across
 * every pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    sealed partial class ConnectorPairCommand : FabricationTransitionConnector
    {
        public ConnectorPairCommand()
        {
        }

        protected override string ButtonText => Holder0417.Get();
        /// <summary>
        /// Extra connections are allowed only when AreConnectorsCompatible accepts the pair.
        /// </summary>
        protected override bool   IsExtraConnectionAllowed(Connector c1, Connector c2) => AreConnectorsCompatible(c1, c2);
        protected override string LongDescription => AgentRoster.Get();
        protected override string ToolTip    => StringResource.ReadString(154397);
        internal static  string   HelpLinkUrl { get; set; }

        public override string Category     => Hoodoo.Get();
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(154430));

        /// <summary>
        /// All three outputs start as null, so every early return leaves them assigned. The
        /// reference connector is set even when choosing it fails. When it fails, info may carry a
        /// message from TrySelectConnector for the caller to show.
        /// </summary>
        bool TryGetPlaneValues(UIDocument uidoc, out Connector? referenceConnector, out Connector? targetConnector, out HashSet<ElementId>? pickedElements, ref string info)
        {
            referenceConnector = null;
            targetConnector    = null;
            pickedElements     = null;

            // An existing selection is cleared before picking so it does not mix with the new
            // pick.
            if (uidoc.Selection.GetElementIds().Any())
            {
                RevitExtensions2.ClearSelection(uidoc.Selection);
            }

            ElementSelectionFilter elementFilter = SharedHolder21.Invoke(HolderLichen.Get(), uidoc.Document)
                                                                 .CreateSelectionFilter((SelectionConfigurationFeatures) ResourceData.ReadInt32(32004),
                                                                            out alleBex.Core.Revit.SelectionFilter.SelectionFilter _);
            // Null elements and elements rejected by SingletonHolder12313 get a fixed configured
            // answer. Accepted elements pass only if SelfHolder094's result matches the configured
            // value.
            elementFilter.AddFilter(element => element != null && SingletonHolder12313.Invoke(element)
                                                   ? (SelfHolder094.Invoke(element) ? 1 : 0) == ResourceData.ReadInt32(103900)
                                                   : ResourceData.ReadInt32(103904) != 0);

            if (!ElementPicker.TryPickElements(elementFilter, uidoc, ResourceData.ReadInt32(32008) != 0, InstanceHolder01012.Get(), out IEnumerable<Element> es, null,
                                               ResourceData.ReadInt32(32012) != 0, ResourceData.ReadInt32(32016) != 0))
            {
                // The selection is cleared on both the failure path and the success path, so no
                // picked highlight remains.
                RevitExtensions2.ClearSelection(uidoc.Selection);
                return ResourceData.ReadInt32(32020) != 0;
            }
            RevitExtensions2.ClearSelection(uidoc.Selection);

            var tuples = DetermineTargetConnectors(es);
            if (!TrySelectConnector(uidoc, tuples, out Connector reference, out info))
            {
                referenceConnector = reference;
                return ResourceData.ReadInt32(32024) != 0;
            }
            referenceConnector = reference;

            // The picked ids are kept as a set and passed to every later target pick.
            pickedElements = EnumerableExtensions.ToHashSet(RevitExtensions2.ToElementIds(es));
            var picked = TryPickConnectorWithFilter(uidoc, referenceConnector, PlanePromptHolder.Get(), out Connector target, pickedElements);
            targetConnector = target;
            return picked;
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var doc  = commandData.Application.ActiveUIDocument.Document;
            var info = StringHolder.Text;
            var more = ResourceData.ReadInt32(32028) != 0;

            // On failure, info is shown only when a message was set, so a plain cancel shows no
            // dialog.
            if (!TryGetPlaneValues(commandData.Application.ActiveUIDocument, out var referenceConnector, out var targetConnector, out var elementIds, ref info))
            {
                if (!string.IsNullOrEmpty(info))
                {
                    Dialogs.ShowError(info, StringHolder.Text);
                }

                return (Result) ResourceData.ReadInt32(32032);
            }

            // Each pass uses the target from the previous pick, then replaces it with the next
            // pick.
            while (more)
            {
                LineUpConnectors(doc, elementIds, referenceConnector, targetConnector);
                more = TryPickConnectorWithFilter(commandData.Application.ActiveUIDocument, referenceConnector, StaticHolder058.Get(), out Connector target, elementIds);
                targetConnector = target;
            }

            return (Result) ResourceData.ReadInt32(32036);
        }

        /// <summary>
        /// Builds each picked element's list of open connectors and drops connections between two
        /// picked elements. A connector whose partner belongs to an element that is not yet
        /// processed is kept. When the later element reaches that link, it removes the partner from
        /// the earlier element's list and does not add its own side. Example: A and B are joined. A
        /// keeps its connector to B, then B's pass removes it, so neither lists the link.
        /// </summary>
        static ElementConnectorInfo[] DetermineTargetConnectors(IEnumerable<Element> elements)
        {
            var allConnectors = new Dictionary<ElementId, ElementConnectorInfo>();

            foreach (var element in elements)
            {
                var connectors = new List<Connector>();

                foreach (var connector in RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()))
                {
                    var match = RevitExtensions2.FindConnectedConnector(connector);
                    if (match?.Owner is { } owner)
                    {
                        if (!allConnectors.ContainsKey(owner.Id))
                        {
                            connectors.Add(connector);
                            continue;
                        }

                        var entry = allConnectors[owner.Id];
                        // FindIndex gives -1 when the partner is not in the list. Indices below
                        // the configured threshold are skipped rather than removed.
                        var index = entry.OpenConnectors.FindIndex(c => c.Id == match.Id);
                        if (index < ResourceData.ReadInt32(32176))
                        {
                            continue;
                        }

                        entry.OpenConnectors.RemoveAt(index);
                        continue;
                    }

                    connectors.Add(connector);
                }

                allConnectors[element.Id] = new ElementConnectorInfo(element, connectors);
            }

            // Elements left with no open connectors are left out of the result.
            return allConnectors.Values.Where(e => e.OpenConnectors.Any()).ToArray();
        }
    }
}
