/*
 * Finds where a route attaches to a fabrication part and computes the extended path segment
 * between two route points. ResolveEndpoints projects onto a face for edge picks on non-bend
 * parts; otherwise BuildPathBetween searches the part's visible geometry for the nearest point and
 * turns it into a ConnectorMatch. ExtendToIntersection chooses a center line along the projected
 * start-to-end direction and writes it back into both RouteResults. It then passes offset points
 * to ComputeIntersectionSegment, which sets the length to the final position and an optional
 * connecting line. The helpers read the class's View, Document and GeometryCenterOfView to look up
 * parts and connectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class FabricationRouter
    {
        #region === Find Connections ====================================================

        (XYZ, Reference) ResolveEndpoints( FabricationPart partFromSketch, RouteResult startResult, RouteResult endResult )
        {
            // If either result is missing, no endpoint can be resolved, so an empty tuple comes
            // back.
            if( startResult == null || endResult == null )
                return (null, null);

            // Face projection is used only when the start has a reference line and a point, is not
            // a rectangular or oval duct bend, and lies on an edge. Every other case falls through
            // to the geometry search.
            if( startResult.ReferenceLine != null )
            {
                if( startResult.Point != null )
                {
                    if( !startResult.IsRectangularOrOvalDuctBend )
                    {
                        if( startResult.OnEdge )
                        {
                            return ProjectOntoFace( partFromSketch, startResult.Point, startResult.ReferenceLine );
                        }
                    }
                }
            }

            // The bend flag is passed as addEndPoint, so planar faces are collected only for
            // rectangular or oval duct bends.
            ConnectorMatch newSet = BuildPathBetween( partFromSketch, startResult.Point, startResult.IsRectangularOrOvalDuctBend, endResult.Point );

            if( newSet != null )
            {
                return (newSet.ProjectCoordinate, newSet.LocalPointReference);
            }

            return (null, null);
        }

        ConnectorMatch BuildPathBetween( FabricationPart fabPart, XYZ primaryPoint, bool addEndPoint, XYZ secondaryPoint )
        {
            IntersectionContext context = new IntersectionContext();

            var geometry = RevitExtensions2.GetVisibleGeometry( fabPart, View, ResourceData.ReadInt32( 55516 ) != 0 );

            // With no visible solid there is nothing to search, and the caller receives null.
            if( geometry?.Solid == null )
                return null;

            context.Faces = addEndPoint ? geometry.GetPlanarFaces() : (IEnumerable<PlanarFace>)Array.Empty<PlanarFace>();

            IEnumerable<Point> endPoints = geometry.GetPoints();
            // Where is lazy, so the near-face filter runs again each time newEndPoints is
            // enumerated, both in Any and in the closest-point search.
            IEnumerable<Point> newEndPoints = endPoints.Where( context.IsNearFaces );

            XYZ compareListPrimary;
            // If any point lies near the faces, the nearest of those to the primary point is
            // sought. Otherwise all geometry points are searched against the secondary point.
            // Either reference point is first converted into the geometry's local coordinates.
            if( newEndPoints.Any() )
            {
                compareListPrimary = geometry.ToLocalPoint( primaryPoint );
            }
            else
            {
                newEndPoints = endPoints;
                compareListPrimary = geometry.ToLocalPoint( secondaryPoint );
            }

            // The search mode is a value read from ResourceData and cast to
            // ElementGeometry.SearchMode; if no point is found, the result is null.
            if( !TryFindClosestPoint( newEndPoints, compareListPrimary, (ElementGeometry.SearchMode)ResourceData.ReadInt32( 55520 ), out Point pnt ) )
                return null;

            return geometry.CreateMatch( pnt );
        }

        /// <summary>
        /// Null geometry yields null through the null-conditional call instead of throwing.
        /// </summary>
        ConnectorMatch ProjectOntoGeometry( Element element, XYZ point ) =>
            RevitExtensions2.GetVisibleGeometry( element, View, ResourceData.ReadInt32( 55524 ) != 0 )?.FindMatch( point );

        #endregion

        #region === Length Adjusting Functions ========================================== 

        PathSegment ExtendToIntersection( XYZ normal, Line centerLine, XYZ startPnt, XYZ endPnt, RouteResult startResult, RouteResult endResult, double lengthAdjustment1, double lengthAdjustment2 )
        {
            PathSegment pathSegment = new PathSegment( lengthAdjustment1 );

            // Explicit points take precedence over the points stored in the results. If either is
            // missing or the projection fails, the segment carries only lengthAdjustment1.
            XYZ testXYZ = startPnt ?? startResult.Point;
            XYZ approachPnt = endPnt ?? endResult.Point;

            if( testXYZ == null || approachPnt == null || !RevitExtensions2.TryGetProjection( normal, testXYZ, approachPnt, out XYZ direction ) )
            {
                return pathSegment;
            }

            Line offsetCenterLine;

            // An existing center line is reused when it is parallel to the projected direction
            // within a tolerance read from ResourceData; otherwise a new unbound line is built
            // through the start point.
            if( centerLine != null && RevitExtensions2.IsParallel( centerLine.Direction, direction, ResourceData.ReadDouble( 55528 ) ) )
            {
                offsetCenterLine = centerLine;
            }
            else
            {
                // The direction is flipped when it points away from the offset between the view's
                // geometry center and the start point.
                if( RevitExtensions2.IsOppositeDirection( GeometryCenterOfView - testXYZ, direction, ResourceData.ReadDouble( 55536 ) ) )
                {
                    direction = direction.Negate();
                }

                offsetCenterLine = Line.CreateUnbound( testXYZ, direction );
            }

            if( offsetCenterLine != null )
            {
                // Both results are mutated here, so callers see the chosen line afterwards.
                startResult.ReferenceLine = offsetCenterLine;
                endResult.ReferenceLine = offsetCenterLine;

                // Each point is shifted along the line by its own view-dependent offset before the
                // segment is computed.
                return ComputeIntersectionSegment( normal, offsetCenterLine,
                                                   testXYZ + offsetCenterLine.Direction * startResult.ComputeOffset( View ),
                                                   approachPnt + offsetCenterLine.Direction * endResult.ComputeOffset( View ),
                                                   lengthAdjustment1, lengthAdjustment2 );
            }

            return pathSegment;
        }

        static PathSegment ComputeIntersectionSegment( XYZ normal, Line centerLine, XYZ startPnt, XYZ endPnt, double lengthAdjustment1, double lengthAdjustment2 )
        {
            PathSegment pathSegment = new PathSegment( lengthAdjustment1 );

            if( centerLine == null )
                return pathSegment;

            pathSegment.CenterLine = centerLine;

            // Any exception thrown while projecting or building lines is swallowed, and the
            // segment is returned with whatever fields were already set.
            try
            {
                IntersectionResult startResult = centerLine.Project( startPnt );
                IntersectionResult endResult = centerLine.Project( endPnt );

                double distance = startResult.XYZPoint.DistanceTo( endResult.XYZPoint );
                // The distance is positive when the end projection lies ahead of the start along
                // the line direction within the angle tolerance, and negative otherwise.
                double signedDistance = RevitExtensions2.AngleWithin( centerLine.Direction, endResult.XYZPoint - startResult.XYZPoint, ResourceData.ReadDouble( 55544 ) ) ? distance : -distance;

                XYZ centerLinePnt = startPnt;
                XYZ point1 = endPnt;

                double lengthToFinalPosition;
                double endAdjustment;

                // Example above the threshold: with signedDistance 10, adj1 4 and adj2 2, the
                // length is 12 and the end moves 2. The start then sits at 4 and the end at 12.
                // With adj1 15, the length is 17 and the end moves 7. The start sits at 15 and the
                // end at 17, a gap of adj2.
                if( signedDistance > ResourceData.ReadDouble( 55568 ) )
                {
                    if( lengthAdjustment1 > distance )
                    {
                        lengthToFinalPosition = lengthAdjustment1 + lengthAdjustment2;
                        endAdjustment = lengthToFinalPosition - signedDistance;
                    }
                    else
                    {
                        lengthToFinalPosition = signedDistance + lengthAdjustment2;
                        endAdjustment = lengthAdjustment2;
                    }
                }
                else
                {
                    // Example at or below the threshold: with signedDistance -3, adj1 4 and adj2
                    // 2, the length is 6 and the end moves 9 to reach 6. That leaves it 2 ahead of
                    // the start at 4.
                    lengthToFinalPosition = lengthAdjustment2 + lengthAdjustment1;
                    endAdjustment = lengthToFinalPosition - signedDistance;
                }

                pathSegment.LengthToFinalPosition = lengthToFinalPosition;

                centerLinePnt = centerLinePnt + centerLine.Direction * pathSegment.LengthAdjustment1;
                point1 = point1 + centerLine.Direction * endAdjustment;

                // Coinciding endpoints return the segment without a connecting line.
                if( RevitExtensions2.CheckEndPoints( centerLinePnt, point1 ) )
                {
                    return pathSegment;
                }

                // The shifted start is projected onto the line through the shifted end along the
                // normal. A connecting line is made only when that foot differs from the start.
                IntersectionResult iResult = Line.CreateUnbound( point1, normal ).Project( centerLinePnt );

                if( iResult != null )
                {
                    if( !RevitExtensions2.CheckEndPoints( iResult.XYZPoint, centerLinePnt ) )
                    {
                        pathSegment.ConnectingLine = Line.CreateBound( centerLinePnt, iResult.XYZPoint );
                    }
                }
            }
            catch( Exception )
            {
            }

            return pathSegment;
        }

        #endregion

        #region === Helper Functions ==================================================

        Connector FindOtherConnector( Element element, Connector connector, bool preferFarthest )
        {
            CategoryIdFilter filter = new CategoryIdFilter();

            // Null is returned when the element or connector is missing or no connector pair is
            // found in the view.
            if( element == null || connector == null || !RevitExtensions2.TryGetConnectorPair( element, out Connector firstConnector, out Connector secondConnector, View ) )
                return null;

            IEnumerable<Connector> connectors = RevitExtensions2.GetConnectors( element, Array.Empty<ConnectorType>() );

            // When the connector count equals a value read from ResourceData, the pair member that
            // is not the given connector is returned.
            if( connectors.Count() == ResourceData.ReadInt32( 55576 ) )
            {
                return connector.Id != firstConnector.Id ? firstConnector : secondConnector;
            }

            // Pair ids are placed at indices read from ResourceData. If the given connector is one
            // of them, the first other connector matching those ids wins.
            int[] connectorIds = new int[ResourceData.ReadInt32( 55580 )];
            connectorIds[ResourceData.ReadInt32( 55584 )] = firstConnector.Id;
            connectorIds[ResourceData.ReadInt32( 55588 )] = secondConnector.Id;
            filter.CategoryIds = connectorIds;

            if( filter.CategoryIds.Contains( connector.Id ) )
            {
                Connector otherConnector = connectors.FirstOrDefault( c => c.Id != connector.Id && filter.IsInCategoryIds( c ) );

                if( otherConnector != null )
                    return otherConnector;
            }

            // As a fallback, the pair member farther from GeometryCenterOfView is chosen, or
            // simply the second one.
            if( preferFarthest )
            {
                return GeometryCenterOfView.DistanceTo( firstConnector.Origin ) > GeometryCenterOfView.DistanceTo( secondConnector.Origin ) ? firstConnector : secondConnector;
            }

            return secondConnector;
        }

        /// <summary>
        /// Returns null when the id resolves to an element that is not a FabricationPart.
        /// </summary>
        FabricationPart GetFabricationPartById( ElementId id ) =>
            Document.GetElement( id ) as FabricationPart;

        bool HasConnectedConnector( FabricationPart fabPart )
        {
            Connector connector = FabricationQueries.GetPrimaryConnector( fabPart, View );

            if( connector != null )
            {
                // True when the primary connector's owner is in PartIdsInProcessingDimension;
                // without a primary connector, a flag read from ResourceData decides.
                return PartIdsInProcessingDimension.Contains( connector.Owner.Id );
            }

            return ResourceData.ReadInt32( 55592 ) != 0;
        }

        FabricationPart FindFabricationPartById( ElementId id ) =>
            Document.GetElement( id ) as FabricationPart;

        internal static double ComputeAngleBetweenConnectors( FabricationPart fabPart )
        {
            // Uses the static current view, so it works without an instance. When either origin is
            // missing or no pair exists, it returns a value read from ResourceData.
            if( RevitExtensions2.TryGetConnectorPair( fabPart, out Connector firstConnector, out Connector secondConnector, ViewHolder.CurrentView ) )
            {
                if( RevitExtensions2.HasNoOrigin( firstConnector ) || RevitExtensions2.HasNoOrigin( secondConnector ) )
                {
                    return ResourceData.ReadDouble( 55656 );
                }

                return RevitExtensions2.GetAngle( firstConnector.Origin, secondConnector.Origin );
            }

            return ResourceData.ReadDouble( 55664 );
        }

        #endregion
    }
}
