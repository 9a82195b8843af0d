// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        private readonly List<Reference> taggedReferences = new List<Reference>();

        public XYZ TagHeadPosition { get; set; } = XYZ.Zero;

        public bool HasLeader { get; set; }

        public LeaderEndCondition LeaderEndCondition { get; set; } = LeaderEndCondition.Free;

        public XYZ LeaderEnd { get; set; }

        public TagOrientation TagOrientation { get; set; } = TagOrientation.Horizontal;

        /// <summary>The text the tag shows (the label of its type filled from the tagged element).</summary>
        public string TagText { get; internal set; } = string.Empty;

        public ICollection<ElementId> GetTaggedLocalElementIds() => taggedReferences.Select(r => r.ElementId).ToList();

        public IList<Reference> GetTaggedReferences() => taggedReferences.ToList();

        /// <summary>
        /// This stub ignores tagMode and gives the tag the invalid type id. In Revit the mode
        /// chooses a category, multi-category or material tag, and the new tag gets a tag type.
        /// </summary>
        public static IndependentTag Create(Document document, ElementId ownerDBViewId, Reference referenceToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt) =>
            Create(document, ElementId.InvalidElementId, ownerDBViewId, referenceToTag, addLeader, tagOrientation, pnt);

        public static IndependentTag Create(Document document, ElementId tagTypeId, ElementId ownerDBViewId, Reference referenceToTag, bool addLeader, TagOrientation tagOrientation, XYZ pnt)
        {
            if (document.GetElement(ownerDBViewId) as View == null)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The owner is not a view.", nameof(ownerDBViewId));
            }

            var tag = new IndependentTag { OwnerViewId = ownerDBViewId, TypeId = tagTypeId, HasLeader = addLeader, TagOrientation = tagOrientation, TagHeadPosition = pnt };
            tag.taggedReferences.Add(referenceToTag);
            return document.Add(tag);
        }
    }

    /// <summary>
    /// Revit's enum also has Attached; this stub has only Free.
    /// </summary>
    public enum LeaderEndCondition
    {
        Free = 1,
    }

    public enum TagMode
    {
        TM_ADDBY_ELEMENT = 0,
    }

    public enum TagOrientation
    {
        Horizontal = 0,
    }

    public class Dimension : Element
    {
        public DimensionType DimensionType { get; set; }

        public ReferenceArray References { get; set; } = new ReferenceArray();

        public Curve Curve { get; set; }

        public double? Value { get; set; }

        public string ValueString { get; set; } = string.Empty;

        public XYZ Origin { get; set; } = XYZ.Zero;
    }

    public class DimensionType : ElementType
    {
        public DimensionStyleType StyleType { get; set; }
    }

    /// <summary>A spot coordinate, elevation or slope: a dimension at one point of a reference.</summary>
    public class SpotDimension : Dimension
    {
    }

    public class SpotDimensionType : DimensionType
    {
    }

    public enum DimensionStyleType
    {
        Linear = 0,
        SpotCoordinate = 6,
    }

    public enum ElementTypeGroup
    {
        LinearDimensionType = 0,
        ViewportType = 1,
    }

    public class AnnotationSymbol : FamilyInstance
    {
    }

    /// <summary>A datum (grid, level, reference plane) whose extent in a view is a curve.</summary>
    public abstract class DatumPlane : Element
    {
        internal abstract Curve ModelCurve { get; }

        /// <summary>
        /// This stub ignores both arguments and gives the one model curve for any extent type and
        /// view. Revit returns the view-specific extents or the model extents, depending on
        /// extentType.
        /// </summary>
        public IList<Curve> GetCurvesInView(DatumExtentType extentType, View view) => ModelCurve == null ? new List<Curve>() : new List<Curve> { ModelCurve };
    }

    public enum DatumExtentType
    {
    }

    public class ReferencePlane : DatumPlane
    {
        internal override Curve ModelCurve => Line.CreateBound(BubbleEnd, FreeEnd);

        public XYZ BubbleEnd { get; set; } = XYZ.Zero;

        public XYZ FreeEnd { get; set; } = XYZ.BasisX;

        /// <summary>The cut vector given when the plane was made: the plane holds it and the line from the bubble end to the free end.</summary>
        internal XYZ CutVector { get; set; } = XYZ.BasisZ;

        public XYZ Normal => FreeEnd.Subtract(BubbleEnd).CrossProduct(CutVector).Normalize();

        public XYZ Direction => FreeEnd.Subtract(BubbleEnd).Normalize();

        public Reference GetReference() => new Reference(this);

        public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Normal, BubbleEnd);
    }

    public class Grid : DatumPlane
    {
        public Curve Curve { get; set; }

        /// <summary>The lowest and highest Z the grid reaches.</summary>
        public double MinimumZ { get; set; } = -100.0;

        public double MaximumZ { get; set; } = 100.0;

        internal override Curve ModelCurve => Curve;

        /// <summary>The grid's box: round its curve, from MinimumZ to MaximumZ.</summary>
        public Outline GetExtents()
        {
            XYZ a = Curve.GetEndPoint(0);
            XYZ b = Curve.GetEndPoint(1);
            var outline = new Outline(new XYZ(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), MinimumZ), new XYZ(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), MaximumZ));
            foreach (XYZ p in Curve.Tessellate())
            {
                outline.AddPoint(new XYZ(p.X, p.Y, MinimumZ));
            }

            return outline;
        }
    }

    public class GraphicsStyle : Element
    {
        public GraphicsStyleType GraphicsStyleType { get; set; }
    }

    public enum GraphicsStyleType
    {
    }

    public class FillPatternElement : Element
    {
        public FillPattern FillPattern { get; set; } = new FillPattern();

        public FillPattern GetFillPattern() => FillPattern;
    }

    public class FillPattern
    {
        public string Name { get; set; } = string.Empty;

        public bool IsSolidFill { get; set; }

        public FillPatternTarget Target { get; set; } = FillPatternTarget.Drafting;
    }

    public enum FillPatternTarget
    {
        Drafting = 0,
    }

    public class Material : Element
    {
        public Color Color { get; set; } = Color.InvalidColorValue;
    }
}
