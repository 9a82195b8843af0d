/*
 * Keeps the state for dimensioning the fabrication parts of one Revit assembly instance: the
 * document, the view and its scale, the filtered parts, and the part-id arrays already
 * dimensioned. The constructor filters the assembly's parts once and fixes the handle length and
 * dimension type, while the view, scale, view center and in-progress ids are set later through
 * properties. TryBuildDimension adds a part-id array to the shared created list unless an existing
 * entry matches it. CreateDimensionAlongLine repeatedly builds a segment, then a dimension line
 * from it, and chains each segment's end into the next.
 */
using Autodesk.Revit.DB;

using System;

using System.Collections.Generic;

using System.Linq;

namespace alleBex;

internal sealed partial class FabricationRouter

{

	private const double DefaultOffset = 34.0;

	private const double UnitFactor = 1.0;

	private readonly Document sourceDocument;

	private View activeView;

	private int currentScale;

	private readonly ElementId[] dimensionalPartIds;

	private readonly IEnumerable<FabricationPart> dimensionalParts;

	private readonly double handleLength;

	private XYZ viewCenter;

	private bool firstDirectionDone;

	private ElementId[] partIdsInProcess;

	private readonly ElementId dimensionTypeKey;

	private List<Connector> connectors;

	private FabricationPart currentPart;

	/// <summary>
	/// Readonly only fixes the list reference; TryBuildDimension adds to it through
	/// DirectionDimensionsCreated's getter, so entries build up over the router's lifetime.
	/// </summary>
	private readonly List<ElementId[]> createdDimensions = new List<ElementId[]>();

	private readonly PartSegmentList sharedCoordinates = new PartSegmentList();

	internal Document Document => sourceDocument;

	internal View View
	{
		get
		{
			return activeView;
		}
		set
		{
			activeView = value;
		}
	}

	internal int ViewScale
	{
		get
		{
			return currentScale;
		}
		set
		{
			currentScale = value;
		}
	}

	internal ElementId[] SpoolDimensionalblePartIds => dimensionalPartIds;

	internal IEnumerable<FabricationPart> SpoolDimensionalbleParts => dimensionalParts;

	internal double DimensionHandleLength => handleLength;

	internal XYZ GeometryCenterOfView
	{
		get
		{
			return viewCenter;
		}
		set
		{
			viewCenter = value;
		}
	}

	internal bool FirstDirectionCompleted
	{
		get
		{
			return firstDirectionDone;
		}
		set
		{
			firstDirectionDone = value;
		}
	}

	internal ElementId[] PartIdsInProcessingDimension
	{
		get
		{
			return partIdsInProcess;
		}
		set
		{
			partIdsInProcess = value;
		}
	}

	internal List<ElementId[]> DirectionDimensionsCreated => createdDimensions;

	internal PartSegmentList SharedDimensionCoordinates => sharedCoordinates;

	internal ElementId DimensionTypeId => dimensionTypeKey;

	/// <summary>
	/// Part filtering runs once here, so later changes to the assembly are not reflected in the
	/// stored parts or ids.
	/// </summary>
	public FabricationRouter(AssemblyInstance assembly, double dimensionHandleLength, ElementId dimensionTypeId)
	{
		ConnectorFilter filter = new ConnectorFilter();
		sourceDocument = SingletonHolder0246.GetDocument(assembly);
		IEnumerable<FabricationPart> assemblyParts = SpoolingExtensions.GetFabricationParts(assembly);
		// This query is lazy and is run again by each of the next three ToArray calls, so the
		// cache checks repeat per call.
		IEnumerable<FabricationPart> flaggedParts = assemblyParts.Where(ConnectorCache2.Instance.IsFlagged);
		filter.ExcludedIds = RevitExtensions2.ToElementIds(flaggedParts.Where(ConnectorCache2.Instance.HasConnectors)).ToArray();
		filter.AllowedIds = RevitExtensions2.ToElementIds(flaggedParts).ToArray();
		// Both filter id arrays are assigned on the lines above, so they are already in place when
		// ToArray runs IsExcluded over the flagged parts.
		dimensionalParts = flaggedParts.Where(filter.IsExcluded).ToArray();
		// The partly built router is passed out here; dimensionalParts is already set at this
		// point, but handleLength and dimensionTypeKey are not yet.
		dimensionalPartIds = RevitExtensions2.ToElementIds(SpoolPartsSource.GetParts(this)).ToArray();
		handleLength = dimensionHandleLength;
		dimensionTypeKey = dimensionTypeId;
	}

