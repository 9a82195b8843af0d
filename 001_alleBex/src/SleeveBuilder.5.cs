/*
 * Places sleeve family instances in a Revit document from a set of line segments. PlaceSleeves
 * groups the segments by an element id, then by a string key, and handles each group on its own.
 * Within a group it picks a box-out placement definition from the stored configuration and
 * greedily builds clusters of segments that lie within that definition's distance threshold of
 * each other. It creates one sleeve per accepted cluster, runs the sync command, and reports each
 * clustered segment through a callback. The static helpers measure point extents against a face,
 * collect connector outline points, and write a parameter under its name or a character-replaced
 * variant.
 */
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;

namespace alleBex
{
  internal sealed partial class SleeveBuilder
  {
    public void PlaceSleeves(
      Document doc,
      LineSegment[] sleeves,
      ManualSleeveParameters parameters,
      Action syncParametersCommand,
      Action<LineSegment> signalRepresentation)
    {
      // The callback context carries signalRepresentation as BeforeAction; its AfterAction
      // delegate is created lazily at the first placed cluster and reused for later clusters.
      PlacementCallbackContext callback = new PlacementCallbackContext();
      callback.BeforeAction = signalRepresentation;
      SleevesConfigurationData configuration = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(doc);
      // The key selector is cached in a static field, so it is built on the first call and reused
      // by later calls.
      Func<LineSegment, ElementId> keySelector = DelegateCache.GetLineId;
      if (keySelector == null)
      {
        keySelector = new Func<LineSegment, ElementId>(DelegateCache.Instance.GetElementLevelId);
        DelegateCache.GetLineId = keySelector;
      }
      // Groups segments by the id from GetElementLevelId, turns each group into string-keyed
      // dictionaries, flattens them, and enumerates key/segment-array pairs; each pair becomes one
      // SleeveGroup, and the finally block disposes the enumerator.
      IEnumerator<KeyValuePair<string, LineSegment[]>> enumerator = ((IEnumerable<KeyValuePair<ElementId, LineSegment[]>>) EnumerableExtensions.GroupToDictionary<LineSegment, ElementId>(sleeves, keySelector))
        .Select(DelegateCache.ToNamedLookup ?? (DelegateCache.ToNamedLookup = new Func<KeyValuePair<ElementId, LineSegment[]>, Dictionary<string, LineSegment[]>>(DelegateCache.Instance.ToSleeveGroupDictionary)))
        .Select(DelegateCache.SplitLookup ?? (DelegateCache.SplitLookup = new Func<Dictionary<string, LineSegment[]>, IEnumerable<Dictionary<string, LineSegment[]>>>(DelegateCache.Instance.SelectGroupDictionaries)))
        .SelectMany(DelegateCache.FlattenLookups ?? (DelegateCache.FlattenLookups = new Func<IEnumerable<Dictionary<string, LineSegment[]>>, IEnumerable<Dictionary<string, LineSegment[]>>>(DelegateCache.Instance.AsGroupSequence)))
        .SelectMany(DelegateCache.GetLookupPairs ?? (DelegateCache.GetLookupPairs = new Func<Dictionary<string, LineSegment[]>, IEnumerable<KeyValuePair<string, LineSegment[]>>>(DelegateCache.Instance.AsKeyValueSequence)))
        .GetEnumerator();
      SleeveGroup group;
      string hostKey;
      LineSegment[] members;
      LineSegment[] hostMembers;
      // One struct is reused for every group; BoxOut and OpeningSolids are overwritten on each
      // pass, so nothing carries over between groups.
      BoxOutGroup boxOut = default;
      try
      {
        while (enumerator.MoveNext())
        {
          group = new SleeveGroup();
          EnumerableExtensions.Deconstruct<string, LineSegment[]>(enumerator.Current, out hostKey, out members);
          group.TargetTypeName = hostKey;
          hostMembers = members;
          // When the PaletteSwatch check passes, the definition is the first configured one the
          // group matches, or null if none matches; otherwise a fixed shared definition is used.
          boxOut.BoxOut = PaletteSwatch.Call(parameters, SleeveParametersHolder.SleeveParameters)
            ? ((IEnumerable<BoxOutPlacementDefinition>) InstanceHolder0593.Invoke(configuration)).FirstOrDefault(new Func<BoxOutPlacementDefinition, bool>(group.MatchesPlacementDefinition))
            : BoxOutPlacementDefinitionHolder.Instance;
          // The definition is chosen before this check, but a null or empty group still produces
          // nothing.
          if (EnumerableExtensions.IsNullOrEmpty<LineSegment>(hostMembers))
            continue;
          // Under the PaletteSwatch check, a group with no matching definition is skipped
          // entirely.
          if (!PaletteSwatch.Call(parameters, SleeveParametersHolder.SleeveParameters) || boxOut.BoxOut != null)
          {
            boxOut.OpeningSolids = hostMembers.ToList();
            // Each pass builds one cluster; the loop can end only when OpeningSolids is emptied,
            // and no line here removes items, so that depends on UpdateSegment.
            while (boxOut.OpeningSolids.Any())
            {
              SleeveCluster cluster = default;
              cluster.SolidList = new List<LineSegment>();
              // Iterates over a snapshot so that OpeningSolids can change while candidates are
              // tested.
              members = boxOut.OpeningSolids.ToArray();
              int index = ResourceData.ReadInt32(2468);
              while (index < members.Length)
              {
                ResultInfo candidate = default;
                candidate.Solid = members[index];
                // The first candidate of a new cluster is added without a distance test (else
                // branch); later candidates must be near some member already in it.
                if (cluster.SolidList.Any())
                {
                  LineSegment[] clustered = cluster.SolidList.ToArray();
                  int num = ResourceData.ReadInt32(2472);
                  while (num < clustered.Length)
                  {
                    LineSegment other = clustered[num];
                    // When this check passes, the candidate joins as soon as it meets the first
                    // cluster member, with no distance test.
                    if (SingletonHolder09411.Call(parameters, SleeveParametersHolder.SleeveParameters))
                    {
                      UpdateSegment(ref boxOut, ref cluster, ref candidate);
                      break;
                    }
                    (Line, double, double) otherLine = ToLineTuple(other);
                    (Line, double, double) candidateLine = ToLineTuple(candidate.Solid);
                    // The raw distance is computed from the two lines' first tuple items, with a
                    // resource value passed to the inner call on the other line.
                    double distance = InstanceHolder0392.Invoke(SingletonHolder0749.Invoke(candidateLine.Item1, HolderAX.Invoke(otherLine.Item1, ResourceData.ReadInt32(2476))));
                    // When the definition's mode value is zero, each line's second item divided by
                    // a resource divisor is subtracted, and the third items are subtracted as well
                    // if InstanceHolder01811 holds; the gap between segments then counts instead
                    // of the centre distance.
                    if ((int) SingletonHolder08211.Invoke(boxOut.BoxOut) == 0)
                    {
                      distance -= otherLine.Item2 / ResourceData.ReadDouble(2480);
                      distance -= candidateLine.Item2 / ResourceData.ReadDouble(2488);
                      if (InstanceHolder01811.Invoke(boxOut.BoxOut))
                      {
                        distance -= otherLine.Item3;
                        distance -= candidateLine.Item3;
                      }
                    }
                    // The threshold is the definition's value plus a resource tolerance; a single
                    // close member is enough, so the inner loop stops at the first match.
                    if (distance <= SingletonHolder1164.Invoke(boxOut.BoxOut) + ResourceData.ReadDouble(2496))
                    {
                      UpdateSegment(ref boxOut, ref cluster, ref candidate);
                      break;
                    }
                    num += ResourceData.ReadInt32(2504);
                  }
                }
                else
                {
                  UpdateSegment(ref boxOut, ref cluster, ref candidate);
                }
                // Candidates are tested in list order, so a segment can join through a member that
                // was added earlier in the same pass.
                index += ResourceData.ReadInt32(2508);
              }
              // Under the PaletteSwatch check, only clusters larger than the resource count get a
              // sleeve; when the check fails, every cluster does.
              if (cluster.SolidList.Count > ResourceData.ReadInt32(2512) || !PaletteSwatch.Call(parameters, SleeveParametersHolder.SleeveParameters))
              {
                FamilyInstance familyInstance = CreateSleeve(doc, configuration, cluster.SolidList.ToArray(), boxOut.BoxOut, parameters);
                // The sync command is null-checked and runs once after each sleeve is created.
                System.Action action = syncParametersCommand;
                if (action != null)
                  action();
                cluster.SolidList.ForEach(callback.AfterAction ?? (callback.AfterAction = new Action<LineSegment>(callback.RaiseAction)));
              }
            }
          }
        }
      }
      finally
      {
        if (enumerator != null)
          enumerator.Dispose();
      }
    }

