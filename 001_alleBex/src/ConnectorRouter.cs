/*
 * Moves a scalar offset along a Revit Line across a fixed set of Connector3 runs, tracking which
 * runs are open at the current position and which are finished, so callers can read route and
 * segment pairs at each stop. TryConnect drives it: a call that gets past its first-pass checks
 * advances CurrentOffset by the traversal step, drops finished runs from the open set, then tries
 * QuerySizeable and QueryBendDuct to pick a run and reposition the offset. CrawlAround nudges the
 * offset while any open run covers it. Candidates reads whatever offset and sets the last
 * TryConnect left, and all of this state persists between calls, so calls must run in sequence on
 * one instance.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal sealed class ConnectorRouter
  {
    private readonly BranchRouteBuilder traversal;

    private readonly Line line;

    private readonly Connector3[] runs;

    /// <summary>
    /// Position along Line that every predicate and candidate lookup measures runs against.
    /// </summary>
    private double currentOffset;

    /// <summary>
    /// Runs open at the current position. Entries come only from Runs, and each TryConnect strips
    /// anything already in Completed before doing other work.
    /// </summary>
    private readonly HashSet<Connector3> current;

    /// <summary>
    /// Finished runs. The shown code only adds to this set, never removes, and every entry comes
    /// from Runs, so its count can reach but not exceed Runs.Length.
    /// </summary>
    private readonly HashSet<Connector3> completed;

    private bool first;

    /// <summary>
    /// Highest offset settled by the last step. CrawlAround uses it as the bound for both forward
    /// and backward movement.
    /// </summary>
    private double farthestPoint;

    /// <summary>
    /// Chooses the source Candidates draws from. TryConnect resets it on entry and CrawlAround may
    /// rewrite it.
    /// </summary>
    private bool avoidedConnector;

    public ConnectorRouter(BranchRouteBuilder traversal, Line line, Connector3[] runs)
    {
      this.traversal = traversal;
      CurrentOffset = ResourceData.ReadDouble(36160);
      this.line = line;
      CurrentOffset = HollowKettleHolder.Invoke(Traversal);
      this.runs = runs;
      current = new HashSet<Connector3>();
      completed = new HashSet<Connector3>();
      First = ResourceData.ReadInt32(36168) != 0;
    }

    private BranchRouteBuilder Traversal
    {
      get
      {
        return traversal;
      }
    }

    private Line Line
    {
      get
      {
        return line;
      }
    }

    private Connector3[] Runs
    {
      get
      {
        return runs;
      }
    }

    public double CurrentOffset
    {
      get
      {
        return currentOffset;
      }
      set
      {
        currentOffset = value;
      }
    }

    private HashSet<Connector3> Current
    {
      get
      {
        return current;
      }
    }

    private HashSet<Connector3> Completed
    {
      get
      {
        return completed;
      }
    }

    private bool First
    {
      get
      {
        return first;
      }
      set
      {
        first = value;
      }
    }

    private double FarthestPoint
    {
      get
      {
        return farthestPoint;
      }
      set
      {
        farthestPoint = value;
      }
    }

    public bool AvoidedConnector
    {
      get
      {
        return avoidedConnector;
      }
      set
      {
        avoidedConnector = value;
      }
    }

    public (BranchRoute, InsulatedSegment)[] Candidates
    {
      get
      {
        if (AvoidedConnector)
        {
          // Open runs only: each yields the first wire spanning the offset, and runs with no such
          // wire are dropped.
          return Current.Select(GetWireCandidate).Where(
            m => m.Item2 != null).ToArray();
        }
        // Every run is probed with FindElement at the offset, and runs with no element there are
        // dropped.
        return Runs.Select(GetSegmentCandidate).Where(
          m => m.Item2 != null).ToArray();
      }
    }

    public bool TryConnect()
    {
      AvoidedConnector = ResourceData.ReadInt32(36000) != 0;
      ClosestPointsPairBetweenTwoCurves closest;
      if (First)
      {
        if (BasaltFalcon.Invoke(Traversal))
        {
          // On the first pass the offset is seeded from the closest-point pair between Line and
          // the traversal's curve, skipping the normal advance for this call.
          if (RevitExtensions2.TryGetClosestPoints(Line, SharedHolder432.Invoke(Traversal), out closest))
          {
            CurrentOffset = ClosestPointParameter.Invoke(closest);
            First = ResourceData.ReadInt32(36004) != 0;
            return ResourceData.ReadInt32(36008) != 0;
          }
          return ResourceData.ReadInt32(36012) != 0;
        }
      }
      else if (BasaltFalcon.Invoke(Traversal))
      {
        return ResourceData.ReadInt32(36016) != 0;
      }
      CurrentOffset = CurrentOffset + Oasis.Invoke(Traversal);
      SequenceIterators.ForEach<Connector3>(Completed, run => Current.Remove(run));
      // Ends the walk once the offset, less a multiple of the step, passes the largest trailing
      // value of any run. Runs must be non-empty here because Max throws on an empty sequence.
      if (CurrentOffset - Oasis.Invoke(Traversal) * ResourceData.ReadDouble(36020) > Runs.Max(run => BetaVault.Invoke(run)))
      {
        return ResourceData.ReadInt32(36028) != 0;
      }
      bool connected = ResourceData.ReadInt32(36032) != 0;
      CrawlAround(ResourceData.ReadInt32(36036) != 0);
      Connector3 candidate;
      if (QuerySizeable(out candidate))
      {
        // Matches runs whose SelfHolder043 value is almost equal to the candidate's. For example,
        // if the candidate has 10.0 and two other runs also have 10.0, all three land in Completed
        // together.
        Func<Connector3, bool> isCloser = other =>
        {
          double candidateLength = SelfHolder043.Invoke(candidate);
          double otherLength = SelfHolder043.Invoke(other);
          double? tolerance = default;
          NullableDoubleResetter.ResetNullableDouble(ref tolerance);
          return NumericExtensions.IsAlmostEqual(candidateLength, otherLength, tolerance);
        };
        foreach (Connector3 run in Runs.Where(isCloser))
        {
          Completed.Add(run);
        }
        Completed.Add(candidate);
        if (RouteFlagsReader.Invoke(Traversal).HasFlag((AccessFlags)ResourceData.ReadInt32(36040)))
        {
          CurrentOffset = SelfHolder043.Invoke(candidate);
          connected = ResourceData.ReadInt32(36044) != 0;
          // ToArray fixes the selection before AddRange changes Completed, which the lazy query
          // reads.
          Connector3[] following = SelectActiveRuns(CurrentOffset + Oasis.Invoke(Traversal), ResourceData.ReadInt32(36048) != 0, ResourceData.ReadInt32(36052) != 0, ResourceData.ReadInt32(36056) != 0).ToArray();
          EnumerableExtensions.AddRange<Connector3>(Completed, following);
        }
      }
      if (!connected)
      {
        if (QueryBendDuct(out candidate))
        {
          if (RouteFlagsReader.Invoke(Traversal).HasFlag((AccessFlags)ResourceData.ReadInt32(36060)))
          {
            // The new offset is derived from FarthestPoint and the candidate's leading value, and
            // FarthestPoint follows it so later crawling is bounded from here.
            CurrentOffset = InstanceHolder1196.Get(FarthestPoint, SelectionHighlightPainter.Invoke(candidate));
            FarthestPoint = CurrentOffset;
            Connector3[] following = SelectActiveRuns(SingletonHolder121.Invoke(candidate) + Oasis.Invoke(Traversal), ResourceData.ReadInt32(36064) != 0, ResourceData.ReadInt32(36068) != 0, ResourceData.ReadInt32(36072) != 0).ToArray();
            if (following.Any())
            {
              // When further runs begin within one step past the candidate, the offset jumps to
              // the greatest leading value among them, and they are opened.
              CurrentOffset = following.Max(run => SelectionHighlightPainter.Invoke(run));
              EnumerableExtensions.AddRange<Connector3>(Current, following);
            }
          }
        }
      }
      CrawlAround(ResourceData.ReadInt32(36076) != 0);
      First = ResourceData.ReadInt32(36080) != 0;
      FarthestPoint = CurrentOffset;
      // Success is either a completion count compared against a stored flag or a connection made
      // in this call. Duplicates cannot inflate the count because Completed is a set.
      return ((Completed.Count == (int)NestedArrayOps.GetLength(Runs) ? 1 : 0) == ResourceData.ReadInt32(36084)) | connected;
    }

    private bool QueryBendDuct(out Connector3 nakedRun)
    {
      Connector3[] runs = Runs;
      Func<Connector3, double> keySelector = run => SelectionHighlightPainter.Invoke(run);
      // Current.Add is a side-effecting filter, and the chain is lazy. Runs are pulled in
      // leading-value order only until CheckCompleted accepts one, so every run reached before
      // that point gets opened, while runs already in Current are skipped.
      nakedRun = runs.OrderBy(keySelector).Where(CheckLeadingEnd).Where(Current.Add).FirstOrDefault(CheckCompleted);
      return ValueEqualityChecker.AreEqual(nakedRun, ComparerValueHolder.ComparerValue);
    }

    private bool QuerySizeable(out Connector3 nakedRun)
    {
      HashSet<Connector3> runs = Current;
      Func<Connector3, double> keySelector = run => SelfHolder043.Invoke(run);
      // Unlike QueryBendDuct, this query has no side effects. It scans open runs in SelfHolder043
      // order for the first one active at the offset that passes the completed-state check.
      nakedRun = runs.OrderBy(keySelector).Where(CheckActive).FirstOrDefault(CheckCompletedState);
      return ValueEqualityChecker.AreEqual(nakedRun, ComparerValueHolder.ComparerValue);
    }

    /// <summary>
    /// Filters on completed status, then on whether the leading value (or trailing value when
    /// useForward is false) lies within UnitScale of limit, then on Current membership as governed
    /// by requireFree and allowRetry. The result is lazy, so callers materialise it before changing
    /// either set.
    /// </summary>
    private IEnumerable<Connector3> SelectActiveRuns(double limit, bool useForward = true, bool requireFree = true, bool allowRetry = true)
    {
      return Runs
        .Where(run => (Completed.Contains(run) ? 1 : 0) == ResourceData.ReadInt32(105352))
        .Where(run => (!((useForward ? SelectionHighlightPainter.Invoke(run) : BetaVault.Invoke(run)) <= limit - BranchRouteBuilder.UnitScale) ? 1 : 0) == ResourceData.ReadInt32(105356))
        .Where(run =>
        {
          if (!requireFree || !Current.Contains(run))
          {
            if (allowRetry)
            {
              return (Current.Contains(run) ? 1 : 0) == ResourceData.ReadInt32(105360);
            }
            return ResourceData.ReadInt32(105364) != 0;
          }
          return ResourceData.ReadInt32(105368) != 0;
        });
    }

    private void CrawlAround(bool forward)
    {
      double step;
      if (!forward)
      {
        step = ResourceData.ReadDouble(36088);
      }
      else
      {
        step = ResourceData.ReadDouble(36096);
      }
      // Keeps stepping while any open run covers the offset. The loop exits when coverage clears
      // or a bound is hit.
      while (Current.Any(IsObstructing))
      {
        double next = CurrentOffset + step;
        if (forward)
        {
          // Forward movement is capped one traversal step past FarthestPoint, and the offset is
          // clamped to that cap.
          if (next >= FarthestPoint + Oasis.Invoke(Traversal))
          {
            CurrentOffset = FarthestPoint + Oasis.Invoke(Traversal);
            return;
          }
        }
        else if (next <= FarthestPoint + ResourceData.ReadDouble(36104))
        {
          // At the backward bound, the method first crawls again in the direction given by the
          // stored flag, then may retire open runs by their trailing end.
          CrawlAround(ResourceData.ReadInt32(36112) != 0);
          if (ServiceHolder43.Invoke(ChartLegendBuilder.Invoke(Traversal)) + BranchRouteBuilder.UnitScale >= Oasis.Invoke(Traversal) / ResourceData.ReadDouble(36116))
          {
            // The array is copied first because the loop removes entries from Current, and
            // changing a HashSet while enumerating it throws.
            Connector3[] array = Current.Where(CheckTrailingEnd).ToArray();
            for (int i = ResourceData.ReadInt32(36124); i < (int)NestedArrayOps.GetLength(array); i += ResourceData.ReadInt32(36128))
            {
              Connector3 run = array[i];
              Completed.Add(run);
              Current.Remove(run);
            }
          }
          AvoidedConnector = ResourceData.ReadInt32(36132) != 0;
          return;
        }
        CurrentOffset = next;
        AvoidedConnector = ResourceData.ReadInt32(36136) != 0;
      }
    }

    private (BranchRoute, InsulatedSegment) GetWireCandidate(Connector3 run)
    {
      BranchRoute route = Mortar.Invoke(run);
      // A run with no wire spanning the offset gives a null segment, which Candidates then drops.
      Wire wire = SentinelHolder85.Invoke(run).FirstOrDefault(IsWireAtOffset);
      InsulatedSegment segment;
      if (wire == null)
      {
        segment = null;
      }
      else
      {
        segment = SingletonHolder06211.Get(wire);
      }
      return (route, segment);
    }

    private bool IsWireAtOffset(Wire wire)
    {
      return wire.IsWithinSpan(CurrentOffset);
    }

    private (BranchRoute, InsulatedSegment) GetSegmentCandidate(Connector3 run)
    {
      return (Mortar.Invoke(run), run.FindElement(CurrentOffset));
    }

    private bool CheckLeadingEnd(Connector3 run)
    {
      // Each predicate compares its test to a stored integer, so that value decides whether a true
      // test passes or fails. Here the test is whether the leading value minus UnitScale still
      // lies beyond the offset.
      return (!(SelectionHighlightPainter.Invoke(run) - BranchRouteBuilder.UnitScale <= CurrentOffset) ? 1 : 0) == ResourceData.ReadInt32(36140);
    }

    private bool CheckCompleted(Connector3 run)
    {
      return (Completed.Contains(run) ? 1 : 0) == ResourceData.ReadInt32(36144);
    }

    private bool CheckActive(Connector3 run)
    {
      return (run.IsWithinStartRange(CurrentOffset) ? 1 : 0) == ResourceData.ReadInt32(36148);
    }

    private bool CheckCompletedState(Connector3 run)
    {
      return (Completed.Contains(run) ? 1 : 0) == ResourceData.ReadInt32(36152);
    }

    private bool CheckTrailingEnd(Connector3 run)
    {
      // The test is whether the trailing value plus UnitScale still lies beyond the offset.
      return (!(BetaVault.Invoke(run) + BranchRouteBuilder.UnitScale <= CurrentOffset) ? 1 : 0) == ResourceData.ReadInt32(36156);
    }

    private bool IsObstructing(Connector3 run)
    {
      return run.IsCovered(CurrentOffset);
    }
  }
}