	/// <summary>
	/// A null or empty array on either side returns a fixed flag read from resources. Otherwise one
	/// element near the end of each array, at a resource-read distance from the end, is compared;
	/// on a match, the result is whether the first array contains a resource-indexed element of the
	/// second.
	/// </summary>
	private static bool ArePartIdsEquivalent(ElementId[] firstIds, ElementId[] secondIds)
	{
		if (firstIds == null || ElementIdArrayCounter.GetElementIdArrayLength(firstIds) == 0 || secondIds == null || ElementIdArrayCounter.GetElementIdArrayLength(secondIds) == 0)
		{
			return ResourceData.ReadInt32(54940) != 0;
		}
		if (SingletonHolder04311.AreEqual(firstIds[ElementIdArrayCounter.GetElementIdArrayLength(firstIds) - ResourceData.ReadInt32(54944)], secondIds[ElementIdArrayCounter.GetElementIdArrayLength(secondIds) - ResourceData.ReadInt32(54948)]))
		{
			return firstIds.Contains(secondIds[ResourceData.ReadInt32(54952)]);
		}
		return ResourceData.ReadInt32(54956) != 0;
	}

	/// <summary>
	/// There are three outcomes, each a ConnectorKind read from resources: rejected when the array
	/// is null, not longer than a resource-read count, or equal element by element to the current
	/// spool ids; a duplicate when a stored array satisfies the state's predicate; or added to the
	/// created list.
	/// </summary>
	private ConnectorKind TryBuildDimension(ElementId[] partIds)
	{
		DimensionBuildState state = new DimensionBuildState();
		if (partIds != null && ElementIdArrayCounter.GetElementIdArrayLength(partIds) > ResourceData.ReadInt32(54960) && !partIds.SequenceEqual(SpoolIdSource.GetPartIds(this)))
		{
			state.FirstId = partIds[ResourceData.ReadInt32(54968)];
			// The state carries this array's first and last ids into ContainsBothIds, which runs
			// against each stored array.
			state.SecondId = partIds.Last();
			if (!SentinelHolder003.GetCreatedDimensions(this).Any(state.ContainsBothIds))
			{
				HolderMike.AddDimension(SentinelHolder003.GetCreatedDimensions(this), partIds);
				return (ConnectorKind)ResourceData.ReadInt32(54976);
			}
			return (ConnectorKind)ResourceData.ReadInt32(54972);
		}
		return (ConnectorKind)ResourceData.ReadInt32(54964);
	}

	private bool HasSpoolDimensionableParts()
	{
		// Any stops at the first curved part with a connected connector, so later parts are not
		// examined.
		return SpoolIdSource.GetPartIds(this).Select(GetFabricationPartById).Where(ConnectorCache2.Instance.IsCurved).Any(HasConnectedConnector);
	}

