/*
 * Works out where a tag goes for Revit fabrication parts and other elements. GetLabelPlacement
 * asks GetPartEndpoints for a start point, an end point and a noDirection flag. From these it
 * derives a midpoint, a side direction and an along direction, and then picks an origin and an
 * anchor from the instance's PlacementPositions value. GetPartEndpoints takes its points from rod
 * info when enough rod points exist; otherwise it spreads them around an anchor using the host
 * part's connectors, or collapses both onto that anchor. GetElementPlacement looks up four corner
 * connector matches and uses ComputePlacement when any of them is missing. Numeric thresholds and
 * boolean flags are read from ResourceData by key instead of appearing inline.
 */
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class AnnotationPlacer
    {
        /// <summary>
        /// Keeps the given order when the vector that InstanceHolder1104 builds from SelfHolder422
        /// of the two connectors lies within a stored angle tolerance of the side direction between
        /// the two points, and swaps the order otherwise. Both the success and failure return
        /// values come from ResourceData, so callers should check the outputs as well as the return
        /// value.
        /// </summary>
        private bool TryOrderConnectors(XYZ firstPoint, XYZ secondPoint, Connector firstConnector, Connector secondConnector, out Connector orderedFirst, out Connector orderedSecond)
        {
            try
            {
                // Perpendicular is given the segment from firstPoint to secondPoint, together with
                // NormalProvider's value combined with firstPoint; any exception it throws lands
                // in the catch below.
                XYZ sideDirection = SelfHolder110.Get(Perpendicular.Invoke(SingletonHolder0319.Invoke(NormalProvider.Get(DocumentAccess.Invoke(this)), firstPoint), firstPoint, secondPoint));
                if (RevitExtensions2.AngleWithin(InstanceHolder1104.Invoke(SelfHolder422.Get(secondConnector), SelfHolder422.Get(firstConnector)), sideDirection, ResourceData.ReadDouble(62536)))
                {
                    orderedFirst = firstConnector;
                    orderedSecond = secondConnector;
                }
                else
                {
                    orderedFirst = secondConnector;
                    orderedSecond = firstConnector;
                }
                return ResourceData.ReadInt32(62544) != 0;
            }
            catch (Exception)
            {
                // Both outputs are cleared so that no half-ordered pair leaves the failure path.
                orderedFirst = null;
                orderedSecond = null;
                return ResourceData.ReadInt32(62548) != 0;
            }
        }

        /// <summary>
        /// The origin always sits on the part at its start, midpoint or end, and the anchor is that
        /// point moved by leader and side terms chosen by the current placement position.
        /// </summary>
        private PlacementResult GetLabelPlacement(FabricationPart fabricationPart)
        {
            (XYZ, XYZ, bool) endpoints = this.GetPartEndpoints(fabricationPart);
            XYZ start = endpoints.Item1;
            XYZ end = endpoints.Item2;
            bool noDirection = endpoints.Item3;
            // The midpoint is SingletonHolder0319 of start and end, passed with a stored factor to
            // SlotHolder1092.
            XYZ midpoint = SlotHolder1092.Invoke(SingletonHolder0319.Invoke(start, end), ResourceData.ReadDouble(62552));
            XYZ sideDirection = PointRegistry.NoPoint;
            if (!noDirection)
            {
                try
                {
                    // If Perpendicular throws, the catch sets noDirection from a stored flag so
                    // that the document-based fallback below can take over.
                    sideDirection = SelfHolder110.Get(Perpendicular.Invoke(SingletonHolder0319.Invoke(NormalProvider.Get(DocumentAccess.Invoke(this)), end), end, start));
                }
                catch (Exception)
                {
                    noDirection = (byte)ResourceData.ReadInt32(62560) != 0;
                }
            }
            if (noDirection)
            {
                // Without a usable segment, the side direction is StaticHolder392 of the document
                // access, which is the same vector GetElementPlacement uses for its upper corners.
                sideDirection = StaticHolder392.Get(DocumentAccess.Invoke(this));
            }
            XYZ directionCandidate;
            if (!noDirection)
            {
                // GetDirection may return null, in which case HolderWhiskeyTwo supplies the along
                // direction. In the noDirection case BoxMinFactory's vector is used instead, which
                // is also the second axis in GetElementPlacement.
                directionCandidate = RevitExtensions2.GetDirection(end, start) ?? HolderWhiskeyTwo.Invoke();
            }
            else
            {
                directionCandidate = BoxMinFactory.Get(DocumentAccess.Invoke(this));
            }
            XYZ alongDirection = directionCandidate;
            double angle = RevitExtensions2.GetAngle(start, end);
            // The side distance starts as the segment angle times a stored factor and then passes
            // through HarborKeel and InstanceHolder1196, each with another stored value.
            double sideDistance = InstanceHolder1196.Invoke(HarborKeel.Invoke(ResourceData.ReadDouble(62564) * angle, ResourceData.ReadDouble(62572)), ResourceData.ReadDouble(62580));
            // The leader offset is the along direction passed through SingletonHolder0877 twice,
            // first with a stored value and then with SelfHolder74 of this instance.
            XYZ leaderOffset = SingletonHolder0877.Invoke(SingletonHolder0877.Invoke(alongDirection, ResourceData.ReadDouble(62588)), SelfHolder74.Invoke(this));
            XYZ origin = PointRegistry.NoPoint;
            XYZ anchor = PointRegistry.NoPoint;
            // Middle cases use the midpoint as origin, Below cases the end and Above cases the
            // start. Right cases apply the side term through SingletonHolder0319 and Left cases
            // through InstanceHolder1104, while Center cases apply none. Below cases apply the
            // leader offset through InstanceHolder1104 and Above cases through
            // SingletonHolder0319, so MiddleCenter is the only case whose anchor stays on the
            // origin.
            switch (Knoll4.Get(InstanceHolder1326.Invoke(this)))
            {
            case PlacementPositions.MiddleRight:
                origin = midpoint;
                anchor = SingletonHolder0319.Invoke(origin, SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            case PlacementPositions.MiddleCenter:
                origin = midpoint;
                anchor = origin;
                break;
            case PlacementPositions.MiddleLeft:
                origin = midpoint;
                anchor = InstanceHolder1104.Invoke(origin, SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            case PlacementPositions.BelowRight:
                origin = end;
                anchor = SingletonHolder0319.Invoke(InstanceHolder1104.Invoke(end, leaderOffset), SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            case PlacementPositions.BelowCenter:
                origin = end;
                anchor = InstanceHolder1104.Invoke(end, leaderOffset);
                break;
            case PlacementPositions.BelowLeft:
                origin = end;
                anchor = InstanceHolder1104.Invoke(InstanceHolder1104.Invoke(end, leaderOffset), SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            case PlacementPositions.AboveRight:
                origin = start;
                anchor = SingletonHolder0319.Invoke(SingletonHolder0319.Invoke(start, leaderOffset), SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            case PlacementPositions.AboveCenter:
                origin = start;
                anchor = SingletonHolder0319.Invoke(start, leaderOffset);
                break;
            case PlacementPositions.AboveLeft:
                origin = start;
                anchor = InstanceHolder1104.Invoke(SingletonHolder0319.Invoke(start, leaderOffset), SingletonHolder0877.Invoke(sideDirection, sideDistance));
                break;
            }
            PlacementResult result = new PlacementResult();
            InstanceHolder1127.Get(result, origin);
            // The final anchor gets configurable along-direction and side-direction nudges on top
            // of the position chosen above. The origin stays on the part. A position not listed
            // above leaves no anchor, so the result has no point and no tag is placed.
            InstanceHolder1157.Get(result, anchor == null ? PointRegistry.NoPoint : SingletonHolder0319.Invoke(SingletonHolder0319.Invoke(anchor, SingletonHolder0877.Invoke(alongDirection, SingletonHolder41.Invoke(this))), SingletonHolder0877.Invoke(sideDirection, SelfInstanceHolder75.Invoke(this))));
            return result;
        }

        /// <summary>
        /// Rod points are preferred. Failing those, the ends straddle an anchor using the host's
        /// connectors, and if that also fails both ends are the anchor itself.
        /// </summary>
        private (XYZ, XYZ, bool) GetPartEndpoints(FabricationPart fabricationPart)
        {
            FabricationRodInfo rodInfo = StaticHolder114.Get(fabricationPart);
            bool noDirection = ResourceData.ReadInt32(62596) != 0;
            List<XYZ> points = Hollow4.Invoke();
            int index = ResourceData.ReadInt32(62600);
            // The start index, step and bound of this loop are stored values. Each point keeps its
            // CoordinateX and InstanceHolder10414 values, but its third coordinate becomes
            // Catalog2 of the point minus HolderCharlie for the same index.
            while (index < LambdaAnchor.Get(rodInfo))
            {
                XYZ point = SingletonHolder0908.Get(rodInfo, index);
                double elevation = Catalog2.Get(point) - HolderCharlie.Get(rodInfo, index);
                SelfHolder040.Get(points, SingletonHolder0774.Invoke(CoordinateX.Get(point), InstanceHolder10414.Get(point), elevation));
                index += ResourceData.ReadInt32(62604);
            }
            XYZ start = null;
            XYZ end = null;
            // Only when the list holds more points than a stored count are two of them, at stored
            // indices, used as the endpoints, put in order by GetOrderedEndpoints.
            if (PointCounter.Get(points) > ResourceData.ReadInt32(62608))
            {
                (XYZ, XYZ) ordered = this.GetOrderedEndpoints(InstanceHolder01.Get(points, ResourceData.ReadInt32(62612)), InstanceHolder01.Get(points, ResourceData.ReadInt32(62616)));
                start = ordered.Item1;
                end = ordered.Item2;
                noDirection = ResourceData.ReadInt32(62620) != 0;
            }
            else
            {
                FabricationHostedInfo hostedInfo = Host032.Get(fabricationPart);
                // The anchor is a rod point at a stored index when any rod points exist, otherwise
                // InstanceHolder152 of the part, so a part without rods still gets a position.
                XYZ anchor = points.Any() ? InstanceHolder01.Get(points, ResourceData.ReadInt32(62624)) : InstanceHolder152.Get(fabricationPart);
                bool resolved = false;
                if (hostedInfo != null)
                {
                    // The hosted element found through Holder0532 must cast to a FabricationPart
                    // and yield a connector pair in the current view. If it does not, resolved
                    // stays false and the single-point fallback below applies.
                    FabricationPart hostPart = FabricationPartCaster2.TryCast(Holder0532.Get(SingletonHolder75.Invoke(this), SingletonHolder122.Get(hostedInfo)));
                    Connector firstConnector;
                    Connector secondConnector;
                    if (hostPart != null && RevitExtensions2.TryGetConnectorPair(hostPart, out firstConnector, out secondConnector, ViewHolder.CurrentView))
                    {
                        resolved = true;
                        // The host's size value, read with stored flags and a stored value, is
                        // divided by a stored divisor. Holder753 then combines this length with
                        // the perpendicular to the line between the two connectors.
                        double halfLength = RevitExtensions2.GetSizeValue(hostPart, ResourceData.ReadInt32(62628) != 0, ResourceData.ReadInt32(62632) != 0, ResourceData.ReadDouble(62636), ResourceData.ReadInt32(62644) != 0) / ResourceData.ReadDouble(62648);
                        XYZ offset = PointRegistry.NoPoint;
                        try
                        {
                            offset = Holder753.Invoke(halfLength, SelfHolder110.Get(Perpendicular.Invoke(SingletonHolder0319.Invoke(NormalProvider.Get(DocumentAccess.Invoke(this)), SelfHolder422.Get(firstConnector)), SelfHolder422.Get(firstConnector), SelfHolder422.Get(secondConnector))));
                            noDirection = ResourceData.ReadInt32(62656) != 0;
                        }
                        catch (Exception)
                        {
                            noDirection = ResourceData.ReadInt32(62660) != 0;
                        }
                        // noDirection here comes from whichever of the try and catch ran, so a
                        // perpendicular that throws collapses both ends onto the anchor.
                        if (noDirection)
                        {
                            start = anchor;
                            end = anchor;
                        }
                        else
                        {
                            // Start and end are built from the anchor with the same offset,
                            // through the two combining calls, and are then put in order.
                            start = SingletonHolder0319.Invoke(anchor, offset);
                            end = InstanceHolder1104.Invoke(anchor, offset);
                            (XYZ, XYZ) ordered = this.GetOrderedEndpoints(start, end);
                            start = ordered.Item1;
                            end = ordered.Item2;
                        }
                    }
                }
                if (!resolved)
                {
                    start = anchor;
                    end = anchor;
                    noDirection = ResourceData.ReadInt32(62664) != 0;
                }
            }
            return (start, end, noDirection);
        }

        /// <summary>
        /// Asks FindNearest for four corner connectors along combinations of the StaticHolder392
        /// and BoxMinFactory vectors, with InstanceHolder01311 applied to neither, one or both of
        /// them. Each query passes null as its first argument and its own stored flag as its third.
        /// </summary>
        private PlacementResult GetElementPlacement(Element element, ElementGeometry geometry)
        {
            ConnectorMatch upperRightMatch = geometry.FindNearest(null, CombineVectors(StaticHolder392.Get(DocumentAccess.Invoke(this)), BoxMinFactory.Get(DocumentAccess.Invoke(this))), ResourceData.ReadInt32(62712) != 0);
            XYZ upperRightCandidate;
            if (upperRightMatch == null)
            {
                upperRightCandidate = PointRegistry.NoPoint;
            }
            else
            {
                upperRightCandidate = SingletonHolder0739.Invoke(upperRightMatch);
            }
            XYZ upperRight = upperRightCandidate;
            ConnectorMatch lowerRightMatch = geometry.FindNearest(null, CombineVectors(InstanceHolder01311.Invoke(StaticHolder392.Get(DocumentAccess.Invoke(this))), BoxMinFactory.Get(DocumentAccess.Invoke(this))), ResourceData.ReadInt32(62716) != 0);
            XYZ lowerRightCandidate;
            if (lowerRightMatch == null)
            {
                lowerRightCandidate = PointRegistry.NoPoint;
            }
            else
            {
                lowerRightCandidate = SingletonHolder0739.Invoke(lowerRightMatch);
            }
            XYZ lowerRight = lowerRightCandidate;
            ConnectorMatch lowerLeftMatch = geometry.FindNearest(null, CombineVectors(InstanceHolder01311.Invoke(StaticHolder392.Get(DocumentAccess.Invoke(this))), InstanceHolder01311.Invoke(BoxMinFactory.Get(DocumentAccess.Invoke(this)))), ResourceData.ReadInt32(62720) != 0);
            XYZ lowerLeftCandidate;
            if (lowerLeftMatch == null)
            {
                lowerLeftCandidate = PointRegistry.NoPoint;
            }
            else
            {
                lowerLeftCandidate = SingletonHolder0739.Invoke(lowerLeftMatch);
            }
            XYZ lowerLeft = lowerLeftCandidate;
            ConnectorMatch upperLeftMatch = geometry.FindNearest(null, CombineVectors(StaticHolder392.Get(DocumentAccess.Invoke(this)), InstanceHolder01311.Invoke(BoxMinFactory.Get(DocumentAccess.Invoke(this)))), ResourceData.ReadInt32(62724) != 0);
            XYZ upperLeftCandidate;
            if (upperLeftMatch == null)
            {
                upperLeftCandidate = PointRegistry.NoPoint;
            }
            else
            {
                upperLeftCandidate = SingletonHolder0739.Invoke(upperLeftMatch);
            }
            XYZ upperLeft = upperLeftCandidate;
            // A single missing match sends the element to ComputePlacement. BuildPlacement takes
            // the corners in lower-right, upper-right, lower-left, upper-left order, which differs
            // from the order of the lookups above.
            if (upperRight != null && lowerRight != null && lowerLeft != null && upperLeft != null)
            {
                return this.BuildPlacement(lowerRight, upperRight, lowerLeft, upperLeft);
            }
            return this.ComputePlacement(element);
        }
    }
}
