/*
 * Places a detail line and a dimension between fabrication parts of a spool, working from the
 * spool id list that SpoolIdSource returns on each call. DrawRouteSegment drives the flow.
 * FindNextSegment scans that list forward to the first usable part and builds a line from a chosen
 * connector to a face point. FindConnectedElement then scans the list backward, down to the index
 * where that part was found, for the matching end point. ChooseConnector picks one of a part's two
 * connectors by comparing its neighbour in the list with the element actually connected to it.
 * CreateRouteSegment routes a part to branch building or to a face search according to its pattern
 * groups.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex {
internal sealed partial class FabricationRouter
    {
        /// <summary>
        /// Returns null when TryGetProjection finds no projection; otherwise it returns the
        /// projected vector, passed through InstanceHolder01311 only when both checks below fail.
        /// </summary>
        private XYZ GetOrientedDirection(XYZ origin, XYZ direction, XYZ target)
        {
            XYZ perpendicular;
            if (RevitExtensions2.TryGetProjection(NormalProvider.Call(ElementIdFactory.Invoke(this)), origin, direction, out perpendicular))
            {
                XYZ toTarget = InstanceHolder1104.Invoke(target, origin);
                // The angle test runs only when CheckEndPoints rejects the vector to the target
                // against HolderWhiskeyTwo's value; otherwise the projection is returned as it is.
                if (!RevitExtensions2.CheckEndPoints(toTarget, HolderWhiskeyTwo.Invoke()))
                {
                    if (!RevitExtensions2.AngleWithin(perpendicular, toTarget, ResourceData.ReadDouble(55072)))
                    {
                        perpendicular = InstanceHolder01311.Invoke(perpendicular);
                    }
                }
                return perpendicular;
            }
            return null;
        }
        /// <summary>
        /// Scans spool ids forward from an index read from resource data and stops at the first
        /// existing element that has a connected fabrication part and a connector pair in the
        /// current view. The index it returns becomes the lower bound for the backward scan in
        /// FindConnectedElement. A null line is returned with a resource-read index when no element
        /// qualifies or its visible geometry is missing.
        /// </summary>
        private (Line, int) FindNextSegment()
        {
            int i = ResourceData.ReadInt32(55080);
            // The bound is recomputed each pass because the id list is fetched again from
            // SpoolIdSource every time.
            while (i < (int)ElementIdArrayCounter.GetElementIdArrayLength(SpoolIdSource.Invoke(this)))
            {
                Element element = Holder0532.Call(InstanceHolder0153.Invoke(this), SpoolIdSource.Invoke(this)[i]);
                if (element != null)
                {
                    if (FabricationQueries.HasConnectedFabricationPart(element))
                    {
                        Connector first;
                        Connector second;
                        if (RevitExtensions2.TryGetConnectorPair(element, out first, out second, ViewHolder.CurrentView))
                        {
                            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, ElementIdFactory.Invoke(this), ResourceData.ReadInt32(55084) != 0);
                            if (geometry == null)
                            {
                                return (null, ResourceData.ReadInt32(55088));
                            }
                            // The previous entry in the list guides which connector is used; for
                            // entries at or below the threshold index, the id from ElementIdCache
                            // is passed instead.
                            ElementId previousId = i > ResourceData.ReadInt32(55092) ? SpoolIdSource.Invoke(this)[i - ResourceData.ReadInt32(55096)] : ElementIdCache.Cache;
                            Connector connector = ChooseConnector(previousId, first, second);
                            // The connector origin is mapped into geometry-local space, projected
                            // onto the face found at that origin, and mapped back. The returned
                            // line therefore runs from the connector to that face point in model
                            // coordinates.
                            XYZ localPoint = geometry.ToLocalPoint(SelfHolder422.Call(connector));
                            Face face = geometry.FindFace(SelfHolder422.Call(connector), PointRegistry.NoPoint);
                            IntersectionResult projection = SingletonHolder03710.Call(face, localPoint);
                            XYZ facePoint = SingletonHolder0218.Call(face, SelfHolder0422.Call(projection));
                            return (Vectors.Invoke(SelfHolder422.Call(connector), geometry.TransformPoint(facePoint)), i);
                        }
                    }
                }
                i += ResourceData.ReadInt32(55100);
            }
            return (null, ResourceData.ReadInt32(55104));
        }
        /// <summary>
        /// Walks the ids backward from near the end of the list and returns the first element that
        /// ShouldIncludePart accepts and that has a connector pair. Because index is passed by ref,
        /// ShouldIncludePart can raise the lower bound during the walk, and the loop condition
        /// rereads it on each pass. Returns (null, null) when nothing matches.
        /// </summary>
        private (XYZ, Element) FindConnectedElement(Line path, int minIndex)
        {
            PartIndex index;
            index.Index = minIndex;
            for (int i = (int)ElementIdArrayCounter.GetElementIdArrayLength(SpoolIdSource.Invoke(this)) - ResourceData.ReadInt32(55108); i >= index.Index; i -= ResourceData.ReadInt32(55120))
            {
                Element element = Holder0532.Call(InstanceHolder0153.Invoke(this), SpoolIdSource.Invoke(this)[i]);
                if (element != null)
                {
                    if (ShouldIncludePart(element, i, ref index))
                    {
                        Connector first;
                        Connector second;
                        if (RevitExtensions2.TryGetConnectorPair(element, out first, out second, ViewHolder.CurrentView))
                        {
                            // Mirrors FindNextSegment: the following entry guides the connector
                            // choice, and the cached id is used for the last entries.
                            ElementId nextId = i < (int)ElementIdArrayCounter.GetElementIdArrayLength(SpoolIdSource.Invoke(this)) - ResourceData.ReadInt32(55112) ? SpoolIdSource.Invoke(this)[i + ResourceData.ReadInt32(55116)] : ElementIdCache.Cache;
                            Connector connector = ChooseConnector(nextId, first, second);
                            XYZ item;
                            // Fittings and segments are projected onto a face along path; other
                            // parts use the raw connector position.
                            if (FabricationQueries.IsFittingOrSegment(element))
                            {
                                item = ProjectOntoFace(element, SelfHolder422.Call(connector), path).Item1;
                            }
                            else
                            {
                                item = SelfHolder422.Call(connector);
                            }
                            return (item, element);
                        }
                    }
                }
            }
            return (null, null);
        }
        /// <summary>
        /// Finds the id of the element joined to the first connector, falling back to the cached id
        /// when the connector, its partner or the partner's owner is missing. SingletonHolder04311
        /// over that id and the neighbour id gives the default choice.
        /// </summary>
        private Connector ChooseConnector(ElementId neighbourId, Connector first, Connector second)
        {
            ElementId connectedId;
            if (first == null)
            {
                connectedId = ElementIdCache.Cache;
            }
            else
            {
                Connector connected = RevitExtensions2.FindConnectedConnector(first);
                if (connected == null)
                {
                    connectedId = ElementIdCache.Cache;
                }
                else
                {
                    Element owner = InstanceHolder07012.Invoke(connected);
                    if (owner == null)
                    {
                        connectedId = ElementIdCache.Cache;
                    }
                    else
                    {
                        connectedId = SingletonHolder1314.Invoke(owner);
                    }
                }
            }
            bool useFirst = SingletonHolder04311.Invoke(connectedId, neighbourId);
            // When the neighbour is the cached id or SelfHolder127's value, the choice instead
            // depends on whether the connected id is in the spool list, compared with a
            // resource-read flag.
            if (SingletonHolder04311.Invoke(neighbourId, ElementIdCache.Cache) || SingletonHolder04311.Invoke(neighbourId, SelfHolder127.Invoke()))
            {
                useFirst = (Enumerable.Contains<ElementId>(SpoolIdSource.Invoke(this), connectedId) ? 1 : 0) == ResourceData.ReadInt32(55124);
            }
            if (!useFirst)
            {
                return second;
            }
            return first;
        }
        /// <summary>
        /// Returns without drawing at each failed step: no segment passes the Holder1268 check, no
        /// connected point is found, or no intersection segment results. Otherwise it creates a
        /// detail line and a dimension built from three references.
        /// </summary>
        private void DrawRouteSegment(XYZ origin, XYZ direction, Reference reference, Line path, double offset)
        {
            (Line, int) tuple = FindNextSegment();
            Line segment = tuple.Item1;
            int startIndex = tuple.Item2;
            if (Holder1268.Invoke(segment, GeometryObjectHolder.Instance))
            {
                return;
            }
            (XYZ, Element) tuple2 = FindConnectedElement(path, startIndex);
            if (tuple2.Item1 == null)
            {
                return;
            }
            ConnectorMatch projected = ProjectOntoGeometry(tuple2.Item2, tuple2.Item1);
            PathSegment intersection = ComputeIntersectionSegment(origin, segment, direction, SingletonHolder0739.Call(projected), ResourceData.ReadDouble(55128), offset);
            if (intersection == null)
            {
                return;
            }
            Line line = SingletonHolder1296.Invoke(HolderWhiskeyTwo.Invoke(), InstanceHolder05510.Call(segment));
            StaticHolder91.Invoke().LogDebug(StringResource.ReadString(257516));
            DetailLine detailLine = DetailLineCaster.TryCast(Slot050.Call(DefaultHolder110.Call(InstanceHolder0153.Invoke(this)), ElementIdFactory.Invoke(this), line));
            ReferenceArray references = SelfInstanceHolder067.Invoke();
            // The reference order is the detail line's curve, then the caller's reference, then
            // the projected match.
            SelfHolder026.Call(references, TooltipBuilder.Call(CurveHolder.Call(detailLine)));
            SelfHolder026.Call(references, reference);
            SelfHolder026.Call(references, SelfHolder232.Call(projected));
            // Any exception from creating the dimension is caught and dropped, so the detail-line
            // step below still runs.
            try
            {
                StaticHolder91.Invoke().LogDebug(StringResource.ReadString(257549));
                Holder642.Call(DimensionHolder.Call(DefaultHolder110.Call(InstanceHolder0153.Invoke(this)), ElementIdFactory.Invoke(this), HolderMikeThree.Call(intersection), references), HolderXrayFour.Invoke(this));
            }
            catch
            {
            }
            // Monitor receives the detail line id only when the cast produced a detail line.
            if (detailLine != null)
            {
                Monitor.Call(InstanceHolder0153.Invoke(this), SingletonHolder1314.Call(detailLine));
            }
        }
        /// <summary>
        /// Packs the arguments into a ConnectorPair that SearchRoute takes by ref. A null part
        /// returns null, and parts for which Quagmire holds go to BuildBranch with the end
        /// connector. A part in either of the first two pattern groups is searched only when the
        /// element across its start connector is in the spool list; otherwise it falls through to
        /// the third-group check.
        /// </summary>
        private RouteResult CreateRouteSegment(FabricationPart part, Connector startConnector, Connector endConnector, Line path, bool isFirst, bool isLast, bool isRoot)
        {
            ConnectorPair pair;
            pair.FirstConnector = startConnector;
            pair.Owner = this;
            pair.Part = part;
            pair.SecondConnector = endConnector;
            pair.IsRoot = isRoot;
            pair.Path = path;
            pair.IsReversed = ResourceData.ReadInt32(55136) != 0;
            if (pair.Part == null)
            {
                return null;
            }
            if (Quagmire.Call(pair.Part))
            {
                return BuildBranch(pair.Part, pair.SecondConnector);
            }
            if (FabricationPatterns.ContainsPatternId(InstanceHolder0592.Invoke(), (Element)pair.Part) || FabricationPatterns.ContainsPatternId(Holder884.Invoke(), (Element)pair.Part))
            {
                Connector connected = RevitExtensions2.FindConnectedConnector(pair.FirstConnector);
                ElementId connectedId;
                if (connected == null)
                {
                    connectedId = null;
                }
                else
                {
                    connectedId = SingletonHolder1314.Call(InstanceHolder07012.Invoke(connected));
                }
                // An unconnected start connector uses SelfHolder127's id for the spool-membership
                // test.
                ElementId ownerId = connectedId ?? SelfHolder127.Invoke();
                bool isInSpool = Enumerable.Contains<ElementId>(SpoolIdSource.Invoke(this), ownerId);
                if (isInSpool)
                {
                    return SearchRoute((ElementGeometry.SearchMode)(isFirst ? ResourceData.ReadInt32(55144) : ResourceData.ReadInt32(55140)), ref pair);
                }
            }
            if (FabricationPatterns.ContainsPatternId(StaticHolder904.Invoke(), (Element)pair.Part))
            {
                if (FabricationQueries.IsFittingOrSegment(pair.Part))
                {
                    // IsReversed is reset before this search, and a non-null result is passed to
                    // Holder854 before it is returned.
                    pair.IsReversed = ResourceData.ReadInt32(55148) != 0;
                    // When isFirst and isLast are both set, one resource-read value alone decides
                    // the mode; otherwise the mode depends on whether isFirst matches another read
                    // value.
                    bool useAlternate = (byte)(isFirst & isLast ? ResourceData.ReadInt32(55156) : ((isFirst ? 1 : 0) == ResourceData.ReadInt32(55152) ? 1 : 0)) != 0;
                    RouteResult result = SearchRoute((ElementGeometry.SearchMode)(useAlternate ? ResourceData.ReadInt32(55164) : ResourceData.ReadInt32(55160)), ref pair);
                    if (result != null)
                    {
                        Holder854.Call(result, ResourceData.ReadInt32(55168) != 0);
                        return result;
                    }
                }
            }
            return null;
        }
        private bool IsAtStartPoint(XYZ point)
        {
            // The AreClose result against NormalProvider's value, within a resource-read
            // tolerance, is compared with a resource-read flag, so that flag decides whether a
            // close point yields true or false.
            return (RevitExtensions2.AreClose(point, NormalProvider.Call(ElementIdFactory.Invoke(this)), ResourceData.ReadDouble(55172)) ? 1 : 0) == ResourceData.ReadInt32(55180);
        }
    }
}
