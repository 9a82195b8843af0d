using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.QuickTools
{
    /// <summary>
    /// The geometry behind the offset tools. An offset splits a straight MEP curve around a
    /// section, moves the section by the offset and joins it back with sloped legs and elbows
    /// that turn by the fitting angle: a section in the middle of the curve keeps both of the
    /// curve's ends (four elbows), a section that reaches an end of the curve moves that end with
    /// it (two elbows). Alignment brings a run onto the axis of a parallel run the same way, with
    /// the jog made inside the aligned curve so its ends stay joined.
    /// Every outcome is an <see cref="EquatableItem"/>: Success, or the status and the id of the
    /// curve it failed on.
    /// </summary>
    internal sealed class OffsetResolver
    {
        /// <summary>
        /// Lengths (feet) and angles (radians) closer than this count as equal.
        /// </summary>
        private const double Tolerance = 1e-6;

        private EquatableItem failure;
        private MEPCurve alignedCurve;
        private XYZ alignment;
        private double alignmentAngle;

        /// <param name="fittingAngle">The angle the offset fittings turn by, in radians.</param>
        internal OffsetResolver(Document document, View view, double fittingAngle)
        {
            Document = document;
            View = view;
            FittingAngle = fittingAngle;
        }

        internal Document Document { get; }

        internal View View { get; }

        /// <summary>
        /// The angle the elbows of an offset turn by, in radians: above zero and at most a right
        /// angle (a right angle makes the legs square to the curve).
        /// </summary>
        internal double FittingAngle { get; }

        private static string TransactionName => RoutingResources.OffsetMepButtonText ?? nameof(OffsetResolver);

        #region Offsets

        /// <summary>
        /// Offsets the section of the curve between the picked point and the edge point by the
        /// horizontal and vertical offsets, in a transaction of its own that is rolled back when
        /// the offset cannot be made. The horizontal offset goes across the curve within the work
        /// plane, to the left (or right) of the way from the picked point to the edge; the
        /// vertical offset goes up (down for a negative value). Every straight left between two
        /// fittings is at least <paramref name="scale"/> times the curve's size.
        /// </summary>
        internal EquatableItem CreateOffset(MEPCurve curve, double horizontal, double scale, double vertical,
                                            XYZ point, XYZ edge, Plane workPlane, bool left)
        {
            using (Transaction transaction = new Transaction(Document, TransactionName))
            {
                transaction.Start();
                EquatableItem result = Offset(curve, horizontal, vertical, scale, point, edge, workPlane, left, FittingAngle, out _);
                if (result.Status == RunStatus.Success)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.RollBack();
                }

                return result;
            }
        }

        /// <summary>
        /// The offset of rectangular and oval curves that move both across and up or down. Their
        /// elbows bend in one plane only, so the offset is made in two jogs, in the caller's
        /// transaction: the section first moves across, then the moved section moves up or down,
        /// its second jog starting a straight's length after the first.
        /// </summary>
        internal EquatableItem CreateCombinedOffset(MEPCurve curve, double horizontal, double scale, double vertical,
                                                    XYZ point, XYZ edge, Plane workPlane, bool left)
        {
            EquatableItem first = Offset(curve, horizontal, 0.0, scale, point, edge, workPlane, left, FittingAngle, out MEPCurve moved);
            if (first.Status != RunStatus.Success || moved == null)
            {
                return first;
            }

            Line movedLine = GetLine(moved);
            XYZ start = movedLine.GetEndPoint(0);
            XYZ end = movedLine.GetEndPoint(1);
            // The end of the moved section nearer the picked point is the one joined to the
            // first jog.
            if (start.DistanceTo(point) > end.DistanceTo(point))
            {
                XYZ swap = start;
                start = end;
                end = swap;
            }

            XYZ direction = end.Subtract(start).Normalize();
            double room = Math.Max(scale, 1.0) * GetSize(moved);
            XYZ secondPoint = start.Add(direction.Multiply(room));
            // A moved end that is joined to nothing (the section reached the end of the curve)
            // moves again; a joined one keeps its place and the second jog stops before it.
            Connector endConnector = GetConnectorAt(moved, end);
            XYZ secondEdge = endConnector != null && endConnector.IsConnected ? end.Subtract(direction.Multiply(room)) : end;
            return Offset(moved, 0.0, vertical, scale, secondPoint, secondEdge, workPlane, left, FittingAngle, out _);
        }

        private EquatableItem Offset(MEPCurve curve, double horizontal, double vertical, double scale,
                                     XYZ point, XYZ edge, Plane workPlane, bool left, double angle, out MEPCurve moved)
        {
            moved = null;
            Line line = GetLine(curve);
            if (line == null || point == null)
            {
                return Fail(RunStatus.ConfigError, curve);
            }

            XYZ start = line.GetEndPoint(0);
            XYZ direction = line.GetEndPoint(1).Subtract(start).Normalize();
            double at = Clamp(direction.DotProduct(point.Subtract(start)), line.Length);
            double to = edge == null ? (at < line.Length / 2.0 ? 0.0 : line.Length) : Clamp(direction.DotProduct(edge.Subtract(start)), line.Length);
            // Left and right are judged looking from the picked point toward the edge.
            XYZ way = to >= at ? direction : direction.Negate();
            XYZ normal = workPlane?.Normal ?? View?.ViewDirection ?? XYZ.BasisZ;
            XYZ across = normal.CrossProduct(way);
            XYZ offset = XYZ.BasisZ.Multiply(vertical);
            if (!across.IsZeroLength())
            {
                offset = offset.Add(across.Normalize().Multiply(left ? horizontal : -horizontal));
            }
            else if (Math.Abs(horizontal) > Tolerance)
            {
                // A curve that points along the work plane's normal has no side in that plane.
                return Fail(RunStatus.ConfigError, curve);
            }

            return OffsetSection(curve, line, Math.Min(at, to), Math.Max(at, to), offset, scale, angle, out moved);
        }

        /// <summary>
        /// Moves the part of the curve between the two distances from its start (lower, upper)
        /// by the offset, with jogs at the fitting angle at each end of the part that is not an
        /// end of the curve. The curve itself keeps its start side, so its joint at the start
        /// stays; a piece copied from it takes the end side and is joined again to what the curve
        /// was joined to there.
        /// </summary>
        private EquatableItem OffsetSection(MEPCurve curve, Line line, double lower, double upper, XYZ offset,
                                            double scale, double angle, out MEPCurve moved)
        {
            moved = null;
            XYZ a = line.GetEndPoint(0);
            XYZ b = line.GetEndPoint(1);
            double length = line.Length;
            XYZ direction = b.Subtract(a).Normalize();
            // Only the part of the offset across the curve moves the section; a part along the
            // curve would only slide it.
            XYZ shift = offset.Subtract(direction.Multiply(direction.DotProduct(offset)));
            if (shift.IsZeroLength())
            {
                return offset.IsZeroLength() ? Succeed() : Fail(RunStatus.ConfigError, curve);
            }

            if (!(angle > Tolerance) || angle > (Math.PI / 2.0) + Tolerance)
            {
                return Fail(RunStatus.ConfigError, curve);
            }

            if (upper - lower < Tolerance)
            {
                return Fail(RunStatus.OtherFailure, curve);
            }

            bool atStart = lower < Tolerance;
            bool atEnd = upper > length - Tolerance;
            double run = angle >= (Math.PI / 2.0) - Tolerance ? 0.0 : shift.GetLength() / Math.Tan(angle);
            double room = Math.Max(scale, 1.0) * GetSize(curve);

            // The pieces that stay must hold a fitting each; the moved section must still be
            // there after its jogs. When only the slope of the legs is in the way, a steeper
            // angle would do.
            if ((!atStart && lower < room) || (!atEnd && length - upper < room))
            {
                return Fail(RunStatus.OtherFailure, curve);
            }

            int jogs = (atStart ? 0 : 1) + (atEnd ? 0 : 1);
            double movedLength = upper - lower - (jogs * run);
            if (movedLength < room)
            {
                return Fail(upper - lower >= room ? RunStatus.TryDifferentAngle : RunStatus.RunOutOfAngle, curve);
            }

            // The joints at the curve's ends that leave their place are undone first, so that
            // reshaping the curve does not drag its neighbours; the one at the end is made again
            // on the end piece.
            Connector startConnector = GetConnectorAt(curve, a);
            Connector endConnector = GetConnectorAt(curve, b);
            Connector endPartner = endConnector == null ? null : RevitExtensions2.FindConnectedConnector(endConnector);
            if (endPartner != null)
            {
                endConnector.DisconnectFrom(endPartner);
            }

            if (atStart && startConnector != null)
            {
                Connector startPartner = RevitExtensions2.FindConnectedConnector(startConnector);
                if (startPartner != null)
                {
                    startConnector.DisconnectFrom(startPartner);
                }
            }

            XYZ lowerFixed = a.Add(direction.Multiply(lower));
            XYZ upperFixed = a.Add(direction.Multiply(upper));
            XYZ lowerMoved = a.Add(direction.Multiply(atStart ? lower : lower + run)).Add(shift);
            XYZ upperMoved = a.Add(direction.Multiply(atEnd ? upper : upper - run)).Add(shift);

            // The pieces in order from the curve's start to its end.
            var pieces = new List<(XYZ From, XYZ To)>();
            if (!atStart)
            {
                pieces.Add((a, lowerFixed));
                pieces.Add((lowerFixed, lowerMoved));
            }

            int movedIndex = pieces.Count;
            pieces.Add((lowerMoved, upperMoved));
            if (!atEnd)
            {
                pieces.Add((upperMoved, upperFixed));
                pieces.Add((upperFixed, b));
            }

            // The curve becomes the first piece; the others are copies of it, so they keep its
            // type, size, system and level.
            var elements = new List<MEPCurve> { curve };
            for (int index = 1; index < pieces.Count; index++)
            {
                ElementId copyId = ElementTransformUtils.CopyElement(Document, curve.Id, XYZ.Zero).First();
                elements.Add((MEPCurve)Document.GetElement(copyId));
            }

            for (int index = 0; index < pieces.Count; index++)
            {
                SetLine(elements[index], pieces[index].From, pieces[index].To);
            }

            Document.Regenerate();

            for (int index = 1; index < pieces.Count; index++)
            {
                Connector previous = GetConnectorAt(elements[index - 1], pieces[index - 1].To);
                Connector next = GetConnectorAt(elements[index], pieces[index].From);
                if (previous != null && next != null && !previous.IsConnected && !next.IsConnected)
                {
                    Document.Create.NewElbowFitting(previous, next);
                }
            }

            if (endPartner != null && !atEnd)
            {
                Connector newEnd = GetConnectorAt(elements[elements.Count - 1], b);
                if (newEnd != null && !newEnd.IsConnected)
                {
                    newEnd.ConnectTo(endPartner);
                }
            }

            moved = elements[movedIndex];
            return Succeed();
        }

        #endregion Offsets

        #region Alignment

        /// <summary>
        /// Prepares aligning a curve onto the axis of a parallel curve with fittings that turn by
        /// the given angle (radians). False, with the reason kept for <see cref="GetFailure"/>,
        /// when either is not straight, they are not parallel or the angle is out of range; a
        /// curve already on the axis is accepted and left as it is.
        /// </summary>
        internal bool CanAlign(MEPCurve from, MEPCurve to, double angle)
        {
            failure = null;
            alignedCurve = null;
            alignment = null;
            Line fromLine = GetLine(from);
            Line toLine = GetLine(to);
            if (fromLine == null || toLine == null)
            {
                failure = new EquatableItem(RunStatus.ConfigError, IdText(fromLine == null ? from : to));
                return false;
            }

            if (!(angle > Tolerance) || angle > (Math.PI / 2.0) + Tolerance)
            {
                failure = new EquatableItem(RunStatus.ConfigError, IdText(from));
                return false;
            }

            XYZ direction = fromLine.Direction.Normalize();
            XYZ axis = toLine.Direction.Normalize();
            if (direction.CrossProduct(axis).GetLength() > Tolerance * 1000.0)
            {
                failure = new EquatableItem(RunStatus.TryDifferentAngle, IdText(from));
                return false;
            }

            // The move is the perpendicular from the curve to the other curve's axis.
            XYZ point = fromLine.GetEndPoint(0);
            XYZ origin = toLine.GetEndPoint(0);
            XYZ onAxis = origin.Add(axis.Multiply(axis.DotProduct(point.Subtract(origin))));
            alignedCurve = from;
            alignment = onAxis.Subtract(point);
            alignmentAngle = angle;
            return true;
        }

        /// <summary>
        /// Keeps the alignment in the view's plane, so that it is seen where it is made. Runs
        /// that point across the plane cannot be aligned in it. With <paramref name="inPlaneOnly"/>
        /// the part of the move across the plane is dropped; otherwise a move across the plane is
        /// refused.
        /// </summary>
        internal EquatableItem CheckPlane(Plane plane, bool inPlaneOnly)
        {
            if (alignedCurve == null || alignment == null || plane == null)
            {
                return Succeed();
            }

            XYZ normal = plane.Normal.Normalize();
            XYZ direction = GetLine(alignedCurve).Direction.Normalize();
            if (Math.Abs(Math.Abs(direction.DotProduct(normal)) - 1.0) < Tolerance)
            {
                return new EquatableItem(RunStatus.OtherFailure, IdText(alignedCurve));
            }

            double across = alignment.DotProduct(normal);
            if (Math.Abs(across) <= Tolerance)
            {
                return Succeed();
            }

            if (!inPlaneOnly)
            {
                return new EquatableItem(RunStatus.OtherFailure, IdText(alignedCurve));
            }

            alignment = alignment.Subtract(normal.Multiply(across));
            return Succeed();
        }

        /// <summary>
        /// Aligns the curve prepared by <see cref="CanAlign"/>, in the caller's transaction,
        /// leaving <paramref name="offset"/> between the axes (zero puts it on the other curve's
        /// axis). Without a point the jogs are made inside the curve at each joined end, so its
        /// joints stay, and a free end simply moves; with a point the curve is aligned from that
        /// point to its end nearer the point.
        /// </summary>
        internal EquatableItem Align(double offset, XYZ point)
        {
            if (alignedCurve == null || alignment == null)
            {
                return GetFailure();
            }

            XYZ move = GetMove(offset);
            if (move.IsZeroLength())
            {
                return Succeed();
            }

            Line line = GetLine(alignedCurve);
            XYZ a = line.GetEndPoint(0);
            XYZ b = line.GetEndPoint(1);
            XYZ direction = b.Subtract(a).Normalize();
            double lower;
            double upper;
            if (point != null)
            {
                double at = Clamp(direction.DotProduct(point.Subtract(a)), line.Length);
                bool towardStart = at < line.Length / 2.0;
                lower = towardStart ? 0.0 : at;
                upper = towardStart ? at : line.Length;
            }
            else
            {
                double room = GetSize(alignedCurve);
                Connector startConnector = GetConnectorAt(alignedCurve, a);
                Connector endConnector = GetConnectorAt(alignedCurve, b);
                lower = startConnector != null && startConnector.IsConnected ? room : 0.0;
                upper = endConnector != null && endConnector.IsConnected ? line.Length - room : line.Length;
            }

            return OffsetSection(alignedCurve, line, lower, upper, move, 1.0, alignmentAngle, out _);
        }

        /// <summary>
        /// Aligns a fabrication run prepared by <see cref="CanAlign"/> in a transaction of its
        /// own. Fabrication parts take no elbows made here, so the part is moved whole, after its
        /// joints are undone.
        /// </summary>
        internal EquatableItem AlignFabrication(double offset, XYZ point)
        {
            if (alignedCurve == null || alignment == null)
            {
                return GetFailure();
            }

            XYZ move = GetMove(offset);
            if (move.IsZeroLength())
            {
                return Succeed();
            }

            using (Transaction transaction = new Transaction(Document, TransactionName))
            {
                transaction.Start();
                foreach (Connector connector in alignedCurve.ConnectorManager.Connectors.Cast<Connector>().ToArray())
                {
                    Connector partner = RevitExtensions2.FindConnectedConnector(connector);
                    if (partner != null)
                    {
                        connector.DisconnectFrom(partner);
                    }
                }

                ElementTransformUtils.MoveElement(Document, alignedCurve.Id, move);
                transaction.Commit();
            }

            return Succeed();
        }

        /// <summary>
        /// Why the last <see cref="CanAlign"/> refused; OtherFailure when no reason was kept.
        /// </summary>
        internal EquatableItem GetFailure() => failure ?? new EquatableItem(RunStatus.OtherFailure, string.Empty);

        private XYZ GetMove(double offset)
        {
            double distance = alignment.GetLength();
            if (distance <= Tolerance || Math.Abs(offset) <= Tolerance)
            {
                return alignment;
            }

            // The offset is kept on the side the curve comes from.
            return alignment.Normalize().Multiply(distance - offset);
        }

        #endregion Alignment

        #region Helpers

        private static Line GetLine(Element element) => (element?.Location as LocationCurve)?.Curve as Line;

        private static void SetLine(Element element, XYZ from, XYZ to) => ((LocationCurve)element.Location).Curve = Line.CreateBound(from, to);

        /// <summary>
        /// The curve's connector nearest the point.
        /// </summary>
        private static Connector GetConnectorAt(MEPCurve curve, XYZ point) =>
            curve.ConnectorManager.Connectors.Cast<Connector>()
                .Where(connector => connector.ConnectorType != ConnectorType.Logical)
                .OrderBy(connector => connector.Origin.DistanceTo(point))
                .FirstOrDefault();

        /// <summary>
        /// The curve's size across: the diameter of a round curve, the larger side otherwise.
        /// </summary>
        private static double GetSize(MEPCurve curve)
        {
            Connector connector = curve.ConnectorManager.Connectors.Cast<Connector>().FirstOrDefault();
            if (connector == null)
            {
                return 0.0;
            }

            return connector.Shape == ConnectorProfileType.Round ? 2.0 * connector.Radius : Math.Max(connector.Width, connector.Height);
        }

        private static double Clamp(double value, double length) => Math.Max(0.0, Math.Min(length, value));

        private static string IdText(Element element) => element?.Id?.ToString() ?? string.Empty;

        private static EquatableItem Succeed() => new EquatableItem(RunStatus.Success, string.Empty);

        private static EquatableItem Fail(RunStatus status, Element element) => new EquatableItem(status, IdText(element));

        #endregion Helpers
    }
}
