/*
 * Builds route data between fabrication parts from connectors, geometry lookups and line
 * construction. FindConnectorsByDistance collects an element's branch connectors in
 * ViewHolder.CurrentView and swaps each for the connector ConnectorCache2 links to it. It then
 * filters and sorts them through a FabricationDistanceFilter that knows this router and a
 * reference point. BuildRoute, GetProjectedFaceLine and GetDirectionLine each return a RouteResult
 * or Line, or null as soon as any lookup or check fails. Flags and search modes come from
 * ResourceData reads, and BuildRoute also relies on the currentPart field set elsewhere in the
 * class.
 */
namespace alleBex
{
    using Autodesk.Revit.DB;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal sealed partial class FabricationRouter
    {
        // Methods
        private List<Connector> FindConnectorsByDistance(Element element, XYZ reference)
        {
            // One filter instance serves both the Where and the OrderByDescending steps, so Owner
            // and Reference must be set before the query runs; ToList at the end runs it
            // immediately.
            FabricationDistanceFilter filter = new FabricationDistanceFilter();
            filter.Owner = this;
            filter.Reference = reference;
            // Filtering and sorting act on the connected connectors, not on the element's own
            // branch connectors.
            return RevitExtensions2.GetBranchConnectors(element, ViewHolder.CurrentView)
                .Select(new Func<Connector, Connector>(ConnectorCache2.Instance.GetConnectedConnector))
                .Where(new Func<Connector, bool>(filter.HasAllowedFabricationPart))
                .OrderByDescending(new Func<Connector, double>(filter.DistanceToReference))
                .ToList<Connector>();
        }

        private RouteResult BuildRoute(FabricationPart sourcePart, Connector sourceConnector)
        {
            // The paired connector of sourceConnector on sourcePart is passed to
            // FindConnectorPair, and its result supplies the target part and connector used below.
            ValueTuple<FabricationPart, Connector> tuple = this.FindConnectorPair(sourcePart, RevitExtensions2.GetPairedConnector(sourcePart, sourceConnector, ViewHolder.CurrentView), ResourceData.ReadInt32(55376) != 0);
            FabricationPart part = tuple.Item1;
            Connector targetConnector = tuple.Item2;
            // The tap path is tried first: when a nearest match is found in the source part's
            // visible geometry, the route is built from it and the fallback further down is never
            // reached.
            ConnectorMatch targetTap = FindNearestConnector(RevitExtensions2.GetVisibleGeometry(sourcePart, ElementIdFactory.Call(this), ResourceData.ReadInt32(55380) != 0), SelfHolder422.Invoke(sourceConnector));
            if (targetTap != null)
            {
                ConnectorMatch match = FabricationQueries.GetConnectionAtLocation(part, ElementIdFactory.Call(this), SelfHolder422.Invoke(targetConnector), SingletonHolder0739.Invoke(targetTap), (ElementGeometry.SearchMode)ResourceData.ReadInt32(55384));
                if (match == null)
                {
                    return null;
                }
                // A tap whose matched point passes CheckEndPoints against the tap's own point
                // yields no route instead of falling through to the fallback.
                if (RevitExtensions2.CheckEndPoints(SingletonHolder0739.Invoke(match), SingletonHolder0739.Invoke(targetTap)))
                {
                    return null;
                }
                RouteResult e = new RouteResult();
                InstanceHolder009.Invoke(e, SingletonHolder0739.Invoke(match));
                RouteHolder.Invoke(e, SelfHolder232.Invoke(match));
                // The route line starts at the tap point and uses the InstanceHolder1104 value of
                // the match point and tap point.
                KappaAnchor.Invoke(e, Vectors.Call(SingletonHolder0739.Invoke(targetTap), InstanceHolder1104.Call(SingletonHolder0739.Invoke(match), SingletonHolder0739.Invoke(targetTap))));
                AmberKeel.Invoke(e, ResourceData.ReadInt32(55388) != 0);
                SingletonHolder0132.Invoke(e, SingletonHolder1314.Invoke(sourcePart));
                InstanceHolder0489.Invoke(e, part);
                Apricot.Invoke(e, ResourceData.ReadInt32(55392) != 0);
                return e;
            }
            // The fallback needs the paired target part, so a missing part ends the search here.
            if (part == null)
            {
                return null;
            }
            bool isFittingOrSegment = FabricationQueries.IsFittingOrSegment(part);
            bool flag2 = RevitExtensions2.IsParallelWithin(NormalProvider.Invoke(ElementIdFactory.Call(this)), InstanceHolder1104.Call(SelfHolder422.Invoke(targetConnector), SelfHolder422.Invoke(sourceConnector)));
            // For fittings and segments, the start point is the side connector of currentPart, or
            // PointRegistry.NoPoint when there is none. For other parts, it is the target
            // connector's point when flag2 holds and the source connector's point otherwise.
            XYZ startPoint = !isFittingOrSegment ? (flag2
                ? SelfHolder422.Invoke(targetConnector)
                : SelfHolder422.Invoke(sourceConnector))
                : this.GetConnector(currentPart, (ConnectorSide)ResourceData.ReadInt32(55396), ConnectorHolder.Value) is Connector sideConnector ? SelfHolder422.Invoke(sideConnector) : PointRegistry.NoPoint;
            ConnectorMatch match2 = null;
            // The location lookup runs only when the InstanceHolder10214 value for the two
            // connector points is not almost equal to the resource double. Otherwise match2 stays
            // null and the method returns null.
            if (!NumericExtensions.IsAlmostEqual(InstanceHolder10214.Invoke(SelfHolder422.Invoke(targetConnector), SelfHolder422.Invoke(sourceConnector)), ResourceData.ReadDouble(55400), new double?(InstanceHolder0927.Call())))
            {
                match2 = FabricationQueries.GetConnectionAtLocation(part, ElementIdFactory.Call(this), startPoint, startPoint, (ElementGeometry.SearchMode)ResourceData.ReadInt32(55408));
            }
            if (match2 == null)
            {
                return null;
            }
            // When the matched point's InstanceHolder10214 value against startPoint misses the
            // resource double, the match is replaced by GetConnectionNear, and null results end
            // the route.
            if (!NumericExtensions.IsAlmostEqual(InstanceHolder10214.Invoke(SingletonHolder0739.Invoke(match2), startPoint), ResourceData.ReadDouble(55412), new double?(InstanceHolder0927.Call())))
            {
                match2 = FabricationQueries.GetConnectionNear(part, ElementIdFactory.Call(this), startPoint);
                if (match2 == null)
                {
                    return null;
                }
            }
            Autodesk.Revit.DB.Line routeLine;
            if (flag2)
            {
                // In the flag2 case, the line runs from the source connector using the
                // InstanceHolder1104 value of the target and source points.
                routeLine = Vectors.Call(SelfHolder422.Invoke(sourceConnector), InstanceHolder1104.Call(SelfHolder422.Invoke(targetConnector), SelfHolder422.Invoke(sourceConnector)));
            }
            else
            {
                XYZ xyz;
                // First throws InvalidOperationException if currentPart has no connectors. A
                // failed projection returns null.
                if (!RevitExtensions2.TryGetProjection(NormalProvider.Invoke(ElementIdFactory.Call(this)), SelfHolder422.Invoke(sourceConnector), SelfHolder422.Invoke(RevitExtensions2.GetConnectors(currentPart, Array.Empty<ConnectorType>()).First<Connector>()), out xyz))
                {
                    return null;
                }
                routeLine = Vectors.Call(SelfHolder422.Invoke(sourceConnector), xyz);
                // In the non-flag2 case, the result records currentPart as its part instead of the
                // paired part.
                part = currentPart;
            }
            RouteResult result = new RouteResult();
            InstanceHolder009.Invoke(result, SingletonHolder0739.Invoke(match2));
            RouteHolder.Invoke(result, SelfHolder232.Invoke(match2));
            KappaAnchor.Invoke(result, routeLine);
            // Unlike the tap path, this flag comes from the part test rather than from
            // ResourceData.
            AmberKeel.Invoke(result, isFittingOrSegment);
            SingletonHolder0132.Invoke(result, SingletonHolder1314.Invoke(currentPart));
            InstanceHolder0489.Invoke(result, part);
            Apricot.Invoke(result, ResourceData.ReadInt32(55420) != 0);
            return result;
        }

        private Autodesk.Revit.DB.Line GetProjectedFaceLine(Element targetPart, XYZ point, Connector connector)
        {
            // No face line is built when point is null or when any id from SpoolIdSource passes
            // IsFabricationPart.
            if (point == null || EnumerableExtensions.HasAny<ElementId>(SpoolIdSource.Call(this), new Func<ElementId, bool>(this.IsFabricationPart)))
            {
                return null;
            }
            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(targetPart, ElementIdFactory.Call(this), ResourceData.ReadInt32(55424) != 0);
            if (geometry == null)
            {
                return null;
            }
            Face face = geometry.FindFace(SelfHolder422.Invoke(connector), PointRegistry.NoPoint);
            // When Holder1268 matches the face against GeometryObjectHolder.Instance, there is no
            // usable face, so the method returns null.
            if (Holder1268.Call(face, GeometryObjectHolder.Instance))
            {
                return null;
            }
            // The point is moved into the geometry's local frame before ImportWizard fills uv for
            // the face. The face point at uv is then transformed back, so e is in the same frame
            // as the connector.
            XYZ localPoint = geometry.ToLocalPoint(point);
            UV uv = default;
            double distance = default;
            ImportWizard.Invoke(InstanceHolder09212.Invoke(face), localPoint, ref uv, ref distance);
            XYZ facePoint = SingletonHolder65.Invoke(face, uv);
            XYZ e = geometry.TransformPoint(facePoint);
            if (RevitExtensions2.CheckEndPoints(SelfHolder422.Invoke(connector), e))
            {
                return null;
            }
            // The returned line starts at the face point and uses the InstanceHolder1104 value of
            // the connector point and e.
            return Vectors.Call(e, InstanceHolder1104.Call(SelfHolder422.Invoke(connector), e));
        }

        private Autodesk.Revit.DB.Line GetDirectionLine(Element element, XYZ point, Connector connector, bool useAlternateMode)
        {
            if (point == null || RevitExtensions2.HasNoOrigin(connector))
            {
                return null;
            }
            // useAlternateMode only chooses which of the two resource-read search modes the lookup
            // uses.
            ConnectorMatch match = FabricationQueries.GetConnectionAtLocation(element, ElementIdFactory.Call(this), SelfHolder422.Invoke(connector), point, (ElementGeometry.SearchMode)(useAlternateMode ? ResourceData.ReadInt32(55432) : ResourceData.ReadInt32(55428)));
            if (match == null)
            {
                return null;
            }
            // When CheckEndPoints holds for the match and the connector point, a projection along
            // NormalProvider's vector is used instead, and a failed projection yields null.
            if (RevitExtensions2.CheckEndPoints(SingletonHolder0739.Invoke(match), SelfHolder422.Invoke(connector)))
            {
                XYZ xyz;
                return !RevitExtensions2.TryGetProjection(NormalProvider.Invoke(ElementIdFactory.Call(this)), SelfHolder422.Invoke(connector), point, out xyz) ? null : Vectors.Call(SelfHolder422.Invoke(connector), xyz);
            }
            return Vectors.Call(SelfHolder422.Invoke(connector), InstanceHolder1104.Call(SingletonHolder0739.Invoke(match), SelfHolder422.Invoke(connector)));
        }
    }
}
