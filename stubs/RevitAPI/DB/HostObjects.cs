// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>Elements that host others: walls, floors, foundations.</summary>
    public class HostObject : Element
    {
    }

    public class Wall : HostObject
    {
        public double Width { get; set; }

        /// <summary>The wall's exterior direction.</summary>
        public XYZ Orientation { get; set; } = XYZ.BasisY;
    }

    public class Floor : HostObject
    {
    }

    public class WallFoundation : HostObject
    {
    }

    public class FaceWall : HostObject
    {
    }

    /// <summary>A roof (footprint or extrusion).</summary>
    public class RoofBase : HostObject
    {
    }

    /// <summary>The type of a wall: its thickness among the rest.</summary>
    public class WallType : ElementType
    {
        public double Width { get; set; }
    }

    /// <summary>An element drawn as one curve, in the model or in one view.</summary>
    public class CurveElement : Element
    {
        public Curve GeometryCurve { get; set; }

        public SketchPlane SketchPlane { get; set; }
    }

    public class ModelCurve : CurveElement
    {
    }

    public class ModelLine : ModelCurve
    {
    }

    public class DetailCurve : CurveElement
    {
    }

    public class DetailLine : DetailCurve
    {
    }

    public class SketchPlane : Element
    {
        public Plane Plane { get; set; }

        public Plane GetPlane() => Plane;

        public static SketchPlane Create(Document document, Plane plane) => document.Add(new SketchPlane { Plane = plane });

        /// <summary>A sketch plane on the planar face the reference points at.</summary>
        public static SketchPlane Create(Document document, Reference reference)
        {
            PlanarFace face = document.GetElement(reference.ElementId)?.GetGeometryObjectFromReference(reference) as PlanarFace;
            if (face == null)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The reference is not a planar face.", nameof(reference));
            }
            return Create(document, Plane.CreateByNormalAndOrigin(face.FaceNormal, face.Origin));
        }

        /// <summary>A reference to the sketch plane itself.</summary>
        public Reference GetPlaneReference() => new Reference(this);
    }

    public class ModelText : Element
    {
        public string Text { get; set; } = string.Empty;

        public ModelTextType ModelTextType => Document?.GetElement(TypeId) as ModelTextType;
    }

    public class ModelTextType : ElementType
    {
    }

    public class ImageType : ElementType
    {
    }

    /// <summary>An element of the host document or of a linked one.</summary>
    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId)
        {
            HostElementId = hostElementId;
        }

        public LinkElementId(ElementId linkInstanceId, ElementId linkedElementId)
        {
            LinkInstanceId = linkInstanceId;
            LinkedElementId = linkedElementId;
        }

        public ElementId HostElementId { get; } = ElementId.InvalidElementId;

        public ElementId LinkInstanceId { get; } = ElementId.InvalidElementId;

        public ElementId LinkedElementId { get; } = ElementId.InvalidElementId;
    }
}