	/// <summary>
	/// dimensionLine and offset are ref: the caller receives the last line built and, at most once,
	/// an updated offset.
	/// </summary>
	private bool CreateDimensionAlongLine(ref Line dimensionLine, Line segment, ref double offset, double startOffset, FabricationPart targetPart, FabricationPart sourcePart, bool skipEndCheck, bool isValid, bool isUpstream, bool isDownstream, bool isRoot, bool continueRoute)
	{
		LineSearchContext context = default(LineSearchContext);
		context.Owner = this;
		context.SourcePart = sourcePart;
		context.TargetPart = targetPart;
		context.StartOffset = startOffset;
		context.Segment = segment;
		context.IsValid = isValid;
		// The log call carries the target part, the source part and the isRoot flag.
		Logger2 logger = StaticHolder91.GetLogger();
		string format = StringResource.ReadString(257333);
		object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(54980));
		args[ResourceData.ReadInt32(54984)] = StringResource.ReadString(257406);
		args[ResourceData.ReadInt32(54988)] = StringResource.ReadString(257449);
		args[ResourceData.ReadInt32(54992)] = SingletonHolder1314.Describe(context.TargetPart);
		args[ResourceData.ReadInt32(54996)] = StringResource.ReadString(257474);
		args[ResourceData.ReadInt32(55000)] = SingletonHolder1314.Describe(context.SourcePart);
		args[ResourceData.ReadInt32(55004)] = StringResource.ReadString(257495);
		args[ResourceData.ReadInt32(55008)] = isRoot;
		logger.LogFatal(DocumentIndex.Format(format, args));
		RouteResult previousResult = null;
		// Guards offset so only the first qualifying line in the loop writes it back.
		bool offsetUpdated = ResourceData.ReadInt32(55012) != 0;
		// Each pass starts EndOffset from the caller's original offset, not from a value changed
		// in an earlier pass.
		double initialOffset = offset;
		while (true)
		{
			context.Direction = CreateSegment(context.TargetPart, previousResult, context.SourcePart, dimensionLine, isUpstream, isDownstream, isRoot, continueRoute);
			ConnectorCandidate candidate = context.Direction;
			XYZ startPoint;
			if (candidate == null)
			{
				startPoint = null;
			}
			else
			{
				RouteResult startResult = ConnectorGetter.GetStart(candidate);
				if (startResult == null)
				{
					startPoint = null;
				}
				else
				{
					startPoint = SelfHolder021.GetPoint(startResult);
				}
			}
			XYZ endPoint = null;
			if (startPoint != null)
			{
				RouteResult endResult = ConnectorOwnerGetter.GetEnd(context.Direction);
				if (endResult != null)
				{
					endPoint = SelfHolder021.GetPoint(endResult);
				}
			}
			// A missing start or end point ends the method at once; dimensionLine keeps whatever
			// earlier passes set.
			if (startPoint == null || endPoint == null)
			{
				return ResourceData.ReadInt32(55016) != 0;
			}
			// Without skipEndCheck, the segment is rejected only when neither its start nor its
			// end is known to Holder1293.
			if (!skipEndCheck)
			{
				if (!Holder1293.IsKnown(ConnectorGetter.GetStartResult(context.Direction)))
				{
					if (!Holder1293.IsKnown(ConnectorOwnerGetter.GetEnd(context.Direction)))
					{
						return ResourceData.ReadInt32(55020) != 0;
					}
				}
			}
			context.EndOffset = initialOffset;
			dimensionLine = BuildDimensionLine(ref context);
			if (!offsetUpdated && LengthComparer.IsLongerThan(dimensionLine, GeometryObjectHolder.Instance))
			{
				offset = context.EndOffset;
				offsetUpdated = ResourceData.ReadInt32(55024) != 0;
			}
			// A single pass is made when continueRoute is false; otherwise the loop goes on until
			// the segment's end fails ValidityGate.
			if (!ValidityGate.IsValid(ConnectorOwnerGetter.GetEnd(context.Direction)) || !continueRoute)
			{
				break;
			}
			// This end becomes previousResult for the next CreateSegment call, so each new segment
			// continues from the last one.
			previousResult = ConnectorOwnerGetter.GetEnd(context.Direction);
			KappaAnchor.SetLine(previousResult, dimensionLine);
		}
		return ResourceData.ReadInt32(55028) != 0;
	}

	private double GetDimensionLength()
	{
		FabricationPart primaryPart = FindPrimaryPart();
		if (primaryPart == null)
		{
			// When no part qualifies as primary, a fixed length from resources is returned.
			return ResourceData.ReadDouble(55032);
		}
		return RevitExtensions2.GetSizeValue(primaryPart, ResourceData.ReadInt32(55040) != 0, ResourceData.ReadInt32(55044) != 0, ResourceData.ReadDouble(55048), ResourceData.ReadInt32(55056) != 0);
	}

	private FabricationPart FindPrimaryPart()
	{
		// Candidates are sorted by ascending category code, with ties going to the larger
		// connector angle; FirstOrDefault gives null when none qualify, which GetDimensionLength
		// handles.
		return SpoolIdSource.GetPartIds(this).Select(FindFabricationPartById).Where(ConnectorCache2.Instance.IsPrimaryCandidate).OrderBy(ConnectorCache2.Instance.GetCategoryCode).ThenByDescending(ComputeAngleBetweenConnectors).FirstOrDefault();
	}
}