    /// <summary>
    /// Returns the X and Y spans of the transformed points and a radius; each value keeps its
    /// resource default when there is no transform, or when the face check fails or no point
    /// intersects the face.
    /// </summary>
    private static (double, double, double) MeasureFaceExtents(
      Transform transform,
      Face face,
      IEnumerable<XYZ> xyzPoints)
    {
      FaceMeasureContext context = new FaceMeasureContext();
      context.Face = face;
      double extentX = ResourceData.ReadDouble(2652);
      double extentY = ResourceData.ReadDouble(2660);
      double radius = ResourceData.ReadDouble(2668);
      XYZ[] array1 = xyzPoints.ToArray<XYZ>();
      if (transform != null)
      {
        XYZ[] transformed = array1.Select<XYZ, XYZ>(new Func<XYZ, XYZ>(SingletonHolder058.Invoke(transform).OfPoint)).ToArray<XYZ>();
        Func<XYZ, double> measureX = DelegateCache.GetXCoordinate;
        if (measureX == null)
        {
          measureX = new Func<XYZ, double>(DelegateCache.Instance.GetPointX);
          DelegateCache.GetXCoordinate = measureX;
        }
        (double, double) rangeX = EnumerableExtensions.MinMax<double>(transformed.Select<XYZ, double>(measureX));
        (double, double) rangeY = EnumerableExtensions.MinMax<double>(transformed.Select<XYZ, double>(DelegateCache.GetYCoordinate ?? (DelegateCache.GetYCoordinate = new Func<XYZ, double>(DelegateCache.Instance.GetPointY))));
        // The span is max minus min; for example, X values from 1.0 to 3.5 give 2.5.
        extentX = rangeX.Item2 - rangeX.Item1;
        extentY = rangeY.Item2 - rangeY.Item1;
      }
      if (LengthComparer.Call(context.Face, GeometryObjectHolder.Instance))
      {
        // Points whose face intersection is null are dropped before the bounding-box centre is
        // taken.
        XYZ[] array2 = EnumerableExtensions.WhereNotNull<XYZ>(array1.Select<XYZ, XYZ>(new Func<XYZ, XYZ>(context.GetFaceIntersection))).ToArray<XYZ>();
        if (array2.Any<XYZ>())
        {
          XYZ point = RevitExtensions2.GetCenter(RevitExtensions2.ToBoundingBox(array2));
          // The radius is aggregated by SelfHolder024 from each intersection point's distance to
          // the bounding-box centre.
          radius = SelfHolder024.Call(array2.Select<XYZ, double>(new Func<XYZ, double>(point.DistanceTo)));
        }
      }
      return (extentX, extentY, radius);
    }

