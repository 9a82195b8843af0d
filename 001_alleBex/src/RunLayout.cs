using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Holds the geometry of a run of elements along a branch. The constructor keeps the inputs,
	/// projects each element onto a reference plane and groups the elements by overlap. It then
	/// builds two area grids from those groups and replaces the incoming center point with one
	/// evaluated from a patch.
	/// </summary>
	internal sealed class RunLayout
	{
		private readonly BranchRouteBuilder traversal;

		private readonly RouteTrace branch;

		private readonly ElementRun[] elements;

		private readonly XYZ centerPoint;

		private readonly XYZ direction;

		private readonly double distanceFromStart;

		private readonly double distanceFromEnd;

		private readonly (XYZ, XYZ) orientation;

		private readonly (double, double) centerToCenterDistance;

		private readonly (double, double) edgeToEdgeDistance;

		/// <summary>
		/// Each entry holds the element's first and second plane coordinates, both rounded,
		/// followed by the element itself.
		/// </summary>
		private (double, double, ElementRun)[] ordered;

		/// <summary>
		/// Built from the element bounds without the extra margin (see BuildAreaInformation).
		/// </summary>
		private ElementGrid areaInformation;

		private ElementGrid insulatedAreaInformation;

		/// <summary>
		/// Assigned only at the end of BuildLayout, so it is unset while the ordering and grouping
		/// run.
		/// </summary>
		private Plane plane;

		public BranchRouteBuilder Traversal => traversal;

		public RouteTrace Branch => branch;

		public ElementRun[] Elements => elements;

		public XYZ CenterPoint => centerPoint;

		public XYZ Direction => direction;

		public double DistanceFromStart => distanceFromStart;

		public double DistanceFromEnd => distanceFromEnd;

		public (XYZ, XYZ) Orientation => orientation;

		public (double, double) CenterToCenterDistance => centerToCenterDistance;

		public (double, double) EdgeToEdgeDistance => edgeToEdgeDistance;

		public (double, double, ElementRun)[] Ordered
		{
			get
			{
				return ordered;
			}
			internal set
			{
				ordered = value;
			}
		}

		public ElementGrid AreaInformation
		{
			get
			{
				return areaInformation;
			}
			internal set
			{
				areaInformation = value;
			}
		}

		public ElementGrid InsulatedAreaInformation
		{
			get
			{
				return insulatedAreaInformation;
			}
			internal set
			{
				insulatedAreaInformation = value;
			}
		}

		public Plane Plane
		{
			get
			{
				return plane;
			}
			internal set
			{
				plane = value;
			}
		}

		/// <summary>
		/// The centerPoint argument is only used until BuildLayout has finished, because the last
		/// statement overwrites it.
		/// </summary>
		public RunLayout(BranchRouteBuilder traversal, RouteTrace branch, ElementRun[] elements, XYZ centerPoint, XYZ direction, double distanceFromStart, double distanceFromEnd, (XYZ, XYZ) orientation, (double, double) centerToCenterDistance, (double, double) edgeToEdgeDistance)
		{
			this.traversal = traversal;
			this.branch = branch;
			this.elements = elements;
			this.centerPoint = centerPoint;
			this.direction = direction;
			this.distanceFromStart = distanceFromStart;
			this.distanceFromEnd = distanceFromEnd;
			this.orientation = orientation;
			this.centerToCenterDistance = centerToCenterDistance;
			this.edgeToEdgeDistance = edgeToEdgeDistance;
			// BuildLayout must run before the patch is chosen, because the patch is derived from
			// the state it fills in.
			BuildLayout();
			// The patch comes from one of two sources, chosen by a test on this instance.
			PlanarPatch patch = StaticHolder071.Call(Holder101.Call(SelfHolder1083.Invoke(this)) ? SentinelHolder048.Invoke(this) : InstanceHolder06611.Invoke(this));
			// A readonly field can still be reassigned inside the constructor. After this line
			// CenterPoint no longer equals the value that was passed in.
			this.centerPoint = RevitExtensions2.EvaluateUV(Holder643.Call(patch), Cusp.Call(patch));
		}

		/// <summary>
		/// Builds the reference plane from the first element's curve, orders and measures the
		/// elements on that plane, and groups them in two directions. It then stores the area grids
		/// and the plane.
		/// </summary>
		private void BuildLayout()
		{
			(XYZ, XYZ) endPoints = RevitExtensions2.GetEndpoints(CurveRelay.Call(ServiceHolder162.Call(SelfHolder1178.Call(InstanceHolder0367.Invoke(this).First()))));
			double startX = CoordinateX.Call(endPoints.Item1);
			double endX = CoordinateX.Call(endPoints.Item2);
			double? tolerance = default;
			// The tolerance is reset before each of the three comparisons, so an earlier
			// comparison cannot leave a changed value behind.
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);
			bool sameX = NumericExtensions.IsAlmostEqual(startX, endX, tolerance);
			double startY = InstanceHolder10414.Call(endPoints.Item1);
			double endY = InstanceHolder10414.Call(endPoints.Item2);
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);
			bool sameY = NumericExtensions.IsAlmostEqual(startY, endY, tolerance);
			double startZ = Catalog2.Call(endPoints.Item1);
			double endZ = Catalog2.Call(endPoints.Item2);
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);
			XYZ endPoint;
			XYZ startPoint;
			// There are three cases. Equal Z means a level run. Otherwise, a different X or Y
			// means a sloped run. If only Z differs, the run is vertical and the axes come from a
			// separate helper.
			if (NumericExtensions.IsAlmostEqual(startZ, endZ, tolerance))
			{
				endPoint = SingletonHolder0423.Invoke();
				startPoint = Holder0345.Call(endPoint, RevitExtensions2.GetDirection(endPoints.Item1, endPoints.Item2));
			}
			else if (!sameX || !sameY)
			{
				XYZ runDirection = RevitExtensions2.GetDirection(endPoints.Item1, endPoints.Item2);
				// For a sloped run, the second axis is derived from the run direction and the
				// first axis.
				startPoint = SelfHolder003.Call(Holder0345.Call(SingletonHolder0423.Invoke(), runDirection));
				endPoint = SelfHolder003.Call(Holder0345.Call(runDirection, startPoint));
			}
			else
			{
				(endPoint, startPoint) = InstanceHolder09612.Invoke(this);
			}
			// The plane's third argument depends on the Z of endPoint: if Z exceeds a stored
			// threshold, endPoint is used; otherwise a value derived from it is used.
			Plane referencePlane = Bramble3.Invoke(SingletonHolder752.Invoke(this), startPoint, (Catalog2.Call(endPoint) > ResourceData.ReadDouble(35368)) ? endPoint : InstanceHolder01311.Invoke(endPoint));
			// Entries are sorted by the second coordinate in descending order, then by the first
			// coordinate in ascending order. For example, (2,5), (1,5) and (0,3) end up ordered as
			// (1,5), (2,5), (0,3).
			InstanceHolder0798.Invoke(this, InstanceHolder0367.Invoke(this).Select(ToOrderedEntry).OrderByDescending(item => item.Item2).ThenBy(item => item.Item1).ToArray());
			Dictionary<ElementRun, (double, double, double, double)> elementBounds = BoundsMapFactory.Invoke();
			Dictionary<double, List<ElementRun>> primaryGroups = Import.Invoke();
			Dictionary<double, List<ElementRun>> secondaryGroups = Import.Invoke();
			(double, double, ElementRun)[] orderedEntries = OrderedAccessor.Invoke(this);
			// The loop start and step are read from resource data, not written as literal numbers.
			for (int i = ResourceData.ReadInt32(35376); i < ValueTupleArrayOps.GetLength(orderedEntries); i += ResourceData.ReadInt32(35436))
			{
				(double, double, ElementRun) entry = orderedEntries[i];
				Element revitElement = StaticHolder128.Call(SelfHolder1178.Call(entry.Item3));
				// The width and height are each divided by a stored divisor before they are used
				// as plane extents.
				double width = RevitExtensions2.GetSizeValue(revitElement, ResourceData.ReadInt32(35380) != 0, ResourceData.ReadInt32(35384) != 0, ResourceData.ReadDouble(35388), ResourceData.ReadInt32(35396) != 0) / ResourceData.ReadDouble(35400);
				double height = RevitExtensions2.GetSizeValueWithFallback(revitElement, ResourceData.ReadInt32(35408) != 0, ResourceData.ReadInt32(35412) != 0, ResourceData.ReadDouble(35416), ResourceData.ReadInt32(35424) != 0) / ResourceData.ReadDouble(35428);
				// After this step elementBounds maps each visited element to (first coordinate,
				// second coordinate, width, height). Overlaps and BuildAreaGroups read it, so this
				// loop must finish before the grouping loop.
				SelfInstanceHolder0210.Call(elementBounds, entry.Item3, (entry.Item1, entry.Item2, width, height));
			}
			orderedEntries = OrderedAccessor.Invoke(this);
			for (int i = ResourceData.ReadInt32(35440); i < ValueTupleArrayOps.GetLength(orderedEntries); i += ResourceData.ReadInt32(35452))
			{
				(double, double, ElementRun) entry = orderedEntries[i];
				// Each element joins the first existing group that has any member overlapping it.
				// The primary and secondary searches pass different flags to Overlaps.
				KeyValuePair<double, List<ElementRun>> primaryGroup = primaryGroups.FirstOrDefault(pair => InstanceHolder583.Invoke(ref pair).Any(candidate => Overlaps(entry.Item3, candidate, ResourceData.ReadInt32(105344) != 0)));
				KeyValuePair<double, List<ElementRun>> secondaryGroup = secondaryGroups.FirstOrDefault(pair => InstanceHolder583.Invoke(ref pair).Any(candidate => Overlaps(entry.Item3, candidate, ResourceData.ReadInt32(105348) != 0)));
				// A null result means no existing group overlapped, so a new list is started,
				// keyed by this entry's first coordinate.
				if (InstanceHolder583.Invoke(ref primaryGroup) == null)
				{
					List<ElementRun> newGroup = SelfInstanceHolder532.Invoke(ResourceData.ReadInt32(35444));
					SlotHolder122.Call(newGroup, entry.Item3);
					GroupAdder.Call(primaryGroups, entry.Item1, newGroup);
				}
				else
				{
					SlotHolder122.Call(InstanceHolder583.Invoke(ref primaryGroup), entry.Item3);
				}
				// The same logic applies to secondary groups, keyed by the entry's second
				// coordinate.
				if (InstanceHolder583.Invoke(ref secondaryGroup) == null)
				{
					List<ElementRun> newGroup = SelfInstanceHolder532.Invoke(ResourceData.ReadInt32(35448));
					SlotHolder122.Call(newGroup, entry.Item3);
					GroupAdder.Call(secondaryGroups, entry.Item2, newGroup);
				}
				else
				{
					SlotHolder122.Call(InstanceHolder583.Invoke(ref secondaryGroup), entry.Item3);
				}
			}
			// Both grids are built from the same groups and differ only in the includeMargin flag
			// that is passed.
			LanternFeed.Invoke(this, BuildAreaInformation(ResourceData.ReadInt32(35456) != 0));
			TabOrder.Invoke(this, BuildAreaInformation(ResourceData.ReadInt32(35460) != 0));
			// The plane is stored last. Code that runs earlier uses the local referencePlane
			// instead.
			PlaneAssigner.Invoke(this, referencePlane);

			(double, double, ElementRun) ToOrderedEntry(ElementRun run)
			{
				UV uv = null;
				double distance = 0;
				// Projects the element's origin onto the reference plane. Only the UV result is
				// used; the distance is discarded.
				ImportWizard.Call(referencePlane, OriginRelay.Call(ServiceHolder162.Call(SelfHolder1178.Call(run))), ref uv, ref distance);
				// Both coordinates are rounded to increments, so elements that lie nearly in line
				// share a coordinate.
				return (NumericExtensions.RoundToIncrement(SelfHolder77.Call(uv), ResourceData.ReadDouble(105268), ResourceData.ReadInt32(105276), ResourceData.ReadInt32(105280) != 0), NumericExtensions.RoundToIncrement(ServiceHolder302.Call(uv), ResourceData.ReadDouble(105284), ResourceData.ReadInt32(105292), ResourceData.ReadInt32(105296) != 0), run);
			}

			// Tests whether either element's center lies within the other's center plus or minus
			// its full width (or height) plus UnitScale. For example, with centers 10 and 13,
			// widths of 2 and a UnitScale below 1, the ranges are about 11 to 15 and 8 to 12, so
			// neither test passes.
			bool Overlaps(ElementRun first, ElementRun second, bool alongU)
			{
				(double, double, double, double) firstBounds = ServiceHolder65.Call(elementBounds, first);
				(double, double, double, double) secondBounds = ServiceHolder65.Call(elementBounds, second);
				if (alongU)
				{
					// If the first center falls inside the second element's range, the result is a
					// stored flag. Otherwise the reverse test decides.
					if (!NumericExtensions.IsBetween(firstBounds.Item1, secondBounds.Item1 - secondBounds.Item3 - BranchRouteBuilder.UnitScale, secondBounds.Item1 + secondBounds.Item3 + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(105300) != 0))
					{
						return NumericExtensions.IsBetween(secondBounds.Item1, firstBounds.Item1 - firstBounds.Item3 - BranchRouteBuilder.UnitScale, firstBounds.Item1 + firstBounds.Item3 + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(105304) != 0);
					}
					return ResourceData.ReadInt32(105308) != 0;
				}
				// When alongU is false, the same test uses the second coordinate and the heights.
				if (!NumericExtensions.IsBetween(firstBounds.Item2, secondBounds.Item2 - secondBounds.Item4 - BranchRouteBuilder.UnitScale, secondBounds.Item2 + secondBounds.Item4 + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(105312) != 0))
				{
					return NumericExtensions.IsBetween(secondBounds.Item2, firstBounds.Item2 - firstBounds.Item4 - BranchRouteBuilder.UnitScale, firstBounds.Item2 + firstBounds.Item4 + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(105316) != 0);
				}
				return ResourceData.ReadInt32(105320) != 0;
			}

			// Builds one patch for each primary group, one for each secondary group and one
			// covering all ordered elements.
			ElementGrid BuildAreaInformation(bool includeMargin)
			{
				PlanarPatch[] primaryAreas = GroupValues.Call(primaryGroups).Select(group => BuildAreaGroups(group, includeMargin)).ToArray();
				PlanarPatch[] secondaryAreas = GroupValues.Call(secondaryGroups).Select(group => BuildAreaGroups(group, includeMargin)).ToArray();
				PlanarPatch overallArea = BuildAreaGroups(OrderedAccessor.Invoke(this).Select(item => item.Item3).ToList(), includeMargin);
				return new ElementGrid(primaryAreas, secondaryAreas, overallArea);
			}

			// Collects the extreme points of each element, projects them onto the plane and
			// returns the UV box around them along with its center.
			PlanarPatch BuildAreaGroups(List<ElementRun> runs, bool includeMargin)
			{
				List<UV> points = UvListFactory.Invoke();
				foreach (ElementRun run in runs)
				{
					(double, double, double, double) runBounds = ServiceHolder65.Call(elementBounds, run);
					double width = runBounds.Item3;
					double height = runBounds.Item4;
					if (includeMargin)
					{
						// With the margin included, one value taken from the element is added to
						// both the width and the height.
						double insulation = InstanceHolder0687.Call(SelfHolder1178.Call(run));
						width += insulation;
						height += insulation;
					}
					Connector connector = InstanceHolder0619.Call(SelfHolder1178.Call(run));
					(XYZ, XYZ, XYZ, XYZ) frame = RevitExtensions2.GetCoordinateFrame(connector);
					XYZ origin = frame.Item1;
					// For connectors that match a stored shape code, the four corners come from
					// the connector's own frame axes, offset by plus or minus the width and plus
					// or minus the height.
					if ((int)InstanceHolder00510.Call(connector) == ResourceData.ReadInt32(105324))
					{
						XYZ widthOffset = SingletonHolder0877.Invoke(frame.Item3, width);
						XYZ heightOffset = SingletonHolder0877.Invoke(frame.Item2, height);
						AddPointToBounds(SingletonHolder0319.Invoke(SingletonHolder0319.Invoke(origin, widthOffset), heightOffset));
						AddPointToBounds(InstanceHolder1104.Invoke(SingletonHolder0319.Invoke(origin, widthOffset), heightOffset));
						AddPointToBounds(SingletonHolder0319.Invoke(InstanceHolder1104.Invoke(origin, widthOffset), heightOffset));
						AddPointToBounds(InstanceHolder1104.Invoke(InstanceHolder1104.Invoke(origin, widthOffset), heightOffset));
					}
					else
					{
						// For any other connector, four points are offset along the plane's axes
						// (startPoint and endPoint): two along the first axis and two along the
						// second, not the corners.
						XYZ uOffset = SingletonHolder0877.Invoke(startPoint, width);
						XYZ vOffset = SingletonHolder0877.Invoke(endPoint, height);
						AddPointToBounds(SingletonHolder0319.Invoke(origin, uOffset));
						AddPointToBounds(InstanceHolder1104.Invoke(origin, uOffset));
						AddPointToBounds(SingletonHolder0319.Invoke(origin, vOffset));
						AddPointToBounds(InstanceHolder1104.Invoke(origin, vOffset));
					}
				}
				(double, double) uRange = EnumerableExtensions.MinMax(points.Select(point => SelfHolder77.Call(point)));
				// The box spans the minimum to the maximum of the projected points in each
				// direction.
				double uLength = uRange.Item2 - uRange.Item1;
				(double, double) vRange = EnumerableExtensions.MinMax(points.Select(point => ServiceHolder302.Call(point)));
				double vLength = vRange.Item2 - vRange.Item1;
				// The center is the minimum plus the length divided by a stored divisor, applied
				// separately to each axis.
				UV center = UvBuilder.Invoke(uRange.Item1 + uLength / ResourceData.ReadDouble(105328), vRange.Item1 + vLength / ResourceData.ReadDouble(105336));
				BoundingBoxUV area = Slot078.Invoke(uRange.Item1, vRange.Item1, uRange.Item2, vRange.Item2);
				return new PlanarPatch(runs.Select(run => SelfHolder1178.Call(run)).ToArray(), referencePlane, center, area);

				// Appends the point's plane projection to the list that the box is computed from.
				void AddPointToBounds(XYZ point)
				{
					UV uv = null;
					double distance = 0;
					ImportWizard.Call(referencePlane, point, ref uv, ref distance);
					AmberBeacon.Call(points, uv);
				}
			}
		}
	}
}
