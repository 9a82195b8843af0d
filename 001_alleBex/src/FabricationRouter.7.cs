/*
 * Holds the helper types and filters used to route fabrication parts in Revit. ShouldIncludePart
 * and IsFabricationPart decide whether an element takes part, using pattern sets and connected
 * fabrication parts, and ResolveConnector looks up a connection match for a connector snapshot.
 * PartSegmentList stores PartSegment entries, each pairing a RouteResult with an id array, and
 * searches them with a MatchCriteria predicate built fresh for each search. AddSegmentIfMissing
 * adds a segment only when that search finds nothing for the same part, line direction and id
 * array. RouteResult carries a route point with its reference, line, part and connector, and works
 * out an offset from the part's visible geometry.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal sealed partial class FabricationRouter
  {
    /// <summary>
    /// The test branches on whether position lies past partIndex.Index. Past it, an element in
    /// StaticHolder904's pattern set counts only if it has a connected fabrication part, and any
    /// other element gets a stored flag. At or before it, an element in InstanceHolder1329's set
    /// counts when its membership in StaticHolder904's set equals a stored value. partIndex is
    /// passed by reference but only read here.
    /// </summary>
    private static bool ShouldIncludePart(Element element, int position, ref FabricationRouter.PartIndex partIndex)
    {
      if (position > partIndex.Index)
      {
        if (FabricationPatterns.ContainsPatternId(StaticHolder904.Invoke(), element))
          return FabricationQueries.HasConnectedFabricationPart(element);
        return ResourceData.ReadInt32(55672) != 0;
      }
      if (FabricationPatterns.ContainsPatternId(InstanceHolder1329.Invoke(), element))
        return (FabricationPatterns.ContainsPatternId(StaticHolder904.Invoke(), element) ? 1 : 0) == ResourceData.ReadInt32(55676);
      return ResourceData.ReadInt32(55680) != 0;
    }

    private ConnectorMatch ResolveConnector(ref FabricationRouter.ConnectorPair pair, ref FabricationRouter.ConnectorSnapshot snapshot)
    {
      // A connector with no origin yields no match, so callers must handle null.
      if (RevitExtensions2.HasNoOrigin(snapshot.Connector))
        return null;
      // Flagged snapshots are matched at their recorded location and role; the others fall back to
      // a search near the connector with only the fabrication and id.
      if (snapshot.IsFlagged)
        return FabricationQueries.GetConnectionAtLocation(snapshot.Fabrication, ElementIdFactory.Invoke(this), SelfHolder422.Call(snapshot.Connector), snapshot.Location, snapshot.Role);
      return FabricationQueries.GetConnectionNear(snapshot.Fabrication, ElementIdFactory.Invoke(this), SelfHolder422.Call(snapshot.Connector));
    }

    /// <summary>
    /// Compares the id that SingletonHolder1314 yields for the element against each id from
    /// SpoolIdSource, a linear scan whose cost grows with the list.
    /// </summary>
    private bool ContainsPart(Element element) => System.Linq.Enumerable.Contains<ElementId>((IEnumerable<ElementId>) SpoolIdSource.Invoke(this), SingletonHolder1314.Call(element));

    private bool IsFabricationPart(ElementId elementId)
    {
      // The element is looked up by id through InstanceHolder0153's result and then cast. When the
      // cast yields null, a stored flag decides instead of the connection test.
      FabricationPart part = FabricationPartCaster2.TryCast(Holder0532.Call(InstanceHolder0153.Invoke(this), elementId));
      if (part == null)
      {
        return ResourceData.ReadInt32(55764) != 0;
      }
      return FabricationQueries.HasConnectedFabricationPart(part);
    }

    internal sealed class PartSegment
    {
      private FabricationRouter.RouteResult theCoord;
      /// <summary>
      /// The array is assigned as given, not copied, so later changes by the caller show through
      /// PartIds and affect matching.
      /// </summary>
      private readonly ElementId[] partIds;

      internal PartSegment(FabricationRouter.RouteResult coord, ElementId[] partIds)
      {
        SegmentCoordSetter.Invoke(this, coord);
        this.partIds = partIds;
      }

      internal FabricationRouter.RouteResult TheCoord
      {
        get => this.theCoord;
        set => this.theCoord = value;
      }

      internal ElementId[] PartIds => this.partIds;
    }

    internal sealed partial class PartSegmentList : List<FabricationRouter.PartSegment>
    {
      /// <summary>
      /// This method and FindSegmentExact differ only in the stored flag that becomes
      /// MatchCriteria.IsReversed.
      /// </summary>
      internal FabricationRouter.RouteResult FindSegmentMatching(
        ElementId partId,
        XYZ point,
        ElementId[] excludedPartIds)
      {
        return this.FindSegmentCore(partId, point, excludedPartIds, ResourceData.ReadInt32(109184) != 0);
      }

      internal FabricationRouter.RouteResult FindSegmentExact(
        ElementId partId,
        XYZ point,
        ElementId[] excludedPartIds)
      {
        return this.FindSegmentCore(partId, point, excludedPartIds, ResourceData.ReadInt32(109188) != 0);
      }

      private FabricationRouter.RouteResult FindSegmentCore(
        ElementId partId,
        XYZ point,
        ElementId[] excludedPartIds,
        bool isReversed)
      {
        FabricationRouter.PartSegmentList.MatchCriteria criteria = new FabricationRouter.PartSegmentList.MatchCriteria();
        criteria.PartId2 = partId;
        criteria.Point2 = point;
        criteria.ExcludedPartIds = excludedPartIds;
        criteria.IsReversed = isReversed;
        // SegmentIndexFinder runs the criteria predicate over the list. An index below the stored
        // bound means no segment matched, and the method returns null.
        int index = SegmentIndexFinder.Invoke(this, new Predicate<FabricationRouter.PartSegment>(criteria.Matches));
        if (index >= ResourceData.ReadInt32(109192))
          return SegmentCoordGetter.Call(SegmentListIndexer.Invoke(this, index));
        return null;
      }

      public void AddSegmentIfMissing(
        FabricationRouter.RouteResult coord,
        ElementId[] partIds)
      {
        // Coords for which Holder1268 holds against GeometryObjectHolder.Instance are skipped.
        // ComputeOffset runs the same test before comparing face directions.
        if (Holder1268.Invoke(RouteLineAccessor.Call(coord), GeometryObjectHolder.Instance))
          return;
        // num is 1 only when no segment matches this coord's part, its route line's direction and
        // the new id array. Without this check, repeated calls would stack duplicate segments.
        int num = this.FindSegmentMatching(CoralDune.Call(coord), InstanceHolder05510.Call(RouteLineAccessor.Call(coord)), partIds) == null ? 1 : 0;
        if (num == 0)
          return;
        SegmentListAdder.Invoke(this, new FabricationRouter.PartSegment(coord, partIds));
      }

      internal sealed partial class MatchCriteria
      {
        /// <summary>
        /// FindSegmentCore fills these fields before Matches runs; each search uses its own
        /// instance, so searches never share criteria.
        /// </summary>
        public ElementId PartId2;
        public XYZ Point2;
        public ElementId[] ExcludedPartIds;
        public bool IsReversed;

        /// <summary>
        /// A segment matches when its route result belongs to the same part, its route line runs
        /// in the given direction (a null direction accepts any line), and its id list passes
        /// MatchesExcludedIds.
        /// </summary>
        internal bool Matches(FabricationRouter.PartSegment segment)
        {
          FabricationRouter.RouteResult coord = segment.TheCoord;
          if (coord == null || coord.PartId != this.PartId2)
            return false;
          if (this.Point2 != null)
          {
            Line line = coord.ReferenceLine;
            if (line == null || !line.Direction.IsAlmostEqualTo(this.Point2))
              return false;
          }
          return this.MatchesExcludedIds(segment.PartIds);
        }

        internal bool MatchesExcludedIds(
          ElementId[] candidateIds)
        {
          // When either array is null or their lengths differ, the id test never looks at the
          // elements. The result is only whether IsReversed equals a stored value.
          if (candidateIds == null || this.ExcludedPartIds == null || (int) ElementIdArrayCounter.GetElementIdArrayLength(candidateIds) != (int) ElementIdArrayCounter.GetElementIdArrayLength(this.ExcludedPartIds))
            return (this.IsReversed ? 1 : 0) == ResourceData.ReadInt32(123532);
          ElementId[] ids = candidateIds;
          int index = ResourceData.ReadInt32(123536);
          // The walk starts and steps by stored values. Each visited candidate id must appear in
          // ExcludedPartIds, checked by a linear Contains.
          while (index < (int) ElementIdArrayCounter.GetElementIdArrayLength(ids))
          {
            ElementId id = ids[index];
            // Membership runs one way only. For example, candidate {A, A} against excluded {A, B}
            // has equal lengths, and every visited id is A, which is found. So the walk completes
            // even though B never appears among the candidates.
            if (!System.Linq.Enumerable.Contains<ElementId>((IEnumerable<ElementId>) this.ExcludedPartIds, id))
              return (this.IsReversed ? 1 : 0) == ResourceData.ReadInt32(123540);
            index += ResourceData.ReadInt32(123544);
          }
          // Reaching here means every visited id was found, and the answer is IsReversed itself.
          return this.IsReversed;
        }
      }
    }

    internal sealed class ContinuationInfo
    {
      private ElementId partId;
      private bool isInContinuingDirection;

      public ElementId PartId
      {
        get => this.partId;
        set => this.partId = value;
      }

      public bool IsInContinuingDirection
      {
        get => this.isInContinuingDirection;
        set => this.isInContinuingDirection = value;
      }
    }

    internal sealed class RouteResult
    {
      private XYZ point;
      private Reference pointReference;
      private bool isMidpointOfPart;
      private Autodesk.Revit.DB.Line referenceLine;
      private bool onEdge;
      private bool isRectangularOrOvalDuctBend;
      private ElementId partId;
      private Element referencedPart;
      private bool isSeparator;
      private Connector onConnector;
      private bool isFlipped;

      public XYZ Point
      {
        get => this.point;
        set => this.point = value;
      }

      public Reference PointReference
      {
        get => this.pointReference;
        set => this.pointReference = value;
      }

      public bool IsMidpointOfPart
      {
        get => this.isMidpointOfPart;
        set => this.isMidpointOfPart = value;
      }

      public Autodesk.Revit.DB.Line ReferenceLine
      {
        get => this.referenceLine;
        set => this.referenceLine = value;
      }

      public bool OnEdge
      {
        get => this.onEdge;
        set => this.onEdge = value;
      }

      public bool IsRectangularOrOvalDuctBend
      {
        get => this.isRectangularOrOvalDuctBend;
        set => this.isRectangularOrOvalDuctBend = value;
      }

      public ElementId PartId
      {
        get => this.partId;
        set => this.partId = value;
      }

      public Element ReferencedPart
      {
        get => this.referencedPart;
        set => this.referencedPart = value;
      }

      public bool IsSeparator
      {
        get => this.isSeparator;
        set => this.isSeparator = value;
      }

      public Connector OnConnector
      {
        get => this.onConnector;
        set => this.onConnector = value;
      }

      /// <summary>
      /// Whether the route line was searched in the alternate direction; the partner route of
      /// the same candidate is searched the same way.
      /// </summary>
      public bool IsFlipped
      {
        get => this.isFlipped;
        set => this.isFlipped = value;
      }

      /// <summary>
      /// Visible geometry is fetched before the fabrication cast, so it is gathered even for parts
      /// that then fall through to the stored default.
      /// </summary>
      public double ComputeOffset(View view)
      {
        if (!HolderY.Invoke(this))
        {
          ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(Holder12010.Invoke(this), view, ResourceData.ReadInt32(109196) != 0);
          FabricationPart part = FabricationPartCaster2.TryCast(Holder12010.Invoke(this));
          if (part != null)
          {
            PlanarFace face = PlanarFaceCaster2.TryCast(geometry.FindFace(SelfHolder021.Invoke(this), PointRegistry.NoPoint));
            // The size-based value is returned when no planar face is found, when the route line
            // fails the Holder1268 test, or when the transformed face vector from NetworkProbe is
            // not within the stored tolerance of the route line's direction. In each case the
            // result is the part's size value divided by a stored divisor.
            if (face == null || (Holder1268.Invoke(RouteLineAccessor.Invoke(this), GeometryObjectHolder.Instance) || !RevitExtensions2.AreClose(geometry.TransformVector(NetworkProbe.Call(face)), InstanceHolder05510.Call(RouteLineAccessor.Invoke(this)), ResourceData.ReadDouble(109200))))
              return RevitExtensions2.GetSizeValue(part, ResourceData.ReadInt32(109208) != 0, ResourceData.ReadInt32(109212) != 0, ResourceData.ReadDouble(109216), ResourceData.ReadInt32(109224) != 0) / ResourceData.ReadDouble(109228);
          }
        }
        // This stored default is also reached when HolderY is true or the element is not a
        // fabrication part.
        return ResourceData.ReadDouble(109236);
      }
    }

    internal sealed class ConnectorCandidate
    {
      private FabricationRouter.RouteResult start;
      private FabricationRouter.RouteResult end;

      public FabricationRouter.RouteResult Start
      {
        get => this.start;
        set => this.start = value;
      }

      public FabricationRouter.RouteResult End
      {
        get => this.end;
        set => this.end = value;
      }
    }

    /// <summary>
    /// The centre line a dimension runs along, the length adjustments worked out for it and the
    /// short connecting line from the shifted start to the line through the shifted end. The
    /// first adjustment is set at construction and stays as given; the total length is set once
    /// the gap between the ends is known.
    /// </summary>
    internal sealed class PathSegment
    {
      private Autodesk.Revit.DB.Line centerLine;
      private double lengthAdjustment1;
      private double lengthToFinalPosition;
      private Autodesk.Revit.DB.Line connectingLine;

      /// <summary>
      /// Only the first adjustment is set here, through InstanceHolder07312. The lines and
      /// LengthToFinalPosition stay null and zero until they are assigned.
      /// </summary>
      public PathSegment(double lengthAdjustment1) => InstanceHolder07312.Invoke(this, lengthAdjustment1);

      public Autodesk.Revit.DB.Line CenterLine
      {
        get => this.centerLine;
        set => this.centerLine = value;
      }

      public double LengthAdjustment1
      {
        get => this.lengthAdjustment1;
        set => this.lengthAdjustment1 = value;
      }

      public double LengthToFinalPosition
      {
        get => this.lengthToFinalPosition;
        set => this.lengthToFinalPosition = value;
      }

      public Autodesk.Revit.DB.Line ConnectingLine
      {
        get => this.connectingLine;
        set => this.connectingLine = value;
      }
    }
  }
}
