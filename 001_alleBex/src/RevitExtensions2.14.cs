/*
 * Extension methods pick out the end connectors of a Revit element. TryGetConnectorPair tries
 * several strategies in turn: connector counts, a branch for fabrication parts, a filtered and
 * ordered set, batched groups, and a final scan of MEP connector info. Each strategy that applies
 * returns its own result flag. GetPairedConnector builds on that pair to return the end that does
 * not match a given connector. FindConnectedConnector and FindConnectorTo narrow another element's
 * connectors with small matcher objects whose methods serve as LINQ predicates.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  #region EXTENSIONS

  internal static partial class RevitExtensions2
  {
    #region CONNECTORS

    /// <summary>
    /// Finds the two end connectors of an element.
    /// </summary>
    public static bool TryGetConnectorPair(this Element element, out Connector first, out Connector second, View view = null)
    {
      // The state object later holds the filtered connector array and supplies the
      // ContainsConnector predicate used when choosing the first end.
      SortedConnectorState state = new SortedConnectorState();
      // Out parameters are cleared first because C# requires them to be assigned on every return
      // path, including the early ones.
      first = null;
      second = null;
      Connector[] connectors = GetConnectors(element, Array.Empty<ConnectorType>()).ToArray();
      // A null element or an element with no connectors ends here, with both outputs left null.
      if (element == null || EnumerableExtensions.IsEmpty(connectors))
      {
        return ResourceData.ReadInt32(66960) != 0;
      }

      // The count thresholds come from resource data; in this case only the first output is set
      // and the second stays null.
      if (connectors.Length == ResourceData.ReadInt32(66964))
      {
        first = connectors.First();
        return ResourceData.ReadInt32(66968) != 0;
      }

      // Both ends come from the first and last array entries, and the result is true only when
      // both are non-null.
      if (connectors.Length == ResourceData.ReadInt32(66972))
      {
        first = connectors.First();
        second = connectors.Last();
        if (first != null)
        {
          return second != null;
        }
        return ResourceData.ReadInt32(66976) != 0;
      }

      // Fabrication parts get their own branch, and every path through it returns before the
      // generic strategies below.
      FabricationPart fabricationPart = FabricationPartCaster2.TryCast(element);
      if (fabricationPart != null)
      {
        // When the InstanceHolder05911 check passes, the ends are taken by fixed indexes read from
        // resource data.
        if (InstanceHolder05911.Check(fabricationPart))
        {
          first = connectors[ResourceData.ReadInt32(66980)];
          second = connectors[ResourceData.ReadInt32(66984)];
        }
        else
        {
          // A missing view falls back to ColorizerSettingsKey.ActiveView, and whether one exists
          // chooses between a connected-connector search and an MEP info scan.
          if (view == null)
          {
            view = ColorizerSettingsKey.ActiveView;
          }

          if (view != null)
          {
            // The loop never breaks, so the last candidate with a connected connector decides both
            // outputs.
            foreach (Connector candidate in connectors.Where(DelegateCache.Instance.IsFabricationCandidate))
            {
              Connector connected = FindConnectedConnector(element, candidate, ResourceData.ReadInt32(66988) != 0);
              if (connected != null)
              {
                first = candidate;
                second = connected;
              }
            }
          }
          else
          {
            // The start index and step are read from resource data, and later matches overwrite
            // earlier ones, so the last primary and last secondary connectors are kept.
            for (int i = ResourceData.ReadInt32(66992); i < connectors.Length; i += ResourceData.ReadInt32(66996))
            {
              Connector connector = connectors[i];
              MEPConnectorInfo info = Holder0562.GetInfo(connector);
              if (info != null)
              {
                if (SelfHolder0583.IsPrimary(info))
                {
                  first = connector;
                }
                else if (SelfHolder0212.IsSecondary(info))
                {
                  second = connector;
                }
              }
            }
          }
        }

        if (first != null)
        {
          return second != null;
        }
        return ResourceData.ReadInt32(67000) != 0;
      }

      // The filtered, ordered array stored here is also the set searched by
      // state.ContainsConnector.
      state.Connectors = connectors
        .Where(DelegateCache.Instance.IsPhysicalConnector)
        .Where(DelegateCache.Instance.IsPairCandidate)
        .OrderBy(DelegateCache.Instance.GetConnectorOrder)
        .ToArray();
      if (state.Connectors.Length < ResourceData.ReadInt32(67004))
      {
        return ResourceData.ReadInt32(67008) != 0;
      }

      if (state.Connectors.Length >= ResourceData.ReadInt32(67012))
      {
        FirstMatchHolder match = new FirstMatchHolder();
        // If no connector satisfies IsDifferentConnector, First throws InvalidOperationException.
        match.OtherConnector = state.Connectors.FirstOrDefault(state.ContainsConnector);
        if (match.OtherConnector != null)
        {
          first = match.OtherConnector;
          second = state.Connectors.First(match.IsDifferentConnector);
        }
        else
        {
          first = state.Connectors[ResourceData.ReadInt32(67016)];
          second = state.Connectors[ResourceData.ReadInt32(67020)];
        }
      }

      // Without this early return, execution falls through with first and second possibly already
      // set by the step above.
      if (first != null && second != null && state.Connectors.Length >= ResourceData.ReadInt32(67024))
      {
        return ResourceData.ReadInt32(67028) != 0;
      }

      // Connectors are batched by SequenceIterators.Batch using a size read from resource data,
      // and only batches passing IsPairGroup are kept.
      IList<Connector>[] groups = SequenceIterators
        .Batch(connectors.Where(DelegateCache.Instance.IsGroupCandidate), ResourceData.ReadInt32(67032))
        .Where(DelegateCache.Instance.IsPairGroup)
        .ToArray();
      if (groups.Length == ResourceData.ReadInt32(67036))
      {
        // Comparing the StaticHolder1144 values of two group entries decides which entry becomes
        // first and which becomes second.
        if (StaticHolder1144.GetValue(groups[ResourceData.ReadInt32(67040)][ResourceData.ReadInt32(67044)]) < StaticHolder1144.GetValue(groups[ResourceData.ReadInt32(67048)][ResourceData.ReadInt32(67052)]))
        {
          first = groups[ResourceData.ReadInt32(67056)][ResourceData.ReadInt32(67060)];
          second = groups[ResourceData.ReadInt32(67064)][ResourceData.ReadInt32(67068)];
          return ResourceData.ReadInt32(67072) != 0;
        }
        first = groups[ResourceData.ReadInt32(67076)][ResourceData.ReadInt32(67080)];
        second = groups[ResourceData.ReadInt32(67084)][ResourceData.ReadInt32(67088)];
        return ResourceData.ReadInt32(67092) != 0;
      }

      // This scan covers all connectors, not the filtered state array, and may overwrite ends
      // chosen earlier.
      foreach (Connector connector in connectors.Where(DelegateCache.Instance.IsFlowCandidate))
      {
        MEPConnectorInfo info = Holder0562.GetInfo(connector);
        if (info != null)
        {
          if (SelfHolder0583.IsPrimary(info))
          {
            first = connector;
          }
          else if (SelfHolder0212.IsSecondary(info))
          {
            second = connector;
          }
        }
      }

      if (first != null && second != null)
      {
        // The result compares whether the filtered count is below a threshold against a value read
        // from resource data.
        return (state.Connectors.Length < ResourceData.ReadInt32(67096) ? 1 : 0) == ResourceData.ReadInt32(67100);
      }
      return ResourceData.ReadInt32(67104) != 0;
    }

    /// <summary>
    /// Returns the end connector of the element that is not the given one.
    /// </summary>
    public static Connector GetPairedConnector(this Element element, Connector target, View view = null)
    {
      if (element == null || target == null)
      {
        return null;
      }

      Connector first, second;
      if (!TryGetConnectorPair(element, out first, out second, view ?? ColorizerSettingsKey.ActiveView))
      {
        return null;
      }

      // A target whose value differs from that of the first end yields the first end, so a target
      // matching neither end still returns first.
      if (StaticHolder1144.GetValue(target) != StaticHolder1144.GetValue(first))
      {
        return first;
      }
      return second;
    }

    /// <summary>
    /// Finds the connector of the element that is joined to the given connector.
    /// </summary>
    public static Connector FindConnectedConnector(this Element element, Connector connector, bool exactMatch = false)
    {
      // The matcher holds the reference connector so that MatchesEndOfReference can test each
      // candidate against it.
      ConnectorMatcher matcher = new ConnectorMatcher();
      matcher.ReferenceConnector = connector;
      ConnectorType[] types = ConnectorTypeArrayFactory.NewArray(ResourceData.ReadInt32(67112));
      types[ResourceData.ReadInt32(67116)] = (ConnectorType)ResourceData.ReadInt32(67120);
      types[ResourceData.ReadInt32(67124)] = (ConnectorType)ResourceData.ReadInt32(67128);
      Connector[] candidates = GetConnectors(element, types)
        .Where(matcher.MatchesEndOfReference)
        .Where(DelegateCache.Instance.IsLinkedConnector)
        .ToArray();

      // ConnectorHolder.Value is returned unchanged when the candidate count fits neither branch
      // below.
      Connector result = ConnectorHolder.Value;
      if (candidates.Length == ResourceData.ReadInt32(67132))
      {
        result = candidates.First();
      }
      else if (candidates.Length > ResourceData.ReadInt32(67136))
      {
        ConnectorIdHolder idHolder = new ConnectorIdHolder();
        // The point derived from the reference connector through Slot0202 and Holder033 is what
        // IsAtPoint tests candidates against.
        idHolder.Point = Holder033.GetValue(Slot0202.GetValue(matcher.ReferenceConnector));
        result = candidates.FirstOrDefault(idHolder.IsAtPoint);
        // With exactMatch set there is no fallback, so FirstOrDefault's null is returned when no
        // candidate is at the point.
        if (result == null && !exactMatch)
        {
          result = candidates.First();
        }
      }
      return result;
    }

    /// <summary>
    /// Finds the connector of the element that joins it to the other element.
    /// </summary>
    public static Connector FindConnectorTo(this Element element, Element other)
    {
      // ElementMatcher keeps the other element so that IsOwnedBy can test each connector against
      // it.
      ElementMatcher matcher = new ElementMatcher();
      matcher.Owner = other;
      if (element == null || matcher.Owner == null)
      {
        return null;
      }
      // Returns null when no connector is accepted by the matcher.
      return GetConnectors(element, Array.Empty<ConnectorType>()).FirstOrDefault(matcher.IsOwnedBy);
    }

    #endregion
  }

  #endregion
}
