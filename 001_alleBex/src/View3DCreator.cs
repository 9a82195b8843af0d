/*
 * Creates an isometric 3D view cropped to a given box and optionally turned to a named direction.
 * ApplySheetSettings must run first: Create3DView uses ViewType.Id, and this step fills in the
 * document's default type when none was set. Create3DView does all its work in one transaction. It
 * creates the view, converts the box into model coordinates, applies it as a section box, and
 * then, if an orientation is given, sets the eye direction.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sheets;

namespace alleBex;

internal sealed class View3DCreator : ViewportPlacement
{
    internal override void ApplySheetSettings(AnnotationRecord record, Document doc)
    {
        base.ApplySheetSettings(record, doc);
        if (ViewType is null)
        {
            ViewType = ViewFamilyTypeCaster.Cast(doc.GetElement(
                doc.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(8292))));
        }
    }

    internal View3D Create3DView(Document doc, BoundingBoxXYZ bounds, OrientationDirection? orientation = null)
    {
        // The cached view is returned unless the transaction body assigns the new one.
        var curView = View3DCache.Cache;

        doc.Transact(StringResource.ReadString(46777), () =>
        {
            curView = View3D.CreateIsometric(doc, ViewType.Id);

            // The box's corners are in its own transform's coordinates, so both are mapped into
            // model space first. A rotation can leave the mapped Min above the mapped Max on some
            // axis, so each axis takes the min and max separately. For example, Min (0,0,0) and
            // Max (2,1,1) under a 180° turn about Z map to (0,0,0) and (-2,-1,1), giving Min
            // (-2,-1,0) and Max (0,0,1).
            var bb1 = new BoundingBoxXYZ();
            var p1 = bounds.Transform.OfPoint(bounds.Min);
            var p2 = bounds.Transform.OfPoint(bounds.Max);
            bb1.Min = new XYZ(System.Math.Min(p1.X, p2.X), System.Math.Min(p1.Y, p2.Y), System.Math.Min(p1.Z, p2.Z));
            bb1.Max = new XYZ(System.Math.Max(p1.X, p2.X), System.Math.Max(p1.Y, p2.Y), System.Math.Max(p1.Z, p2.Z));

            curView.SetSectionBox(bb1);

            // Without an orientation, the view keeps the orientation CreateIsometric gave it.
            if (orientation.HasValue)
            {
                var up = XYZ.BasisZ;
                XYZ forward;

                switch (orientation.Value)
                {
                    // forward is the view direction, so North looks along -Y and East looks along
                    // -X, each with Z as up.
                    case OrientationDirection.North:
                        forward = XYZ.BasisY.Negate();
                        break;
                    case OrientationDirection.South:
                        forward = XYZ.BasisY;
                        break;
                    case OrientationDirection.East:
                        forward = XYZ.BasisX.Negate();
                        break;
                    case OrientationDirection.West:
                        forward = XYZ.BasisX;
                        break;
                    // The four iso cases take both forward and up from stored resource values
                    // rather than basis vectors.
                    case OrientationDirection.NortheastIso:
                        forward = new XYZ(ResourceData.ReadDouble(99432), ResourceData.ReadDouble(99440),
                            ResourceData.ReadDouble(99448));
                        up = new XYZ(ResourceData.ReadDouble(99456), ResourceData.ReadDouble(99464),
                            ResourceData.ReadDouble(99472));
                        break;
                    case OrientationDirection.NorthwestIso:
                        forward = new XYZ(ResourceData.ReadDouble(99480), ResourceData.ReadDouble(99488),
                            ResourceData.ReadDouble(99496));
                        up = new XYZ(ResourceData.ReadDouble(99504), ResourceData.ReadDouble(99512),
                            ResourceData.ReadDouble(99520));
                        break;
                    case OrientationDirection.SoutheastIso:
                        forward = new XYZ(ResourceData.ReadDouble(99528), ResourceData.ReadDouble(99536),
                            ResourceData.ReadDouble(99544));
                        up = new XYZ(ResourceData.ReadDouble(99552), ResourceData.ReadDouble(99560),
                            ResourceData.ReadDouble(99568));
                        break;
                    case OrientationDirection.SouthwestIso:
                        forward = new XYZ(ResourceData.ReadDouble(99576), ResourceData.ReadDouble(99584),
                            ResourceData.ReadDouble(99592));
                        up = new XYZ(ResourceData.ReadDouble(99600), ResourceData.ReadDouble(99608),
                            ResourceData.ReadDouble(99616));
                        break;
                    // Top looks straight down, with +Y as the screen's up direction, since Z
                    // cannot serve as up here.
                    case OrientationDirection.Top:
                        forward = XYZ.BasisZ.Negate();
                        up = XYZ.BasisY;
                        break;
                    // Any other value also uses a stored forward/up pair.
                    default:
                        forward = new XYZ(ResourceData.ReadDouble(99624), ResourceData.ReadDouble(99632),
                            ResourceData.ReadDouble(99640));
                        up = new XYZ(ResourceData.ReadDouble(99648), ResourceData.ReadDouble(99656),
                            ResourceData.ReadDouble(99664));
                        break;
                }

                // The eye sits at the model origin; the section box set above limits what the view
                // shows.
                curView.SetOrientation(new ViewOrientation3D(XYZ.Zero, up, forward));
            }
        });

        return curView;
    }
}
