/*
 * Part of the route builder that turns a traced branch and its route/segment pairs into a run
 * layout, plus chainable setters, a point-picking helper and a per-segment offset calculation.
 * BuildRoute expands each pair into its insulation geometries and keeps one entry per segment. It
 * takes a coordinate frame from the first segment and folds measured offsets and extents over the
 * run pairs before packaging everything into a RunLayout. ComputeOffsets measures one segment
 * against a reference in the reference's frame, using the same MeasureOffsets helper and axis
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class BranchRouteBuilder
	{
		/// <summary>
		/// Returns null when no pair yields any insulation geometry. Otherwise the layout gets the
		/// deduplicated runs, an origin built from projected endpoints and the trace, the
		/// elevation, the trace value minus the elevation, the chosen axes, and the folded offsets
		/// and extents.
		/// </summary>
		private RunLayout BuildRoute(RouteTrace trace, ValueTuple<BranchRoute, InsulatedSegment>[] pairs, double elevation)
		{
			ValueTuple<BranchRoute, InsulatedSegment>[] source = pairs;
			Func<ValueTuple<BranchRoute, InsulatedSegment>, IEnumerable<InsulationGeometry>> geometrySelector;
			// Each selector delegate is cached in a static field on DelegateCache, so it is
			// created on first use and reused by later calls.
			if ((geometrySelector = DelegateCache.PairEndpointsSelector) == null)
			{
				geometrySelector = (DelegateCache.PairEndpointsSelector = new Func<ValueTuple<BranchRoute, InsulatedSegment>, IEnumerable<InsulationGeometry>>(DelegateCache.Singleton.GetInsulationGeometries));
			}
			// Flattens every pair into one entry per geometry it yields; a pair whose selector
			// yields nothing adds no entries.
			ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>[] geometries = EnumerableExtensions.SelectManyPairsCore<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>(source, geometrySelector).ToArray();
			// This early exit also protects the runs.First() calls below, which would throw on an
			// empty sequence.
			if (!EnumerableExtensions.HasAny(geometries))
			{
				return null;
			}
			XYZ elevationPoint = InstanceHolder10013.Invoke(RevitExtensions2.GetNormalizedLine(Estuary3.Invoke(trace)), elevation, ResourceData.ReadInt32(35088) != 0);
			Func<ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>, IEnumerable<XYZ>> pointSelector = DelegateCache.EndpointPointSelector ?? (DelegateCache.EndpointPointSelector = new Func<ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>, IEnumerable<XYZ>>(DelegateCache.Singleton.GetPointsOfPair));
			XYZ origin = RevitExtensions2.ProjectPointsOntoPlane(geometries.SelectMany(pointSelector), InstanceHolder05510.Invoke(Estuary3.Invoke(trace)));
			Func<ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>, ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>> tripleSelector = DelegateCache.TripleSelector ?? (DelegateCache.TripleSelector = new Func<ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry>, ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>>(DelegateCache.Singleton.FlattenTriple));
			Func<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>, InsulatedSegment> segmentKey = DelegateCache.TripleElementSelector ?? (DelegateCache.TripleElementSelector = new Func<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>, InsulatedSegment>(DelegateCache.Singleton.GetSecondItem));
			// Keyed on the InsulatedSegment, so a segment that yields several geometries appears
			// once in runs.
			ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>[] runs = SequenceIterators.DistinctBy<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>, InsulatedSegment>(geometries.Select(tripleSelector), segmentKey).ToArray();
			// These resource-read values seed the running results; each loop pass folds a pair's
			// values into them through InstanceHolder1196.Apply.
			double primaryOffset = ResourceData.ReadDouble(35092);
			double secondaryOffset = ResourceData.ReadDouble(35100);
			double primaryExtent = ResourceData.ReadDouble(35108);
			double secondaryExtent = ResourceData.ReadDouble(35116);
			// Only the first run's segment defines the frame; Item3 is used as the primary axis
			// and Item2 as the secondary, the same order ComputeOffsets passes to MeasureOffsets.
			ValueTuple<XYZ, XYZ, XYZ, XYZ> frame = RevitExtensions2.GetCoordinateFrame(InstanceHolder0619.Invoke(runs.First().Item2));
			XYZ secondaryAxis = frame.Item2;
			XYZ primaryAxis = frame.Item3;
			foreach (ValueTuple<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>, ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>> pair in EnumerableExtensions.ZipCore<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>>(runs, runs))
			{
				InsulationGeometry firstGeometry = pair.Item1.Item3;
				InsulationGeometry secondGeometry = pair.Item2.Item3;
				ValueTuple<double, double> pairOffsets = MeasureOffsets(GeometryCurve.Invoke(firstGeometry), GeometryCurve.Invoke(secondGeometry), primaryAxis, secondaryAxis);
				double pairPrimaryOffset = pairOffsets.Item1;
				double pairSecondaryOffset = pairOffsets.Item2;
				// Each extent is the measured offset plus both geometries' sizes on that axis,
				// e.g. offset 0.5 with sizes 0.2 and 0.3 gives 1.0.
				double pairPrimaryExtent = pairPrimaryOffset + GeometryExtent.Invoke(firstGeometry) + GeometryExtent.Invoke(secondGeometry);
				double pairSecondaryExtent = pairSecondaryOffset + Phrase.Invoke(firstGeometry) + Phrase.Invoke(secondGeometry);
				primaryOffset = InstanceHolder1196.Apply(primaryOffset, pairPrimaryOffset);
				secondaryOffset = InstanceHolder1196.Apply(secondaryOffset, pairSecondaryOffset);
				primaryExtent = InstanceHolder1196.Apply(primaryExtent, pairPrimaryExtent);
				secondaryExtent = InstanceHolder1196.Apply(secondaryExtent, pairSecondaryExtent);
			}
			double frameValue = Catalog2.Invoke(frame.Item4);
			double expectedFrameValue = ResourceData.ReadDouble(35124);
			double? tolerance = null;
			// The tolerance is reset before each comparison, so IsAlmostEqual receives whatever
			// value the resetter assigns.
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);
			// When frame.Item4 matches its expected value but the primary axis does not, the axes
			// swap. Offsets and extents swap with them, so each value stays paired with its axis.
			if (NumericExtensions.IsAlmostEqual(frameValue, expectedFrameValue, tolerance))
			{
				double primaryValue = Catalog2.Invoke(primaryAxis);
				double expectedPrimaryValue = ResourceData.ReadDouble(35132);
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				if (!NumericExtensions.IsAlmostEqual(primaryValue, expectedPrimaryValue, tolerance))
				{
					XYZ axis = secondaryAxis;
					secondaryAxis = primaryAxis;
					primaryAxis = axis;
					double offset = secondaryOffset;
					secondaryOffset = primaryOffset;
					primaryOffset = offset;
					double extent = secondaryExtent;
					secondaryExtent = primaryExtent;
					primaryExtent = extent;
				}
			}
			// Runs after the possible swap, so the check and transform act on the final secondary
			// axis.
			if (Catalog2.Invoke(secondaryAxis) < ResourceData.ReadDouble(35140))
			{
				secondaryAxis = InstanceHolder01311.Apply(secondaryAxis);
			}
			// The origin computed above is replaced by a value derived from it, the trace, and the
			// elevation point.
			origin = StaticHolder182.Invoke(SingletonHolder0749.Invoke(Vectors.Apply(origin, InstanceHolder05510.Invoke(Estuary3.Invoke(trace))), elevationPoint));
			ValueTuple<double, double> offsets = default(ValueTuple<double, double>);
			// Packed as (primary, secondary), the same order as the axis tuple handed to
			// RunLayout.
			SingletonHolder0093.Apply(ref offsets, primaryOffset, secondaryOffset);
			ValueTuple<double, double> extents = default(ValueTuple<double, double>);
			SingletonHolder0093.Apply(ref extents, primaryExtent, secondaryExtent);
			// Runs are converted in their deduplicated order, so elementRuns lines up index by
			// index with runs.
			ElementRun[] elementRuns = runs.Select(DelegateCache.TripleResultSelector ?? (DelegateCache.TripleResultSelector = new Func<ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>, ElementRun>(DelegateCache.Singleton.ToConnectorLink))).ToArray();
			ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry> firstRun = runs.First();
			// The trace value minus the elevation is passed as a separate argument after the
			// elevation itself.
			return new RunLayout(this, trace, elementRuns, origin, InstanceHolder05510.Invoke(GeometryCurve.Invoke(firstRun.Item3)), elevation, InstanceHolder09911.Invoke(Estuary3.Invoke(trace)) - elevation, new ValueTuple<XYZ, XYZ>(primaryAxis, secondaryAxis), offsets, extents);
		}

		/// <summary>
		/// Stores the preferences and returns the same builder so calls can be chained.
		/// </summary>
		public BranchRouteBuilder WithSpacing(RoutingPreferences preferences)
		{
			InstanceHolder31.Apply(this, preferences);
			return this;
		}

		/// <summary>
		/// Stores the pair test and returns the same builder for chaining.
		/// </summary>
		public BranchRouteBuilder WithTolerance(RunPairTest pairTest)
		{
			FrostJuniper.Apply(this, pairTest);
			return this;
		}

		/// <summary>
		/// The picker starts with the point from HolderWhiskeyTwo. If PickPointInView does not
		/// overwrite PickedPoint, that starting value is returned.
		/// </summary>
		private XYZ ResolvePoint(string prompt)
		{
			BranchRouteBuilder.PointPicker picker = new BranchRouteBuilder.PointPicker();
			picker.Owner = this;
			picker.Prompt = prompt;
			picker.PickedPoint = HolderWhiskeyTwo.Apply();
			picker.UiDocument = GildedDune.Apply(Host029.Apply(this));
			picker.View = ColorizerElementLookup.Invoke(picker.UiDocument);
			// The pick runs inside a transaction on the builder's host, named by a resource
			// string.
			RevitExtensions2.Transact(Host029.Apply(this), StringResource.ReadString(171077), new Action(picker.PickPointInView));
			return picker.PickedPoint;
		}

		/// <summary>
		/// Stores depth, the placement callback, width and height through separate setters, then
		/// returns the same builder.
		/// </summary>
		public BranchRouteBuilder WithDimensions(double width, double height, double depth, Action<PlacementContext> onPlacement)
		{
			SingletonHolder10510.Apply(this, depth);
			Cairn2.Apply(this, onPlacement);
			SentinelHolder033.Apply(this, width);
			MeadowSlot.Apply(this, height);
			return this;
		}

		/// <summary>
		/// Stores the access flags and returns the same builder for chaining.
		/// </summary>
		public BranchRouteBuilder WithOptions(AccessFlags options)
		{
			SingletonHolder0098.Apply(this, options);
			return this;
		}

		/// <summary>
		/// Returns (primary, secondary) offsets of segment relative to reference, measured in the
		/// reference segment's frame.
		/// </summary>
		private ValueTuple<double, double> ComputeOffsets(InsulatedSegment segment, InsulatedSegment reference)
		{
			double primary = ResourceData.ReadDouble(35148);
			double secondary = ResourceData.ReadDouble(35156);
			InsulationGeometry segmentGeometry = ServiceHolder162.Invoke(segment);
			InsulationGeometry referenceGeometry = ServiceHolder162.Invoke(reference);
			// x sums both geometries' Phrase sizes and y sums their GeometryExtent sizes; each is
			// subtracted only in its matching mode below.
			double x = Phrase.Invoke(segmentGeometry) + Phrase.Invoke(referenceGeometry);
			double y = GeometryExtent.Invoke(segmentGeometry) + GeometryExtent.Invoke(referenceGeometry);
			ValueTuple<XYZ, XYZ, XYZ, XYZ> frame = RevitExtensions2.GetCoordinateFrame(InstanceHolder0619.Invoke(reference));
			ValueTuple<double, double> measured = MeasureOffsets(GeometryCurve.Invoke(segmentGeometry), GeometryCurve.Invoke(referenceGeometry), frame.Item3, frame.Item2);
			double measuredPrimary = measured.Item1;
			double measuredSecondary = measured.Item2;
			double candidate;
			// When the mode read through ChartLegendBuilder equals the resource value, the
			// combined size y is subtracted: a measured 1.0 with y = 0.4 gives 0.6.
			if ((int)SelfHolder902.Invoke(ChartLegendBuilder.Apply(this)) != ResourceData.ReadInt32(35164))
			{
				candidate = measuredPrimary;
			}
			else
			{
				candidate = measuredPrimary - y;
			}
			primary = HarborKeel.Apply(primary, candidate);
			// The secondary offset uses a separately read mode value, subtracting x only when the
			// mode equals it.
			secondary = HarborKeel.Apply(secondary, ((int)SelfHolder902.Invoke(ChartLegendBuilder.Apply(this)) == ResourceData.ReadInt32(35168)) ? (measuredSecondary - x) : measuredSecondary);
			// Each result is folded once more with its own resource-read value before being
			// returned.
			return new ValueTuple<double, double>(InstanceHolder1196.Apply(ResourceData.ReadDouble(35172), primary), InstanceHolder1196.Apply(ResourceData.ReadDouble(35180), secondary));
		}
	}
}
