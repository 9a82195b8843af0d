/*
 * Collects fabrication parts of one category under a selected model, groups their ids by the
 * element each is hosted on, and lets derived commands turn model elements into the parts hosted
 * on them. RegisterPartHangers must run before GetHangerElements. Until it runs, or when the
 * spooling configuration check fails, the lookup is null and no hangers are returned.
 */
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Spooling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal abstract class PartHangerCommandBase : SpoolCommandBase
    {
        private Dictionary<ElementId, HashSet<ElementId>> PartHangersLookup { get; set; }

        protected PartHangerCommandBase()
        { }

        protected override string DisplayName => SentinelHolder33.Invoke();

        protected void RegisterPartHangers(ElementId selectedModelId)
        {
            // Reset first so a failed configuration check leaves no lookup from an earlier call.
            PartHangersLookup = null;
            if (!ServiceHolder01.Invoke(Document.LoadConfiguration<SpoolingConfigurationData>()))
                return;

            PartHangersLookup = new Dictionary<ElementId, HashSet<ElementId>>();
            var fabricationParts =
                SingletonHolder1134.Invoke(
                        SelfInstanceHolder1232.Invoke(
                            Holder995.Invoke(
                                DocumentElementSource.Invoke(Document, selectedModelId)),
                                (BuiltInCategory)ResourceData.ReadInt32(53580)))
                    .Cast<FabricationPart>();

            foreach (var fabPart in fabricationParts)
            {
                // Parts with no hosted info or an invalid host id are not hosted by anything and
                // are skipped.
                var hostId = fabPart.GetHostedInfo()?.HostId ?? ElementId.InvalidElementId;
                if (!hostId.IsValid())
                {
                    continue;
                }

                PartHangersLookup.GetOrAdd(hostId, _ => new HashSet<ElementId>()).Add(fabPart.Id);
            }
        }

        protected IEnumerable<Element> GetHangerElements(IEnumerable<Element> allModelElements)
        {
            // Elements that host no part are dropped, and each host expands to its part ids.
            return PartHangersLookup == null
                    ? Array.Empty<Element>()
                    : allModelElements.ToElementIds()
                                     .Where(PartHangersLookup.ContainsKey)
                                     .SelectMany(GetHangers)
                                     .ToElements(Document);

            IEnumerable<ElementId> GetHangers(ElementId hostId) => PartHangersLookup[hostId];
        }
    }
}
