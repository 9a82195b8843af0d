using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    // The members of the add-hangers command that its first piece uses but does not define: the
    // specification lookup of the selected parts and the walk from one part to the next.
    internal sealed partial class HangerPlacementCommand2
    {
        /// <summary>
        /// Fills the specification lookup once for each cut type, material, size and service of
        /// the selected parts, and notes which parts are insulated. When no part has a
        /// specification with a hanger to place, the user decides whether to go on.
        /// </summary>
        private bool BuildHangerSpecLookup(FabricationPart[] parts)
        {
            this.HangerSpecLookup.Clear();
            this.PartHasInsulation.Clear();
            HashSet<string> added = new HashSet<string>();
            foreach (FabricationPart part in parts)
            {
                if (part.HasInsulation)
                {
                    this.PartHasInsulation.Add(part.Id);
                }

                PartCutType cutType = RevitExtensions2.GetPartCutType(part);
                string materialName = this.FabConfig.GetMaterialName(part.Material);
                double size = this.HangerConfig.GetPartSize(part);
                // Each combination is added once; both insulation entries come with it.
                if (added.Add(GetDictKey(cutType, materialName, size, part.ServiceId, false)))
                {
                    this.AddSpecEntries(part.Document, cutType, part.ServiceName, materialName, size, part.ServiceId);
                }
            }

            bool anyHanger = this.HangerSpecLookup.Values.Any(entry => entry.Item1 != null && entry.Item2.Item1 != null);
            return anyHanger || Dialogs.Confirm(HangerResources.PlacementContinueOnNoRulesConfirmationPrompt, this.CommandName);
        }

        /// <summary>
        /// Only straights that are not exempt inline items and are not hangers themselves carry
        /// hangers. The answer is kept for each part.
        /// </summary>
        private bool CanHaveHanger(FabricationPart part)
        {
            if (part == null)
            {
                return false;
            }

            if (!this.CanHaveHangerCache.TryGetValue(part.Id, out bool canHaveHanger))
            {
                canHaveHanger = FabricationPatterns.ContainsPatternId(FabricationPatterns.Straight, part)
                    && !IsHangerExempt(part)
                    && !part.IsAHanger();
                this.CanHaveHangerCache[part.Id] = canHaveHanger;
            }

            return canHaveHanger;
        }

        /// <summary>
        /// The placement on the fabrication part joined at a connector: it starts at the joined
        /// connector and runs to the part's other end. Null when nothing, or no fabrication part,
        /// is joined there.
        /// </summary>
        private static PartPlacement FindNextPlacement(Connector connector, double lengthConsumedByPreviousPart, PlacementCondition placementConditions)
        {
            Connector startConnector = connector == null ? null : RevitExtensions2.FindConnectedConnector(connector);
            if (!(startConnector?.Owner is FabricationPart part))
            {
                return null;
            }

            return new PartPlacement
            {
                Part = part,
                StartConnector = startConnector,
                EndConnector = RevitExtensions2.GetPairedConnector(part, startConnector, null),
                LengthConsumedByPreviousPart = lengthConsumedByPreviousPart,
                PlacementConditions = placementConditions,
            };
        }
    }
}
