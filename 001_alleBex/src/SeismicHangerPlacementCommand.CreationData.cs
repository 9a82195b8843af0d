using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    // The members of the seismic support command that its first piece uses but does not define.
    internal sealed partial class SeismicHangerPlacementCommand
    {
        /// <summary>
        /// The document supports are placed in.
        /// </summary>
        internal Autodesk.Revit.DB.Document PlacementDocument => Document;

        /// <summary>
        /// The support family type that is placed.
        /// </summary>
        internal FamilySymbol SupportSymbol
        {
            get => FamilyToPlace;
            set => FamilyToPlace = value;
        }

        /// <summary>
        /// One support for each attachment point of the picked hanger: at the center of each of
        /// its rods, or at the bottom of its struts, as configured. The supports take the
        /// hanger's level.
        /// </summary>
        private protected override FamilyInstanceCreationData[] GetCreationData(FamilyInstance hanger)
        {
            SelectionFilters filters = SelectionFilters.Instance;
            Autodesk.Revit.DB.Document document = hanger.Document;
            FamilyInstance[] parts = hanger.GetSubComponentIds()
                .Select(document.GetElement)
                .OfType<FamilyInstance>()
                .ToArray();

            IEnumerable<XYZ> points;
            if (PlacementInfo.AttachmentPoint == SupportAttachmentPoint.RodCenter)
            {
                points = parts.Where(filters.HasRodFamilyName).Select(filters.GetFamilyLocation);
            }
            else
            {
                // The bottom of each strut: its location lowered to the bottom of its extent.
                points = parts.Where(filters.IsHangerFamilyName)
                    .Select(strut => (location: filters.GetFamilyLocation(strut), box: strut.get_BoundingBox(null)))
                    .Select(strut => strut.box == null ? strut.location : new XYZ(strut.location.X, strut.location.Y, strut.box.Min.Z));
            }

            Level level = document.GetElement(hanger.LevelId) as Level;
            return points
                .Where(point => point != null)
                .Select(point => new FamilyInstanceCreationData(point, FamilyToPlace, hanger, level, StructuralType.NonStructural))
                .ToArray();
        }
    }
}
