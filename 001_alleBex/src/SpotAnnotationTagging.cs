using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Places spot coordinates and spot slope tags on the fabrication parts of an assembly in one
    /// of its 3D views.
    /// </summary>
    internal static class SpotAnnotationTagging
    {
        /// <summary>
        /// Spot coordinates go to the end connectors of the pipe and duct parts (when onPipeDuct)
        /// and of the hangers (when onHangers), with the given spot coordinate type; a null type
        /// places none. Spot slope tags go to the middle of every sloped straight part, with the
        /// first slope type for parts rising to the view's right and the second for the others; no
        /// slope types (or fewer than two) place none.
        /// </summary>
        public static void TagAssemblyParts(AssemblyInstance assembly, View3D view, int scale, DimensionType spotCoordinateType, ElementId[] spotSlopeTypes, BuiltInCategory slopeTagCategory, bool onPipeDuct, bool onHangers)
        {
            Document document = assembly.Document;
            foreach (FabricationPart part in SpoolingExtensions.GetFabricationParts(assembly))
            {
                bool isHanger = part.IsAHanger();
                if (spotCoordinateType != null && (isHanger ? onHangers : onPipeDuct))
                {
                    foreach (Connector connector in EndConnectors(part))
                    {
                        XYZ origin = connector.Origin;
                        SpotDimension spot = document.Create.NewSpotCoordinate(view, new Reference(part), origin, origin, origin, origin, false);
                        spot?.ChangeTypeId(spotCoordinateType.Id);
                    }
                }

                if (!isHanger && spotSlopeTypes != null && spotSlopeTypes.Length > 1)
                {
                    TagSlope(document, view, part, spotSlopeTypes, slopeTagCategory);
                }
            }
        }

        private static IEnumerable<Connector> EndConnectors(FabricationPart part)
        {
            return part.ConnectorManager.Connectors.Cast<Connector>().Where(connector => connector.ConnectorType == ConnectorType.End);
        }

        /// <summary>
        /// A straight part whose two ends differ in height gets a slope tag at its middle. Only tag
        /// types of the slope tag category are used.
        /// </summary>
        private static void TagSlope(Document document, View3D view, FabricationPart part, ElementId[] spotSlopeTypes, BuiltInCategory slopeTagCategory)
        {
            Connector[] ends = EndConnectors(part).ToArray();
            if (ends.Length != 2)
            {
                return;
            }

            XYZ run = ends[1].Origin - ends[0].Origin;
            if (run.IsZeroLength() || System.Math.Abs(run.Z) < 1e-9 || System.Math.Abs(run.Normalize().Z) > 1 - 1e-9)
            {
                return;
            }

            // Rising to the view's right: the end further right is the higher one.
            bool risesRight = run.DotProduct(view.RightDirection) * run.Z > 0;
            ElementId typeId = risesRight ? spotSlopeTypes[0] : spotSlopeTypes[1];
            Element type = document.GetElement(typeId);
            if (type?.Category == null || RevitExtensions2.GetBuiltInCategory(type.Category) != slopeTagCategory)
            {
                return;
            }

            XYZ middle = (ends[0].Origin + ends[1].Origin) / 2;
            IndependentTag.Create(document, typeId, view.Id, new Reference(part), false, TagOrientation.Horizontal, middle);
        }
    }
}
