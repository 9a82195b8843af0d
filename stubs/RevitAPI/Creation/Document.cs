// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    /// <summary>The element-making calls of one document (Document.Create).</summary>
    public class Document
    {
        public Document(DB.Document document)
        {
            Owner = document ?? throw new ArgumentNullException(nameof(document));
        }

        internal DB.Document Owner { get; }

        /// <summary>Draws the curve in the view as a detail curve (a detail line for a line), and adds it to the document.</summary>
        public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
        {
            DetailCurve detailCurve = geometryCurve is Line ? new DetailLine() : new DetailCurve();
            detailCurve.GeometryCurve = geometryCurve ?? throw new ArgumentNullException(nameof(geometryCurve));
            detailCurve.OwnerViewId = view.Id;
            Owner.AddElement(detailCurve);
            geometryCurve.Reference = new Reference(detailCurve);
            return detailCurve;
        }

        /// <summary>Makes a model curve on the sketch plane, which the curve must lie in.</summary>
        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane)
        {
            Plane plane = sketchPlane.GetPlane();
            foreach (XYZ point in geometryCurve.Tessellate())
            {
                if (Math.Abs(point.Subtract(plane.Origin).DotProduct(plane.Normal)) > 1e-6)
                {
                    throw new Exceptions.ArgumentException("The curve does not lie in the sketch plane.", nameof(geometryCurve));
                }
            }

            var modelCurve = new ModelCurve();
            modelCurve.GeometryCurve = geometryCurve;
            modelCurve.SketchPlane = sketchPlane;
            Owner.AddElement(modelCurve);
            geometryCurve.Reference = new Reference(modelCurve);
            return modelCurve;
        }

        /// <summary>Makes one model curve on the sketch plane for each curve of the array, in order.</summary>
        public ModelCurveArray NewModelCurveArray(CurveArray geometryCurveArray, SketchPlane sketchPlane)
        {
            var modelCurves = new ModelCurveArray();
            foreach (Curve curve in geometryCurveArray)
            {
                modelCurves.Append(NewModelCurve(curve, sketchPlane));
            }

            return modelCurves;
        }

        /// <summary>
        /// Makes a spot coordinate in the view on the referenced element at the origin, with a leader (kept as
        /// one line from the origin to the end; the bend is not kept) when asked, and adds it to the document.
        /// </summary>
        public SpotDimension NewSpotCoordinate(View view, Reference reference, XYZ origin, XYZ bend, XYZ end, XYZ refPt, bool hasLeader)
        {
            if (Owner.GetElement(reference) == null)
            {
                throw new Exceptions.ArgumentException("The reference is not to an element of this document.", nameof(reference));
            }

            var spot = new SpotDimension
            {
                Origin = origin,
                OwnerViewId = view.Id,
                Curve = hasLeader && !origin.IsAlmostEqualTo(end) ? Line.CreateBound(origin, end) : null,
            };
            spot.References.Append(reference);
            Owner.AddElement(spot);
            return spot;
        }

        /// <summary>Locks the two references in the view into alignment: an alignment is a dimension between them with no line.</summary>
        public Dimension NewAlignment(View view, Reference reference1, Reference reference2)
        {
            if (reference1 == null || reference2 == null)
            {
                throw new Exceptions.ArgumentException("Two references are needed.", reference1 == null ? nameof(reference1) : nameof(reference2));
            }

            var alignment = new Dimension { OwnerViewId = view.Id };
            alignment.References.Append(reference1);
            alignment.References.Append(reference2);
            Owner.AddElement(alignment);
            return alignment;
        }

        /// <summary>Makes a reference plane through the bubble and free ends that holds the cut vector, and adds it to the document.</summary>
        public ReferencePlane NewReferencePlane(XYZ bubbleEnd, XYZ freeEnd, XYZ cutVector, View view)
        {
            if (bubbleEnd.IsAlmostEqualTo(freeEnd) || freeEnd.Subtract(bubbleEnd).CrossProduct(cutVector).IsZeroLength())
            {
                throw new Exceptions.ArgumentException("The ends and the cut vector do not make a plane.", nameof(cutVector));
            }

            var plane = new ReferencePlane { BubbleEnd = bubbleEnd, FreeEnd = freeEnd, CutVector = cutVector };
            Owner.AddElement(plane);
            return plane;
        }

        /// <summary>Places an instance of the symbol on the referenced face's element at the point, its hand along the direction.</summary>
        public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
        {
            Element host = Owner.GetElement(reference) ?? throw new Exceptions.ArgumentException("The reference is not to an element of this document.", nameof(reference));
            FamilyInstance instance = NewFamilyInstance(location, symbol, host, null, StructuralType.NonStructural);
            instance.HandOrientation = referenceDirection.Normalize();
            instance.LevelId = host.LevelId;
            return instance;
        }

        /// <summary>Makes a dimension in the view along the line between the references, and adds it to the document.</summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references)
        {
            if (references == null || references.Size < 2)
            {
                throw new Exceptions.ArgumentException("A dimension needs two references or more.", nameof(references));
            }

            var dimension = new Dimension
            {
                Curve = line,
                Origin = line.Evaluate(0.5, true),
                OwnerViewId = view.Id,
            };
            foreach (Reference reference in references)
            {
                dimension.References.Append(reference);
            }

            Owner.AddElement(dimension);
            return dimension;
        }

        /// <summary>
        /// Joins two connectors that meet with a union: a fitting instance between them whose two connectors
        /// face each one and are connected to it. The two connectors must be unconnected and at one place.
        /// </summary>
        public FamilyInstance NewUnionFitting(Connector connector1, Connector connector2)
        {
            CheckFree(connector1, connector2);
            if (connector1.Origin.DistanceTo(connector2.Origin) > 1e-6)
            {
                throw new Exceptions.InvalidOperationException("A union needs two connectors at one place.");
            }

            return NewFitting(connector1.Origin, connector1, connector2);
        }

        /// <summary>
        /// Joins two connectors whose runs turn with an elbow: a fitting instance where the two connectors'
        /// axes meet (midway between their nearest points), with a connector facing and connected to each.
        /// </summary>
        public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2)
        {
            CheckFree(connector1, connector2);
            XYZ d1 = connector1.Direction;
            XYZ d2 = connector2.Direction;
            XYZ w = connector1.Origin.Subtract(connector2.Origin);
            double b = d1.DotProduct(d2);
            double denominator = 1.0 - (b * b);
            if (denominator < 1e-9)
            {
                throw new Exceptions.InvalidOperationException("An elbow needs two connectors whose axes are not parallel.");
            }

            double t = ((b * d2.DotProduct(w)) - d1.DotProduct(w)) / denominator;
            double u = (d2.DotProduct(w) - (b * d1.DotProduct(w))) / denominator;
            XYZ corner = connector1.Origin.Add(d1.Multiply(t)).Add(connector2.Origin.Add(d2.Multiply(u))).Divide(2.0);
            return NewFitting(corner, connector1, connector2);
        }

        private static void CheckFree(Connector connector1, Connector connector2)
        {
            if (connector1 == null || connector2 == null)
            {
                throw new Exceptions.ArgumentException("Two connectors are needed.", connector1 == null ? nameof(connector1) : nameof(connector2));
            }

            if (connector1.IsConnected || connector2.IsConnected)
            {
                throw new Exceptions.InvalidOperationException("A fitting needs two free connectors.");
            }
        }

        private FamilyInstance NewFitting(XYZ location, params Connector[] joined)
        {
            var fitting = new FamilyInstance
            {
                Location = new LocationPoint(location),
                LevelId = joined[0].Owner?.LevelId ?? ElementId.InvalidElementId,
            };
            var model = new MechanicalFitting(fitting);
            fitting.MEPModel = model;
            foreach (Connector other in joined)
            {
                Connector end = model.ConnectorManager.AddConnector(other.Origin, other.Direction.Negate());
                end.Domain = other.Domain;
                end.Shape = other.Shape;
                end.Radius = other.Radius;
                end.Width = other.Width;
                end.Height = other.Height;
                end.ConnectTo(other);
            }

            Owner.AddElement(fitting);
            return fitting;
        }

        /// <summary>Places an instance of the symbol at the point, on the host, on the level, and adds it to the document.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
        {
            if (symbol == null)
            {
                throw new Exceptions.ArgumentException("A symbol is needed.", nameof(symbol));
            }

            if (!symbol.IsActive)
            {
                throw new Exceptions.ArgumentException("The symbol is not active.", nameof(symbol));
            }

            var instance = new FamilyInstance
            {
                Symbol = symbol,
                Host = host,
                Location = new LocationPoint(location),
                LevelId = level?.Id ?? ElementId.InvalidElementId,
                Category = symbol.Category,
                Name = symbol.Name,
            };
            Owner.AddElement(instance);
            return instance;
        }

        /// <summary>Places an instance of the symbol at the point, with no host or level, and adds it to the document.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType) =>
            NewFamilyInstance(location, symbol, null, null, structuralType);

        /// <summary>Places one instance for each creation data, turned as each says, and gives the new ids.</summary>
        public ICollection<ElementId> NewFamilyInstances2(List<FamilyInstanceCreationData> dataList)
        {
            var ids = new List<ElementId>();
            foreach (FamilyInstanceCreationData data in dataList)
            {
                FamilyInstance instance = NewFamilyInstance(data.Location, data.Symbol, data.Host, data.Level, data.StructuralType);
                if (data.Axis != null && data.RotateAngle != 0)
                {
                    Transform rotation = Transform.CreateRotation(data.Axis.Direction, data.RotateAngle);
                    instance.Location.Rotate(data.Axis, data.RotateAngle);
                    instance.HandOrientation = rotation.OfVector(instance.HandOrientation);
                    instance.FacingOrientation = rotation.OfVector(instance.FacingOrientation);
                }

                ids.Add(instance.Id);
            }

            return ids;
        }
    }
}
