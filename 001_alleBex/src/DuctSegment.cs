/*
 * Wraps a Revit element with the two connectors found for it in the current view, and builds lines
 * between its connectors for geometric tests. ComputeIntersections runs four connector-orientation
 * intersection tests against each candidate segment, collects every hit, and hands the closest hit
 * per candidate and the full list on to helpers. ResolveCorner matches a point against the
 * segment's connector line to choose a connector. CornerConnector and IntersectionTests have
 * internal setters, so code outside this class can also change that state.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal sealed class DuctSegment
  {
    internal readonly FabricationPairBuilder mapper;

    private readonly Element element;

    private readonly ToggleState bank;

    private readonly Connector connector1;

    private readonly Connector connector2;

    /// <summary>
    /// Starts null and is written in this class only through the CornerConnector setter.
    /// </summary>
    private Connector cornerConnector;

    private ElementIntersection[] intersectionTests;

    public DuctSegment(FabricationPairBuilder mapper, Element element, ToggleState bank)
    {
      this.mapper = mapper;
      this.element = element;
      this.bank = bank;
      Connector start;
      Connector end;
      // The lookup is made against ViewHolder.CurrentView, so the connector pair depends on which
      // view is current when the segment is built.
      bool found = RevitExtensions2.TryGetConnectorPair(element, out start, out end, ViewHolder.CurrentView);
      this.connector1 = start;
      this.connector2 = end;
    }

    private FabricationPairBuilder Mapper
    {
      get
      {
        return this.mapper;
      }
    }

    public Autodesk.Revit.DB.Element Element
    {
      get
      {
        return this.element;
      }
    }

    public ToggleState Bank
    {
      get
      {
        return this.bank;
      }
    }

    public Connector Connector1
    {
      get
      {
        return this.connector1;
      }
    }

    public Connector Connector2
    {
      get
      {
        return this.connector2;
      }
    }

    public Connector CornerConnector
    {
      get
      {
        return this.cornerConnector;
      }
      internal set
      {
        this.cornerConnector = value;
      }
    }

    public Connector PrimaryConnector
    {
      get
      {
        // Returns the ConnectorPicker connector unless it is the same connector that
        // ElementConnectorSource gives, in which case the StaticHolder662 connector is used
        // instead.
        if (ElementConnectorSource.Invoke(this) != ConnectorPicker.Invoke(this))
        {
          return ConnectorPicker.Invoke(this);
        }
        return StaticHolder662.Invoke(this);
      }
    }

    public ElementIntersection[] IntersectionTests
    {
      get
      {
        return this.intersectionTests;
      }
      internal set
      {
        this.intersectionTests = value;
      }
    }

    public Line ConnectionLine
    {
      get
      {
        // Runs from PrimaryConnector to the ElementConnectorSource connector, so the direction
        // follows the choice made in PrimaryConnector.
        return SingletonHolder1296.CreateLine(SelfHolder422.Apply(this.PrimaryConnector), SelfHolder422.Apply(ElementConnectorSource.Invoke(this)));
      }
    }

    public Line NormalizedConnectionLine
    {
      get
      {
        return RevitExtensions2.GetNormalizedLine(this.ConnectionLine);
      }
    }

    public void ComputeIntersections()
    {
      // Candidates are fetched by this segment's kind and may include any number of segments, or
      // none, in which case only an empty list reaches Drift.
      DuctSegment[] candidates = InstanceHolder0785.Invoke(this).GetItemsByKind(SharedHolder1092.Invoke(this));
      List<ElementIntersection> intersections = SingletonHolder0492.Invoke();
      DuctSegment[] segments = candidates;
      for (int i = ResourceData.ReadInt32(32260); i < (int)UsedItemArrayHelper.GetLength(segments); i += ResourceData.ReadInt32(32284))
      {
        DuctSegment other = segments[i];
        ElementIntersection[] tests = OpaqueDefinitionArrayFactory.CreateOpaqueDefinitionArray(ResourceData.ReadInt32(32264));
        // The four tests cover both orderings of this segment's two connectors against both
        // orderings of the other segment's connectors; a test that finds nothing leaves a null
        // slot.
        tests[ResourceData.ReadInt32(32268)] = ElementIntersection.FindIntersection(new ElementInfo(this, ConnectorPicker.Invoke(this), StaticHolder662.Invoke(this)), new ElementInfo(other, ConnectorPicker.Apply(other), StaticHolder662.Apply(other)));
        tests[ResourceData.ReadInt32(32272)] = ElementIntersection.FindIntersection(new ElementInfo(this, ConnectorPicker.Invoke(this), StaticHolder662.Invoke(this)), new ElementInfo(other, StaticHolder662.Apply(other), ConnectorPicker.Apply(other)));
        tests[ResourceData.ReadInt32(32276)] = ElementIntersection.FindIntersection(new ElementInfo(this, StaticHolder662.Invoke(this), ConnectorPicker.Invoke(this)), new ElementInfo(other, ConnectorPicker.Apply(other), StaticHolder662.Apply(other)));
        tests[ResourceData.ReadInt32(32280)] = ElementIntersection.FindIntersection(new ElementInfo(this, StaticHolder662.Invoke(this), ConnectorPicker.Invoke(this)), new ElementInfo(other, StaticHolder662.Apply(other), ConnectorPicker.Apply(other)));
        // Null slots are dropped, so a candidate with no hits is skipped and adds nothing to the
        // list.
        ElementIntersection[] found = System.Linq.Enumerable.ToArray<ElementIntersection>(EnumerableExtensions.WhereNotNull<ElementIntersection>(tests));
        if (System.Linq.Enumerable.Any<ElementIntersection>((System.Collections.Generic.IEnumerable<ElementIntersection>)found))
        {
          CollectionWriter.Apply(intersections, found);
          // Of this candidate's hits, the one with the smallest LocalDistance is chosen.
          // SelfHolder52 is called again for each candidate that has hits.
          SelfHolder52.Invoke(this, InstanceHolder133.Apply(HolderOrchid.Apply(System.Linq.Enumerable.First<ElementIntersection>((System.Collections.Generic.IEnumerable<ElementIntersection>)System.Linq.Enumerable.OrderBy<ElementIntersection, double>((System.Collections.Generic.IEnumerable<ElementIntersection>)found, DuctSegment.DelegateCache.LengthSelector ?? (DuctSegment.DelegateCache.LengthSelector = new System.Func<ElementIntersection, double>(DuctSegment.DelegateCache.Instance.GetLength)))))));
        }
      }
      // Receives every hit from all candidates, not only the closest ones.
      Drift.Invoke(this, SingletonHolder1085.Apply(intersections));
    }

    public Autodesk.Revit.DB.IntersectionResult IntersectWith(DuctSegment other)
    {
      // The set comparison part of the tuple is discarded, and only the intersection result is
      // returned.
      ValueTuple<SetComparisonResult, IntersectionResult> result = RevitExtensions2.IntersectFirst(NormalizedConnectionLine, other.NormalizedConnectionLine);
      return result.Item2;
    }

    public void ResolveCorner(XYZ point)
    {
      // This line runs from the StaticHolder662 connector to the ConnectorPicker connector, the
      // reverse of the order used in the ElementInfo pairs.
      Line line = SingletonHolder1296.CreateLine(SelfHolder422.Apply(StaticHolder662.Invoke(this)), SelfHolder422.Apply(ConnectorPicker.Invoke(this)));
      // This check runs first, so if the point is within tolerance of both tested positions, the
      // ConnectorPicker connector wins.
      if (RevitExtensions2.AreClose(InstanceHolder05510.Apply(line), point, ResourceData.ReadDouble(32288)))
      {
        SelfHolder52.Invoke(this, ConnectorPicker.Invoke(this));
        return;
      }
      if (RevitExtensions2.AreClose(InstanceHolder01311.Invoke(InstanceHolder05510.Apply(line)), point, ResourceData.ReadDouble(32296)))
      {
        SelfHolder52.Invoke(this, StaticHolder662.Invoke(this));
        return;
      }
      // A point that is near neither position aborts the command instead of leaving the corner
      // unset.
      throw new CommandException(ChannelRouter.Invoke());
    }

    [Serializable]
    internal sealed class DelegateCache
    {
      /// <summary>
      /// Filled lazily on first use in ComputeIntersections and reused afterwards as the OrderBy
      /// key.
      /// </summary>
      public static Func<ElementIntersection, double> LengthSelector;

      public static readonly DuctSegment.DelegateCache Instance = HolderDG.Invoke();

      internal double GetLength(ElementIntersection intersection)
      {
        // Intersections are ranked by this distance, so a smaller value counts as closer.
        return intersection.LocalDistance;
      }
    }
  }
}
