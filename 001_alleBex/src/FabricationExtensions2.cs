/*
 * Provides Revit fabrication helpers: a short label taken from a reference's stable
 * representation, a map from subcomponent planar faces to their nearest connectors, and a trial of
 * service buttons that creates candidate fitting parts. MapFaceConnectors keys its entries with
 * GetReferenceLabel. EnumerateServiceButtons yields lazily, creating and deleting parts as it is
 * iterated, so it must be enumerated while the document can be modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using CIDPatternListing = Talnelia.Autodesk.Revit.CIDPatternListing;

namespace alleBex
{
    internal static class FabricationExtensions2
    {
        /// <summary>
        /// Returns the text after the first occurrence of a separator read from resources. If its
        /// index is not above a configured threshold, for example -1 when it is absent, the whole
        /// representation is returned unchanged.
        /// </summary>
        public static string GetReferenceLabel(this Document doc, Reference reference)
        {
            var id = reference.ConvertToStableRepresentation(doc);

            var underscore = id.IndexOf(StringResource.ReadString(155068), (StringComparison)ResourceData.ReadInt32(33360));
            if (underscore <= ResourceData.ReadInt32(33364))
            {
                return id;
            }

            // Skips the separator's full length so the label starts just after it.
            return id.Substring(underscore + StringResource.ReadString(155068).Length);
        }

        /// <summary>
        /// Fills the caller's dictionary in place, keyed by face label. A later face with the same
        /// label overwrites the earlier entry. Elements that are not FamilyInstance add nothing.
        /// </summary>
        public static void MapFaceConnectors(this Element fabPart, Document doc, View view, IEnumerable<Connector> connectors, Dictionary<string, Connector> connections)
        {
            var fabric = fabPart as FamilyInstance;
            if (fabric == null)
            {
                return;
            }

            foreach (var id in fabric.GetSubComponentIds())
            {
                var geometry = RevitExtensions2.GetVisibleGeometry(doc.GetElement(id), view, ResourceData.ReadInt32(33368) != 0);

                foreach (PlanarFace face in geometry.GetPlanarFaces())
                {
                    // The face origin is passed through the geometry's transform before it is
                    // compared with connector origins.
                    var center = geometry.TransformPoint(face.Origin);

                    // This is a deferred query, so it is evaluated again by both Any and OrderBy
                    // below.
                    var startPoints = connectors.Where(connector =>
                    {
                        return connector.Origin.DistanceTo(center) < ResourceData.ReadDouble(104664);
                    });

                    if (startPoints.Any())
                    {
                        var label = GetReferenceLabel(doc, face.Reference);

                        // Among the connectors within the distance threshold, the one closest to
                        // the face centre wins.
                        connections[label] = startPoints.OrderBy(connector =>
                                                        {
                                                            return connector.Origin.DistanceTo(center);
                                                        }).First();
                    }
                }
            }
        }

        /// <summary>
        /// Buttons are filtered on whether their code is empty, then grouped by Item2. The group
        /// holding a button for this part's type is moved to the front. OrderByDescending is
        /// stable, so the other groups keep their order.
        /// </summary>
        public static IEnumerable<(FabricationPart, FabricationServiceButton)> EnumerateServiceButtons(this FabricationConfiguration configuration, FabricationPart fabPart)
        {
            var list = RevitExtensions2.EnumerateServiceButtons(configuration, fabPart.ServiceId)
                                       .Where(e => (StringExtensions.IsNullOrEmpty(e.Item3.Code) ? 1 : 0) == ResourceData.ReadInt32(104652))
                                       .ToArray();

            var feettingButtons = list.GroupBy(e => e.Item2).ToArray();
            var btn = feettingButtons.FirstOrDefault(g => g.Any(e => e.Item3.ContainsFabricationPartType(RevitExtensions2.GetElementType(fabPart) as FabricationPartType)));

            IEnumerable<FabricationServiceButton> buttons;
            if (btn == null)
            {
                buttons = list.Select(e => e.Item3);
            }
            else
            {
                buttons = feettingButtons.OrderByDescending(e => e == btn ? 1 : 0)
                        .SelectMany(e => e)
                        .Select(e => e.Item3);
            }

            // Straight and hanger buttons all pass or all fail together on one configured flag.
            // Other buttons are judged on IsValidObject.
            var eligibleButtons = buttons.Where(e =>
            {
                if (!e.IsStraight && !e.IsAHanger)
                {
                    return (e.IsValidObject ? 1 : 0) == ResourceData.ReadInt32(104656);
                }

                return ResourceData.ReadInt32(104660) != 0;
            });

            foreach (var button in eligibleButtons)
            {
                FabricationPart fittingPart;
                // Creation is retried through RetryHelper. A button that still fails is skipped,
                // and nothing needs deleting.
                if (!RetryHelper.TryExecute(() => FabricationPart.Create(fabPart.Document, button, ResourceData.ReadInt32(104672), fabPart.LevelId),
                                            out fittingPart, null, null,
                                            ResourceData.ReadInt32(104704), ResourceData.ReadInt32(104708)))
                {
                    continue;
                }

                // A part is kept only if its connector count matches the configured count and the
                // pattern check succeeds. The caller then owns the yielded part.
                if (RevitExtensions2.GetConnectors(fittingPart, Array.Empty<ConnectorType>()).Count() == ResourceData.ReadInt32(104712))
                {
                    var sizing = new CIDPatternListing();

                    var didSetSizing = FabricationPatterns.ContainsPatternId(sizing, (Element)fittingPart);

                    if (didSetSizing)
                    {
                        yield return (fittingPart, button);
                        continue;
                    }
                }

                // Rejected candidates are deleted so trial parts do not remain in the document.
                var doc = fabPart.Document;
                var fittingPartId = fittingPart.Id;
                var deletedIds = doc.Delete(fittingPartId);
            }
        }
    }
}
