/*
 * Holds a Revit document, a selection of elements and the settings used to lay placements along
 * the branch runs those elements form, behind chainable builder calls. A caller picks or sets
 * elements, the selection is checked for alignment and for forming a linear run, and branch traces
 * are then read through BranchArray to find the one nearest a line or to test offsets along it. A
 * dictionary from ElementId to ElementNode is kept so per-element data can be looked up by id
 * instead of rebuilt. Configuration methods return the same instance so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex;

internal sealed partial class BranchRouteBuilder
{
	private readonly Document document;

	private readonly List<RouteTrace> branches;

	private Element[] initialSelection;

	private Connector initialDirection;

	private XYZ initialPickPoint;

	private Line initialPickLine;

	/// <summary>
	/// Created once in the constructor and owned by the builder for its whole lifetime; only its
	/// contents change.
	/// </summary>
	private readonly Dictionary<ElementId, ElementNode> cachedElementInfo;

	private RunPairTest customBranchingPredicate;

	private AccessFlags placementBehavior;

	private Action<PlacementContext> placementHandler;

	private double placementFromStart;

	private double placementFromEnd;

	private RoutingPreferences spacingConfiguration;

	private Priority failureReason;

	/// <summary>
	/// Readonly with no setter, so the traversal direction chosen at construction cannot change
	/// later.
	/// </summary>
	private readonly bool traverseBackwards;

	private Func<Element, bool> traverseFilter;

	private Func<Element[], Element, bool> stopRunPredicate;

	private double placementOffset;

	private double previousPlacementOffset;

	private double currentPlacementOffset;

	private bool isSinglePlacementMode;

	private bool includePartialElements;

	private bool includeInsulation;

	/// <summary>
	/// Static, so one delegate is shared by every builder instance rather than held per builder.
	/// </summary>
	private static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> lineCalculatorDelegate;

	public static double UnitScale => ResourceData.ReadDouble(34748);

	public Document Document => document;

	internal List<RouteTrace> Branches => branches;

	public Element[] InitialSelection
	{
		get
		{
			return initialSelection;
		}
		internal set
		{
			initialSelection = value;
		}
	}

	public Connector InitialDirection
	{
		get
		{
			return initialDirection;
		}
		private set
		{
			initialDirection = value;
		}
	}

	public XYZ InitialPickPoint
	{
		get
		{
			return initialPickPoint;
		}
		private set
		{
			initialPickPoint = value;
		}
	}

	public Line InitialPickLine
	{
		get
		{
			return initialPickLine;
		}
		private set
		{
			initialPickLine = value;
		}
	}

	internal Dictionary<ElementId, ElementNode> CachedElementInfo => cachedElementInfo;

	internal RunPairTest CustomBranchingPredicate
	{
		get
		{
			return customBranchingPredicate;
		}
		set
		{
			customBranchingPredicate = value;
		}
	}

	public AccessFlags PlacementBehavior
	{
		get
		{
			return placementBehavior;
		}
		set
		{
			placementBehavior = value;
		}
	}

	internal Action<PlacementContext> PlacementHandler
	{
		get
		{
			return placementHandler;
		}
		set
		{
			placementHandler = value;
		}
	}

	public double PlacementFromStart
	{
		get
		{
			return placementFromStart;
		}
		internal set
		{
			placementFromStart = value;
		}
	}

	public double PlacementFromEnd
	{
		get
		{
			return placementFromEnd;
		}
		internal set
		{
			placementFromEnd = value;
		}
	}

	/// <summary>
	/// Recomputed on each read, so code that loops over it should copy it into a local first, as
	/// FindClosestBranchToLine does.
	/// </summary>
	public RouteTrace[] BranchArray => SlotHolder0012.Evaluate(IndigoGadget.Invoke(this));

	public RoutingPreferences SpacingConfiguration
	{
		get
		{
			return spacingConfiguration;
		}
		set
		{
			spacingConfiguration = value;
		}
	}

	public Priority FailureReason
	{
		get
		{
			return failureReason;
		}
		internal set
		{
			failureReason = value;
		}
	}

	internal bool TraverseBackwards => traverseBackwards;

	public Func<Element, bool> TraverseFilter
	{
		get
		{
			return traverseFilter;
		}
		set
		{
			traverseFilter = value;
		}
	}

	internal Func<Element[], Element, bool> StopRunPredicate
	{
		get
		{
			return stopRunPredicate;
		}
		set
		{
			stopRunPredicate = value;
		}
	}

	public double PlacementOffset
	{
		get
		{
			return placementOffset;
		}
		internal set
		{
			placementOffset = value;
		}
	}

	public double PreviousPlacementOffset
	{
		get
		{
			return previousPlacementOffset;
		}
		set
		{
			previousPlacementOffset = value;
		}
	}

	public double CurrentPlacementOffset
	{
		get
		{
			return currentPlacementOffset;
		}
		set
		{
			currentPlacementOffset = value;
		}
	}

	public double PlacementLength => HollowKettleHolder.Invoke(this) - Holder077.Invoke(this);

	public bool IsSinglePlacementMode
	{
		get
		{
			return isSinglePlacementMode;
		}
		set
		{
			isSinglePlacementMode = value;
		}
	}

	public bool IncludePartialElements
	{
		get
		{
			return includePartialElements;
		}
		set
		{
			includePartialElements = value;
		}
	}

	public bool IncludeInsulation
	{
		get
		{
			return includeInsulation;
		}
		set
		{
			includeInsulation = value;
		}
	}

	/// <summary>
	/// The document, branch list, element cache and traversal direction are set only here because
	/// their fields are readonly; the partial-element flag starts from a stored resource value.
	/// </summary>
	public BranchRouteBuilder(Document document, bool traverseBackwards = false)
	{
		includePartialElements = ResourceData.ReadInt32(35360) != 0;
		this.document = document;
		branches = new List<RouteTrace>();
		cachedElementInfo = new Dictionary<ElementId, ElementNode>();
		this.traverseBackwards = traverseBackwards;
		// The predicate delegate is created on first use and stored in a static cache, so every
		// builder reuses the same instance.
		InstanceHolder1184.Invoke(this, DelegateCache.ElementPredicate ?? (DelegateCache.ElementPredicate = DelegateCache.Singleton.AlwaysFalse));
		SingletonHolder0098.Invoke(this, (AccessFlags)ResourceData.ReadInt32(35364));
	}

	/// <summary>
	/// Falls back to ElementSelectionFilter when no filter is given. If the pick does not succeed,
	/// a failure reason is recorded, the selection becomes an empty array rather than null, and the
	/// builder returns without validation; on success the picked elements go through SetSelection,
	/// which validates them.
	/// </summary>
	public BranchRouteBuilder PickElements(string prompt, ISelectionFilter filter = null)
	{
		if (filter == null)
		{
			filter = new ElementSelectionFilter();
		}
		// The picked elements are used only when the picker reports success; otherwise the out
		// value is ignored.
		if (!ElementPicker.TryPickElements(filter, ColorizerSettingsKey.Current, ResourceData.ReadInt32(34756) != 0, prompt, out IEnumerable<Element> elements, null, ResourceData.ReadInt32(34760) != 0, ResourceData.ReadInt32(34764) != 0))
		{
			StaticHolder844.Invoke(this, (Priority)ResourceData.ReadInt32(34768));
			SingletonHolder0257.Invoke(this, Array.Empty<Element>());
			return this;
		}
		return SetSelection(elements);
	}

	/// <summary>
	/// Uses a line taken from the builder's own state as the reference and defers the search to
	/// FindClosestBranchToLine.
	/// </summary>
	public (RouteTrace, double) FindClosestBranch()
	{
		return FindClosestBranchToLine(SharedHolder432.Invoke(this));
	}

	/// <summary>
	/// Scans the routes of the branches, takes the closest points between each route line and the
	/// given line, and keeps a candidate only when its distance lies within the route line's
	/// parameter range. If nothing qualifies, the starting branch and parameter values are returned
	/// unchanged.
	/// </summary>
	public (RouteTrace, double) FindClosestBranchToLine(Line line)
	{
		RouteTrace closestBranch = ExportOptionsHolder.Options;
		double closestParameter = ResourceData.ReadDouble(34772);
		ClosestPointsPairBetweenTwoCurves closestPoints = ClosestPointsHolder.ClosestPoints;
		// Read once here because BranchArray rebuilds its result on each access.
		RouteTrace[] branchArray = BranchArray;
		double? limit = null;
		for (int i = ResourceData.ReadInt32(34780); i < ArrayLengthReader.GetLength(branchArray); i += ResourceData.ReadInt32(34792))
		{
			RouteTrace branch = branchArray[i];
			BranchRoute[] routes = Holder0155.Evaluate(branch);
			for (int j = ResourceData.ReadInt32(34784); j < ParameterSetArrayLengthReader.GetLength(routes); j += ResourceData.ReadInt32(34788))
			{
				BranchRoute route = routes[j];
				if (RevitExtensions2.TryGetClosestPoints(Holder0165.Evaluate(route), line, out ClosestPointsPairBetweenTwoCurves points))
				{
					Line routeLine = Holder0165.Evaluate(route);
					double distance = DistanceReader.Evaluate(points);
					NullableDoubleResetter.ResetNullableDouble(ref limit);
					if (RevitExtensions2.IsWithinParameterRange(routeLine, distance, limit))
					{
						// A null best pair accepts the first candidate; because the test is >=, a
						// later route at the same distance replaces an earlier one.
						if (closestPoints == null || PairDistanceReader.Evaluate(closestPoints) >= PairDistanceReader.Evaluate(points))
						{
							closestBranch = branch;
							closestPoints = points;
							// The stored parameter is derived from the branch and the matched
							// points together, not from the route line alone.
							closestParameter = SingletonHolder042.Evaluate(SingletonHolder0749.Evaluate(Estuary3.Evaluate(branch), GestureTrail.Evaluate(points)));
						}
					}
				}
			}
		}
		return (closestBranch, closestParameter);
	}

	public BranchRouteBuilder WithSinglePlacement(bool enabled)
	{
		SingletonHolder0785.Invoke(this, enabled);
		return this;
	}

	public BranchRouteBuilder WithInsulation(bool enabled)
	{
		SingletonHolder0347.Invoke(this, enabled);
		return this;
	}

	/// <summary>
	/// ToArray enumerates the source once and stores a separate array, so later changes to the
	/// source sequence do not alter the stored selection.
	/// </summary>
	public BranchRouteBuilder SetSelection(IEnumerable<Element> elements)
	{
		SingletonHolder0257.Invoke(this, elements.ToArray());
		ValidatePlacement();
		return this;
	}

	public BranchRouteBuilder WithPartialElements(bool enabled)
	{
		GableRoof.Invoke(this, enabled);
		return this;
	}

	/// <summary>
	/// Both checks always run, even when the first fails, so when both fail the second failure
	/// reason is the last one passed.
	/// </summary>
	private void ValidatePlacement()
	{
		if (!AllElementsAligned())
		{
			StaticHolder844.Invoke(this, (Priority)ResourceData.ReadInt32(34796));
		}
		if (!IsLinearRun())
		{
			StaticHolder844.Invoke(this, (Priority)ResourceData.ReadInt32(34800));
		}
	}

	/// <summary>
	/// Walks the routes and their insulated segments and answers from the first segment whose value
	/// equals the comparer value, testing whether the offset falls in that segment's start range;
	/// segments after it are not examined. With no match, a default read from resource data is
	/// returned.
	/// </summary>
	public bool HasElementAtOffset(RouteTrace branch, double offset)
	{
		BranchRoute[] routes = Holder0155.Evaluate(branch);
		for (int i = ResourceData.ReadInt32(34804); i < ParameterSetArrayLengthReader.GetLength(routes); i += ResourceData.ReadInt32(34816))
		{
			InsulatedSegment[] segments = SingletonHolder051.Evaluate(routes[i]);
			for (int j = ResourceData.ReadInt32(34808); j < ItemArrayMeasure.GetItemCount(segments); j += ResourceData.ReadInt32(34812))
			{
				InsulatedSegment segment = segments[j];
				if (ValueEqualityChecker.AreEqual(SingletonHolder07310.Evaluate(segment), ComparerValueHolder.ComparerValue))
				{
					return SingletonHolder07310.Evaluate(segment).IsWithinStartRange(offset);
				}
			}
		}
		return ResourceData.ReadInt32(34820) != 0;
	}

	/// <summary>
	/// Resolves through ResolveWithCache with two selector delegates, each created once on first
	/// use and kept in static fields so repeated calls do not allocate new delegates.
	/// </summary>
	public ConnectorGroups GetRouteSegment(Element element)
	{
		Element target = element;
		Func<ElementNode, ConnectorGroups> resultSelector = DelegateCache.ConnectorGroupSelector ?? (DelegateCache.ConnectorGroupSelector = DelegateCache.Singleton.CreateResult);
		return this.ResolveWithCache<ConnectorGroups>(target, resultSelector, DelegateCache.ElementConnectorSelector ?? (DelegateCache.ElementConnectorSelector = DelegateCache.Singleton.CreateConnectorGroups));
	}

	/// <summary>
	/// segment is set to null first so the out value is defined when the id is not found; on a hit
	/// it is read from the located node.
	/// </summary>
	public bool TryGetCachedInfo(ElementId elementId, out ConnectorGroups segment)
	{
		segment = null;
		ElementNode value = default(ElementNode);
		if (DictionaryLookup.Evaluate(Holder154.Invoke(this), elementId, ref value))
		{
			segment = NodeSegmentReader.Evaluate(value);
			return ResourceData.ReadInt32(34824) != 0;
		}
		return ResourceData.ReadInt32(34828) != 0;
	}
}