    private static (XYZ[] OriginPoints, XYZ Direction) CollectConnectorPoints(
      LineSegment[] sleeveGroup,
      double offset,
      bool isOpposite)
    {
      PointCollectionContext context = new PointCollectionContext();
      context.Clearance = offset;
      context.UseHostParameter = isOpposite;
      List<XYZ> xyzList = new List<XYZ>();
      LineSegment[] nodes = sleeveGroup;
      int index = ResourceData.ReadInt32(2676);
      while (index < nodes.Length)
      {
        LineSegment sleeve = nodes[index];
        // Only the first connector's shape is read, and First throws InvalidOperationException if
        // the element has no connectors.
        ConnectorProfileType connectorProfileType = RevitExtensions2.GetConnectors(sleeve.Element, Array.Empty<ConnectorType>()).First<Connector>().Shape;
        IEnumerable<XYZ> items;
        // Non-round connectors contribute opening points and round ones an outline; in both cases
        // null points are discarded.
        if (connectorProfileType != ConnectorProfileType.Round)
          items = context.GetOpeningPoints(sleeve);
        else
          items = context.GetOpeningOutline(sleeve);
        xyzList.AddRange(EnumerableExtensions.WhereNotNull<XYZ>(items));
        index += ResourceData.ReadInt32(2680);
      }
      // The second value is the bounding-box centre of all collected points, not a vector.
      return (xyzList.ToArray(), RevitExtensions2.GetCenter(RevitExtensions2.ToBoundingBox(xyzList)));
    }

    private static bool TrySetParameter(
      string name,
      [Optional] double? numericValue,
      [Optional, DefaultParameterValue(null)] string stringValue,
      ref BindingContext parameter)
    {
      // The numeric value wins when present; if both are null, null is written.
      object obj = (object) numericValue ?? (object) stringValue;
      string[] names = new string[ResourceData.ReadInt32(2684)];
      names[ResourceData.ReadInt32(2688)] = name;
      // The second candidate name is the original with one resource-defined character replaced, so
      // a parameter can be matched under either spelling.
      names[ResourceData.ReadInt32(2692)] = name.Replace((char) ResourceData.ReadInt32(2696), (char) ResourceData.ReadInt32(2700));
      for (int i = ResourceData.ReadInt32(2704); i < names.Length; i += ResourceData.ReadInt32(2720))
      {
        string key = names[i];
        if (RevitExtensions2.SetParameterValue(parameter.Host, key, obj, ResourceData.ReadInt32(2708) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope) ResourceData.ReadInt32(2712)))
        {
          // The first name that accepts the value is logged with that value, and the remaining
          // name is not tried.
          StaticHolder91.Call().WriteLine(string.Format(StringResource.ReadString(21422), (object) key, obj));
          return ResourceData.ReadInt32(2716) != 0;
        }
      }
      // Reached only when neither name could be set.
      return ResourceData.ReadInt32(2724) != 0;
    }
  }
}
