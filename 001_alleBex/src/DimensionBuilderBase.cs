/*
 * Builds Revit dimensions in one view from picked elements, faces and edges. The constructor
 * captures the view's document, its direction and a plane through its origin that later calls work
 * in. CreateDimension packs one request into a DimensionContext, which takes two end points from
 * planar faces across a search direction or, when none fit, from straight edges through
 * EdgeSearchContext; fabrication parts use the points of the face at the pick point instead.
 * TryAddDimensionSegment places the dimension line and records it in LastDimensionCreated.
 * CreatePickedReference stores picks, setting MainSelection while MainSelectionIsEmpty holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal partial class DimensionBuilderBase
	{
		/// <summary>
		/// The view must not be null. ViewPlane has the view direction as its normal and passes
		/// through the view origin, and axis points are taken in it; both finders are built once
		/// for this view.
		/// </summary>
		protected DimensionBuilderBase(View view)
		{
			Document = view.Document;
			View = view;
			ViewDirection = view.ViewDirection;
			ViewPlane = Plane.CreateByNormalAndOrigin(ViewDirection, view.Origin);
			FaceFinder = new PlanarFaceSelector(View);
			EdgeFinder = new EdgeSelector(View);
		}

		protected internal Document Document { get; }

		protected internal View View { get; }

		protected XYZ ViewDirection { get; }

		protected Plane ViewPlane { get; }

		/// <summary>
		/// When this is null or its id is invalid, new dimensions keep the type NewDimension gives
		/// them.
		/// </summary>
		protected DimensionType DimensionType { get; set; }

		/// <summary>
		/// While true, the next CreatePickedReference call stores its point as MainSelection and
		/// resets this flag from resource data.
		/// </summary>
		public bool MainSelectionIsEmpty { get; protected internal set; }

		protected XYZ MainSelection { get; set; }

		/// <summary>
		/// Set only when NewDimension succeeds, so a failed later attempt leaves the earlier
		/// dimension here.
		/// </summary>
		public Dimension LastDimensionCreated { get; private set; }

		public PlanarFaceSelector FaceFinder { get; }

		public EdgeSelector EdgeFinder { get; }

		/// <summary>
		/// selectionStart and selectionEnd are treated as direction vectors (they go through
		/// OfVector), while pickPoint is a model-space point; the result's second point and
		/// reference may be null.
		/// </summary>
		protected DimensionPoints CreateDimension(Element element, bool useMainSelection, XYZ pickPoint, XYZ selectionStart, XYZ selectionEnd, bool useFirstSelection = true)
		{
			DimensionContext context = new DimensionContext();
			context.useFirstSelection = useFirstSelection;
			context.selectionStart = selectionStart;
			context.selectionEnd = selectionEnd;
			context.pickPoint = pickPoint;
			context.owner = this;
			context.useMainSelection = useMainSelection;
			context.sourceElement = RevitExtensions2.GetVisibleGeometry(element, View, ResourceData.ReadInt32(51360) != 0);
			// Without visible geometry or a pick point, both ends fall back to pickPoint, which
			// may itself be null, and both references point at the whole element.
			if (context.sourceElement == null || context.pickPoint == null)
			{
				return new DimensionPoints(context.pickPoint, context.pickPoint, new Reference(element), new Reference(element));
			}

			if (!(element is FabricationPart))
			{
				// The log entry is written only when the main selection is used or a second point
				// was found; the points are returned in either case.
				DimensionPoints points = context.BuildDimensionPoints();
				if (context.useMainSelection || points.Point2 != null)
				{
					Logger2.Instance?.LogInfo(string.Format(StringResource.ReadString(236753), element.Id));
				}

				return points;
			}

			// Fabrication parts are handled in the element's local coordinates through the inverse
			// transform, and the results are mapped back with Transform.OfPoint.
			Face face = context.sourceElement.FindFace(context.pickPoint, null);
			XYZ direction = context.sourceElement.Transform.Inverse.OfVector(context.selectionEnd);
			// Despite its name, baseDirection holds the pick point in local coordinates; baseLine
			// starts there and runs along selectionEnd.
			context.baseDirection = context.sourceElement.Transform.Inverse.OfPoint(context.pickPoint);
			context.baseLine = Line.CreateUnbound(context.baseDirection, direction);
			// Each face point is paired with its projection on baseLine. The first pair passing
			// IsParallelToBase gives the first end, and the first passing IsReverseParallel gives
			// the second. Either end can be missing and comes back null.
			ValueTuple<Point, XYZ>[] projectedPoints = context.sourceElement.GetPoints(face)
				.Select(context.ToPointPair)
				.Where(context.IsOnSameSide)
				.ToArray();
			Point firstPoint = projectedPoints.Where(context.IsParallelToBase).Select(pair => pair.Item1).FirstOrDefault();
			Point secondPoint = projectedPoints.Where(context.IsReverseParallel).Select(pair => pair.Item1).FirstOrDefault();
			return new DimensionPoints(
				firstPoint != null ? context.sourceElement.Transform.OfPoint(firstPoint.Coord) : null,
				secondPoint != null ? context.sourceElement.Transform.OfPoint(secondPoint.Coord) : null,
				firstPoint != null ? firstPoint.Reference : null,
				secondPoint != null ? secondPoint.Reference : null);
		}

		/// <summary>
		/// Each outcome returns a flag read from resource data. The method appends a detail-line
		/// reference to the caller's references array, so the array changes even when no dimension
		/// is created.
		/// </summary>
		protected bool TryAddDimensionSegment(XYZ start, XYZ end, ReferenceArray references, XYZ axisPoint, XYZ location)
		{
			// The segment must lie roughly in the view plane, that is, nearly perpendicular to the
			// view direction within a resource tolerance.
			if (!RevitExtensions2.IsNearlyPerpendicular(end - start, ViewDirection, ResourceData.ReadDouble(51364)))
			{
				return ResourceData.ReadInt32(51372) != 0;
			}

			XYZ axis = null;
			Line axisLine = null;
			DetailCurve detailCurve = null;
			try
			{
				try
				{
					// A zero-length axis means the view plane gives no usable direction, so the
					// view type and name are logged and the method gives up.
					axis = RevitExtensions2.GetAxisPoint(ViewPlane, axisPoint);
					if (axis.IsZeroLength())
					{
						Logger2.Instance?.LogInfo(string.Format(StringResource.ReadString(236967), View.ViewType, View.Name));
						return ResourceData.ReadInt32(51376) != 0;
					}

					axis = axis.Normalize();
					axisLine = Line.CreateBound(ViewPlane.Origin, ViewPlane.Origin + axis);
					// A unit-length detail line from the plane origin along the axis joins the
					// references. Errors here are logged and swallowed; if axisLine stays null,
					// the next check exits.
					detailCurve = Document.Create.NewDetailCurve(View, axisLine);
					if (detailCurve != null)
					{
						references.Append(detailCurve.GeometryCurve.Reference);
					}
				}
				catch (Exception ex)
				{
					Logger2.Instance?.LogInfo(ex);
				}

				// end is moved along the view direction to start's depth, so span is the in-plane
				// distance between the two ends.
				XYZ alignedEnd = AlignAlongDirection(start, end, View.ViewDirection);
				XYZ span = start - alignedEnd;
				// If the span is parallel to the axis, both ends would slide to the same point and
				// the dimension line would have no length.
				if (axisLine == null || span.GetLength() < ResourceData.ReadDouble(51380) || RevitExtensions2.IsParallel(axis, span, ResourceData.ReadDouble(51388)))
				{
					return ResourceData.ReadInt32(51396) != 0;
				}

				// The line is made unbound so that projections beyond its unit length still return
				// parameters.
				axisLine.MakeUnbound();
				double locationParameter = axisLine.Project(location).Parameter;
				double startParameter = axisLine.Project(start).Parameter;
				double endParameter = axisLine.Project(alignedEnd).Parameter;
				// Each end slides along the axis until its parameter matches location's. Example:
				// location at parameter 4 and start at 1 gives start + 3·axis.
				XYZ dimensionStart = start + axis * (locationParameter - startParameter);
				XYZ dimensionEnd = alignedEnd + axis * (locationParameter - endParameter);
				try
				{
					Line dimensionLine = Line.CreateBound(dimensionStart, dimensionEnd);
					// Any exception from creating the dimension or changing its type is caught.
					// LastDimensionCreated may already be set when ChangeTypeId fails.
					LastDimensionCreated = Document.Create.NewDimension(View, dimensionLine, references);
					DimensionType dimensionType = DimensionType;
					ElementId typeId;
					if (dimensionType == null)
					{
						typeId = null;
					}
					else
					{
						typeId = dimensionType.Id;
					}

					if (typeId != null && RevitExtensions2.IsValid(typeId))
					{
						LastDimensionCreated.ChangeTypeId(typeId);
					}

					return ResourceData.ReadInt32(51400) != 0;
				}
				catch
				{
					return ResourceData.ReadInt32(51404) != 0;
				}
			}
			finally
			{
				// Runs on every exit, including the early returns, so detailCurve may still be
				// null here.
				RevitExtensions2.CollectDependentIds(detailCurve);
			}
		}

		/// <summary>
		/// Moves point along direction until its projection matches reference's. Example: direction
		/// (0,0,1), reference (0,0,5), point (1,1,2) gives offset 3 and the result (1,1,5).
		/// </summary>
		private static XYZ AlignAlongDirection(XYZ reference, XYZ point, XYZ direction)
		{
			Line directionLine = Line.CreateUnbound(XYZ.Zero, direction);
			double offset = directionLine.Project(reference).Parameter - directionLine.Project(point).Parameter;
			return point + offset * direction;
		}

		/// <summary>
		/// With no opposite point, the picked point is returned. Otherwise SelectEnd takes
		/// OppositePoint unless the vector from Point to it lies within a resource angle of the
		/// search direction, in which case it takes Point. reversed negates the direction, and the
		/// third value is a resource flag for each branch.
		/// </summary>
		protected static ValueTuple<XYZ, Reference, bool> FindNearestReference(ConnectorPickInfo pickedReference, XYZ direction, bool reversed)
		{
			if (reversed && pickedReference.OppositePointReference != null)
			{
				return SelectEnd(direction.Negate(), ResourceData.ReadInt32(51408) != 0);
			}

			if (pickedReference.OppositePointReference == null)
			{
				return new ValueTuple<XYZ, Reference, bool>(pickedReference.Point, pickedReference.PointReference, ResourceData.ReadInt32(51412) != 0);
			}

			return SelectEnd(direction, ResourceData.ReadInt32(51416) != 0);

			ValueTuple<XYZ, Reference, bool> SelectEnd(XYZ searchDirection, bool flag)
			{
				if (!RevitExtensions2.AngleWithin(pickedReference.OppositePoint - pickedReference.Point, searchDirection, ResourceData.ReadDouble(51564)))
				{
					return new ValueTuple<XYZ, Reference, bool>(pickedReference.OppositePoint, pickedReference.OppositePointReference, flag);
				}

				return new ValueTuple<XYZ, Reference, bool>(pickedReference.Point, pickedReference.PointReference, flag);
			}
		}

		public ConnectorPickInfo CreatePickedReference(Reference reference)
		{
			XYZ point = reference.GlobalPoint;
			if (MainSelectionIsEmpty)
			{
				MainSelectionIsEmpty = ResourceData.ReadInt32(51420) != 0;
				MainSelection = point;
			}

			// Picks inside a link instance get their reference converted to a resource-chosen
			// type; the conversion can return null, which leaves PointReference null.
			if (Document.GetElement(reference.ElementId) is RevitLinkInstance)
			{
				reference = ChangeReferenceType(reference, (ElementReferenceType)ResourceData.ReadInt32(51424));
			}

			ConnectorPickInfo pickInfo = new ConnectorPickInfo();
			pickInfo.Point = point;
			pickInfo.OppositePoint = null;
			pickInfo.PointReference = reference;
			pickInfo.OppositePointReference = null;
			pickInfo.PartId = reference.ElementId;
			pickInfo.OnConnector = null;
			return pickInfo;
		}

		/// <summary>
		/// Rebuilds the reference's stable representation string: it splits it at a separator char,
		/// picks segments by resource-defined indices, replaces the type segment according to
		/// referenceType, rejoins the segments and parses the result. It returns null when the
		/// linked element id is invalid or the split yields too few parts.
		/// </summary>
		protected Reference ChangeReferenceType(Reference reference, ElementReferenceType referenceType)
		{
			if (!RevitExtensions2.IsValid(reference.LinkedElementId))
			{
				return null;
			}

			string representation = reference.ConvertToStableRepresentation(Document);
			char[] separators = new char[ResourceData.ReadInt32(51428)];
			separators[ResourceData.ReadInt32(51432)] = (char)ResourceData.ReadInt32(51436);
			string[] parts = representation.Split(separators);
			if (parts.Length < ResourceData.ReadInt32(51440))
			{
				return null;
			}

			// hasLinkPart and hasPrefix, each compared with resource values, choose linkIndex and
			// the shift added to later segment indices.
			bool hasLinkPart = ((parts.Length < ResourceData.ReadInt32(51444)) ? 1 : 0) == ResourceData.ReadInt32(51448);
			bool hasPrefix = parts[ResourceData.ReadInt32(51452)] == StringResource.ReadString(33578);
			int linkIndex = hasPrefix ? ResourceData.ReadInt32(51460) : ResourceData.ReadInt32(51456);
			int shift = ((uint)(hasPrefix ? 1 : 0) > (uint)ResourceData.ReadInt32(51464)) ? 1 : 0;
			string linkPart;
			if (!hasLinkPart)
			{
				linkPart = "";
			}
			else
			{
				// The link segment is three consecutive parts starting at linkIndex, rejoined with
				// the same separator string used for the final join.
				string[] linkParts = new string[ResourceData.ReadInt32(51468)];
				linkParts[ResourceData.ReadInt32(51472)] = parts[linkIndex];
				linkParts[ResourceData.ReadInt32(51476)] = StringResource.ReadString(3637);
				linkParts[ResourceData.ReadInt32(51480)] = parts[linkIndex + ResourceData.ReadInt32(51484)];
				linkParts[ResourceData.ReadInt32(51488)] = StringResource.ReadString(3637);
				linkParts[ResourceData.ReadInt32(51492)] = parts[linkIndex + ResourceData.ReadInt32(51496)];
				linkPart = string.Concat(linkParts);
			}

			// Missing element and type segments fall back to resource strings when the split is
			// too short.
			string elementPart = parts.Length > ResourceData.ReadInt32(51500) ? parts[ResourceData.ReadInt32(51504) + shift] : StringResource.ReadString(33578);
			int typeIndex = ResourceData.ReadInt32(51508) + (((uint)(hasPrefix ? 1 : 0) > (uint)ResourceData.ReadInt32(51512)) ? 1 : 0) + (hasLinkPart ? ResourceData.ReadInt32(51520) : ResourceData.ReadInt32(51516));
			string typePart = parts.Length > typeIndex ? parts[typeIndex] : StringResource.ReadString(237119);
			string firstPart = parts[ResourceData.ReadInt32(51524)];
			string uniqueIdPart = parts[ResourceData.ReadInt32(51528) + shift];
			string linkedPart = hasLinkPart ? linkPart : null;
			string newTypePart;
			// REFERENCE_TYPE_NONE keeps the existing type segment unless it is the fallback
			// string; every other type maps to a fixed string.
			switch (referenceType)
			{
				case ElementReferenceType.REFERENCE_TYPE_LINEAR:
					newTypePart = StringResource.ReadString(237128);
					break;
				case ElementReferenceType.REFERENCE_TYPE_SURFACE:
					newTypePart = StringResource.ReadString(237141);
					break;
				case ElementReferenceType.REFERENCE_TYPE_NONE:
					newTypePart = typePart == StringResource.ReadString(237119) ? StringResource.ReadString(237128) : typePart;
					break;
				default:
					newTypePart = StringResource.ReadString(237128);
					break;
			}

			string[] newParts = new string[ResourceData.ReadInt32(51532)];
			newParts[ResourceData.ReadInt32(51536)] = firstPart;
			newParts[ResourceData.ReadInt32(51540)] = StringResource.ReadString(33578);
			newParts[ResourceData.ReadInt32(51544)] = StringResource.ReadString(237156);
			newParts[ResourceData.ReadInt32(51548)] = uniqueIdPart;
			newParts[ResourceData.ReadInt32(51552)] = elementPart;
			newParts[ResourceData.ReadInt32(51556)] = linkedPart;
			newParts[ResourceData.ReadInt32(51560)] = newTypePart;
			// WhereNotNull drops linkedPart when there is no link segment, so no empty segment is
			// joined in.
			string newRepresentation = string.Join(StringResource.ReadString(3637), EnumerableExtensions.WhereNotNull(newParts));
			return Reference.ParseFromStableRepresentation(Document, newRepresentation);
		}

		public sealed record DimensionPoints(XYZ Point1, XYZ Point2, Reference Reference1, Reference Reference2);

		/// <summary>
		/// Holds the state of one CreateDimension call, shared by the LINQ delegates; owner gives
		/// access to the builder's View.
		/// </summary>
		private sealed class DimensionContext
		{
			public Line baseLine;
			public bool useFirstSelection;
			public XYZ baseDirection;
			public ElementGeometry sourceElement;
			public XYZ selectionStart;
			public XYZ selectionEnd;
			public XYZ pickPoint;
			public DimensionBuilderBase owner;
			public bool useMainSelection;

			internal ValueTuple<Point, XYZ> ToPointPair(Point point)
			{
				return new ValueTuple<Point, XYZ>(point, baseLine.Project(point.Coord).XYZPoint);
			}

			/// <summary>
			/// When useFirstSelection is set, every pair gets the same resource flag; otherwise the
			/// CheckEndPoints result is compared with a resource value.
			/// </summary>
			internal bool IsOnSameSide(ValueTuple<Point, XYZ> pair)
			{
				if (!useFirstSelection)
				{
					return (RevitExtensions2.CheckEndPoints(baseDirection, pair.Item2) ? 1 : 0) == ResourceData.ReadInt32(108688);
				}

				return ResourceData.ReadInt32(108692) != 0;
			}

			internal bool IsParallelToBase(ValueTuple<Point, XYZ> pair)
			{
				return ElementExtensions.IsParallelTo(baseLine, baseDirection, pair.Item2);
			}

			/// <summary>
			/// The same test as IsParallelToBase with the base point and the projection swapped.
			/// </summary>
			internal bool IsReverseParallel(ValueTuple<Point, XYZ> pair)
			{
				return ElementExtensions.IsParallelTo(baseLine, pair.Item2, baseDirection);
			}

			/// <summary>
			/// Works in local coordinates. searchLine runs through the pick point along
			/// selectionEnd (stored as startPoint), and endLine runs along selectionStart (stored
			/// as endPoint).
			/// </summary>
			internal DimensionPoints BuildDimensionPoints()
			{
				EdgeSearchContext search = new EdgeSearchContext();
				search.context = this;
				search.endPoint = sourceElement.Transform.Inverse.OfVector(selectionStart);
				search.startPoint = sourceElement.Transform.Inverse.OfVector(selectionEnd);
				XYZ origin = sourceElement.Transform.Inverse.OfPoint(pickPoint);
				search.searchLine = Line.CreateUnbound(origin, search.startPoint);
				search.endLine = Line.CreateUnbound(origin, search.endPoint);
				IEnumerable<PlanarFace> faces = sourceElement.GeometryElement
					.OfType<Solid>()
					.SelectMany(solid => solid.Faces.Cast<object>())
					.OfType<PlanarFace>();
				// Faces kept here must pass IsCandidateFace and have a normal parallel to the
				// search direction; each is reduced to its reference, origin and area.
				ValueTuple<Reference, XYZ, double>[] faceInfos = faces
					.Where(IsCandidateFace)
					.Where(search.IsFaceOnSearchLine)
					.Select(face => new ValueTuple<Reference, XYZ, double>(face.Reference, face.Origin, face.Area))
					.ToArray();
				// When no face qualifies, edges are tried instead; FindCandidates may return null.
				if (EnumerableExtensions.IsEmpty(faceInfos))
				{
					faceInfos = search.FindCandidates();
				}

				// A null or empty candidate list, tested against resource values, yields
				// DimensionPoints with all four members null.
				if ((faceInfos != null ? (((faceInfos.Any() ? 1 : 0) == ResourceData.ReadInt32(108700)) ? 1 : 0) : ResourceData.ReadInt32(108696)) != 0)
				{
					return new DimensionPoints(null, null, null, null);
				}

				// Candidates are sorted by their parameter along searchLine, so the first and last
				// are the extreme ends. Example: parameters −2, 0.5 and 3 give ends at −2 and 3.
				search.candidates = faceInfos
					.Select(search.ToCandidate)
					.OrderBy(candidate => candidate.Item4)
					.ToArray();
				ValueTuple<Reference, XYZ, double, double> firstCandidate = search.candidates.First();
				ValueTuple<Reference, XYZ> firstResult = search.GetPointAtDistance(firstCandidate.Item4);
				Reference firstReference = firstResult.Item1;
				XYZ firstPoint = firstResult.Item2;
				Reference secondReference;
				XYZ secondPoint;
				// When the candidate count equals a resource value, no second end is produced.
				if (search.candidates.Length != ResourceData.ReadInt32(108704))
				{
					ValueTuple<Reference, XYZ, double, double> lastCandidate = search.candidates.Last();
					ValueTuple<Reference, XYZ> secondResult = search.GetPointAtDistance(lastCandidate.Item4);
					secondReference = secondResult.Item1;
					secondPoint = secondResult.Item2;
				}
				else
				{
					secondReference = null;
					secondPoint = null;
				}

				return new DimensionPoints(sourceElement.Transform.OfPoint(firstPoint), secondPoint != null ? sourceElement.Transform.OfPoint(secondPoint) : null, firstReference, secondReference);
			}
		}

		private sealed partial class EdgeSearchContext
		{
			public XYZ startPoint;
			public Line searchLine;
			public ValueTuple<Reference, XYZ, double, double>[] candidates;
			public XYZ endPoint;
			public Line endLine;
			public DimensionContext context;

			/// <summary>
			/// Keeps faces whose normal is parallel, within tolerance, to the local search
			/// direction, so that they cross the search line.
			/// </summary>
			internal bool IsFaceOnSearchLine(PlanarFace face)
			{
				return RevitExtensions2.IsParallel(face.FaceNormal, startPoint, ResourceData.ReadDouble(108708));
			}

			internal ValueTuple<Reference, XYZ, double, double> ToCandidate(ValueTuple<Reference, XYZ, double> info)
			{
				return new ValueTuple<Reference, XYZ, double, double>(info.Item1, info.Item2, info.Item3, searchLine.Project(info.Item2).Parameter);
			}

			/// <summary>
			/// Among candidates within tolerance of the given parameter, the one with the smallest
			/// area wins. First would throw on no match, but callers pass a parameter taken from
			/// candidates.
			/// </summary>
			internal ValueTuple<Reference, XYZ> GetPointAtDistance(double maxDistance)
			{
				ValueTuple<Reference, XYZ, double, double> nearest = candidates
					.Where(candidate => Math.Abs(candidate.Item4 - maxDistance) < ResourceData.ReadDouble(108808))
					.OrderBy(candidate => candidate.Item3)
					.First();
				return new ValueTuple<Reference, XYZ>(nearest.Item1, nearest.Item2);
			}

			/// <summary>
			/// Tries candidate edges first and then edges from face loops; only straight edges
			/// remain. Plan views map edges through ToCandidateFromEdge, while other views filter
			/// with IsEdgeInContext and use a fixed area. Returns null when no straight edge is
			/// found.
			/// </summary>
			internal ValueTuple<Reference, XYZ, double>[] FindCandidates()
			{
				ValueTuple<Reference, XYZ, double>[] result = null;
				IEnumerable<Solid> solids = context.sourceElement.GeometryElement.OfType<Solid>();
				IEnumerable<Edge> edges = solids
					.SelectMany(solid => solid.Edges.Cast<object>())
					.OfType<Edge>()
					.Where(IsCandidateEdge);
				if (EnumerableExtensions.IsEmpty(edges))
				{
					edges = context.sourceElement.GeometryElement
						.OfType<Solid>()
						.SelectMany(solid => solid.Faces.Cast<object>())
						.OfType<Face>()
						.SelectMany(face => face.EdgeLoops.Cast<EdgeArray>().SelectMany(loop => loop.Cast<object>()))
						.OfType<Edge>()
						.Where(IsCandidateLoopEdge);
				}

				ValueTuple<Reference, Line>[] edgeLines = edges
					.Select(edge => new ValueTuple<Reference, Line>(edge.Reference, edge.AsCurve() as Line))
					.Where(edgeLine => edgeLine.Item2 != null)
					.ToArray();
				if (edgeLines.Any())
				{
					if (context.owner.View is ViewPlan)
					{
						result = edgeLines.Where(IsEdgeInView).Select(ToCandidateFromEdge).ToArray();
					}
					else
					{
						result = edgeLines
							.Where(IsEdgeInContext)
							.Select(edgeLine => new ValueTuple<Reference, XYZ, double>(edgeLine.Item1, edgeLine.Item2.Origin, ResourceData.ReadDouble(108680)))
							.ToArray();
					}
				}

				return result;
			}

			/// <summary>
			/// With the main selection, the line origin is used. Otherwise a resource-chosen end
			/// point is tried and replaced by the other end when its distance to endLine is not
			/// almost equal to a resource value.
			/// </summary>
			internal ValueTuple<Reference, XYZ, double> ToCandidateFromEdge(ValueTuple<Reference, Line> edgeLine)
			{
				XYZ point;
				if (context.useMainSelection)
				{
					point = edgeLine.Item2.Origin;
				}
				else
				{
					point = edgeLine.Item2.GetEndPoint(ResourceData.ReadInt32(108760));
					if (!NumericExtensions.IsAlmostEqual(RevitExtensions2.DistanceTo(endLine, point), ResourceData.ReadDouble(108764), ResourceData.ReadDouble(108772)))
					{
						point = edgeLine.Item2.GetEndPoint(ResourceData.ReadInt32(108780));
					}
				}

				return new ValueTuple<Reference, XYZ, double>(edgeLine.Item1, point, ResourceData.ReadDouble(108784));
			}

			/// <summary>
			/// Only with the main selection are edges tested for being parallel to the endLine
			/// direction; otherwise every edge gets the same resource flag.
			/// </summary>
			internal bool IsEdgeInContext(ValueTuple<Reference, Line> edgeLine)
			{
				if (context.useMainSelection)
				{
					Line line = edgeLine.Item2;
					if (line == null)
					{
						return ResourceData.ReadInt32(108792) != 0;
					}

					return RevitExtensions2.IsParallel(line.Direction, endPoint, ResourceData.ReadDouble(108796));
				}

				return ResourceData.ReadInt32(108804) != 0;
			}
		}
	}
}
