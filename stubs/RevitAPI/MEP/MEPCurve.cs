// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A run of duct, pipe, tray or conduit: a curve (its LocationCurve) between end connectors. When the
    /// curve is set, moved or turned, the end connector at its old start goes to its new start and the one at
    /// its old end to its new end, each facing out along the curve.
    /// </summary>
    public class MEPCurve : Element
    {
        public MEPCurve()
        {
            ConnectorManager = new ConnectorManager(this);
        }

        public ConnectorManager ConnectorManager { get; private set; }

        public double Diameter { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public MEPSystem MEPSystem { get; set; }

        public Level ReferenceLevel { get; set; }

        /// <summary>The elevation of the curve's middle above its reference level.</summary>
        public double LevelOffset { get; set; }

        /// <summary>A copy with its own connectors, joined to nothing.</summary>
        internal override Element CopyElement()
        {
            var copy = (MEPCurve)base.CopyElement();
            copy.ConnectorManager = ConnectorManager.CopyFor(copy);
            return copy;
        }

        internal override void OnLocationChanged(Location oldLocation, Location newLocation)
        {
            if (oldLocation is LocationCurve oldCurve)
            {
                oldCurve.CurveChanged -= FollowCurve;
            }

            if (newLocation is LocationCurve newCurve)
            {
                newCurve.CurveChanged += FollowCurve;
                FollowCurve((oldLocation as LocationCurve)?.Curve, newCurve.Curve);
            }
        }

        /// <summary>
        /// Puts the end connectors at the ends of the new curve: the one nearest the old start at the new start, the
        /// other at the new end. While a copy is being made it still shares the original's connectors: they stay.
        /// </summary>
        private void FollowCurve(Curve oldCurve, Curve newCurve)
        {
            if (newCurve == null || !newCurve.IsBound || ConnectorManager.Owner != this)
            {
                return;
            }

            Connector[] ends = ConnectorManager.Connectors.Cast<Connector>().Where(c => c.ConnectorType == ConnectorType.End).ToArray();
            if (ends.Length == 0)
            {
                return;
            }

            Curve reference = oldCurve != null && oldCurve.IsBound ? oldCurve : newCurve;
            XYZ oldStart = reference.GetEndPoint(0);
            XYZ oldEnd = reference.GetEndPoint(1);
            Connector atStart = ends.OrderBy(c => c.Origin.DistanceTo(oldStart)).First();
            Connector atEnd = ends.Where(c => c != atStart).OrderBy(c => c.Origin.DistanceTo(oldEnd)).FirstOrDefault();
            if (atEnd == null && atStart.Origin.DistanceTo(oldEnd) < atStart.Origin.DistanceTo(oldStart))
            {
                (atStart, atEnd) = (null, atStart);
            }

            if (atStart != null)
            {
                Place(atStart, newCurve.GetEndPoint(0), newCurve.ComputeDerivatives(0.0, true).BasisX.Negate());
            }

            if (atEnd != null)
            {
                Place(atEnd, newCurve.GetEndPoint(1), newCurve.ComputeDerivatives(1.0, true).BasisX);
            }
        }

        /// <summary>Moves the connector to the point and turns it (the shortest way) to face the direction.</summary>
        private static void Place(Connector connector, XYZ origin, XYZ facing)
        {
            Transform frame = connector.CoordinateSystem;
            XYZ from = frame.BasisZ.Normalize();
            XYZ to = facing.Normalize();
            XYZ axis = from.CrossProduct(to);
            Transform turn = axis.GetLength() > 1e-9 ? Transform.CreateRotation(axis.Normalize(), from.AngleTo(to))
                : from.DotProduct(to) < 0 ? Transform.CreateRotation(frame.BasisX.Normalize(), Math.PI)
                : Transform.Identity;
            Transform placed = Transform.Identity;
            placed.Origin = origin;
            placed.BasisX = turn.OfVector(frame.BasisX);
            placed.BasisY = turn.OfVector(frame.BasisY);
            placed.BasisZ = turn.OfVector(frame.BasisZ);
            connector.CoordinateSystem = placed;
        }
    }

    public class MEPCurveType : ElementType
    {
        /// <summary>The type's routing preferences; pipe and duct types have them, others give null.</summary>
        public RoutingPreferenceManager RoutingPreferenceManager { get; set; }
    }

    /// <summary>A system of connected MEP elements.</summary>
    public class MEPSystem : Element
    {
    }

    /// <summary>The MEP side of a family instance: its connectors.</summary>
    public class MEPModel
    {
        public MEPModel(Element owner)
        {
            ConnectorManager = new ConnectorManager(owner);
        }

        public ConnectorManager ConnectorManager { get; private set; }

        /// <summary>A copy for the owner, with its own connectors joined to nothing.</summary>
        internal MEPModel CopyFor(Element owner)
        {
            var copy = (MEPModel)MemberwiseClone();
            copy.ConnectorManager = ConnectorManager.CopyFor(owner);
            return copy;
        }
    }

    /// <summary>The MEP side of a duct or pipe fitting: its connectors and what kind of fitting it is.</summary>
    public class MechanicalFitting : MEPModel
    {
        public MechanicalFitting(Element owner)
            : base(owner)
        {
        }

        public PartType PartType { get; set; }
    }
}
