/*
 * Small predicate and selector classes for FabricationRouter. Each holds the fields its methods
 * read, so those methods can be passed as Func delegates to LINQ filters over connectors, points
 * and planar faces. The fields (Owner, Origin, Reference, the corners, Faces and so on) must be
 * set before the delegate runs, as ProjectPointsToXyz does when it builds a
 * ProjectionFilterContext. Many results come from turning a check's outcome into 0 or 1 and
 * comparing that with an integer read from ResourceData, so the stored value sets the sense of
 * each test.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed partial class FabricationRouter
	{
		private enum ConnectorKind
		{
			Primary,
			Secondary,
			Tertiary
		}

		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ConnectorSnapshot
		{
			public Connector Connector;

			public bool IsFlagged;

			public FabricationPart Fabrication;

			public XYZ Location;

			public ElementGeometry.SearchMode Role;
		}

		internal sealed partial class ConnectedElementSearch
		{
			internal bool MatchesConnector(Connector connector)
			{
				// The connector id is compared with First's id, or with a stored integer when
				// First is null. On a match the result is a stored flag rather than plain true.
				// Only a mismatch falls through to the same comparison against Second.
				if (StaticHolder1144.GetId(connector) != ((this.First != null) ? StaticHolder1144.GetConnectorId(this.First) : ResourceData.ReadInt32(109356)))
				{
					return StaticHolder1144.GetId(connector) == ((this.Second != null) ? StaticHolder1144.GetConnectorId(this.Second) : ResourceData.ReadInt32(109360));
				}
				return ResourceData.ReadInt32(109364) != 0;
			}

			internal bool IsInExcludedIds(Element element)
			{
				// Looks the element's id up in the ids that Prairie.GetElementIds yields for
				// Owner; that call is made on every test.
				return Prairie.GetElementIds(this.Owner).Contains(SingletonHolder1314.GetId(element));
			}

			internal bool IsAllowedElement(Element element)
			{
				// With ExcludedIds null, the outcome is a stored flag alone. Otherwise the
				// containment result, as 0 or 1, is compared with a stored integer.
				bool excluded = (this.ExcludedIds != null) ? ((ElementIdCollections.Contains(this.ExcludedIds, SingletonHolder1314.GetId(element)) ? 1 : 0) == ResourceData.ReadInt32(109372)) : (ResourceData.ReadInt32(109368) != 0);
				if (!excluded)
				{
					// With Flag set, an element matching any of the three listings passes only if
					// it also matches the InstanceHolder0592 listing. Elements matching none of
					// them get the stored default.
					if (this.Flag && (FabricationPatterns.ContainsPatternId(Holder42.GetListing(), element) || FabricationPatterns.ContainsPatternId(SingletonHolder33.GetListing(), element) || FabricationPatterns.ContainsPatternId(Invoice.GetListing(), element)))
					{
						return FabricationPatterns.ContainsPatternId(InstanceHolder0592.GetListing(), element);
					}
					return ResourceData.ReadInt32(109376) != 0;
				}
				// Reached when the exclusion test holds; the result is another stored flag.
				return ResourceData.ReadInt32(109380) != 0;
			}
		}

		internal static class ConnectorCache
		{
			private static FabricationRouter.ElementFilter2 SharedCategory;

			/// <summary>
			/// Public static slot, so any assignment is seen by every caller in the process.
			/// </summary>
			public static Func<FabricationPart, double> FabricationLengthSelector;
		}

		internal sealed class FabricationIdFilter
		{
			public List<ElementId> AllowedIds;

			internal bool IsAllowedFabricationPart(Connector connector)
			{
				// Follows the connector to the one joined to it and casts that connector's owner.
				// With no joined connector, or an owner that is not a FabricationPart,
				// ElementIdCache.Cache is looked up in AllowedIds instead.
				Connector connected = RevitExtensions2.FindConnectedConnector(connector);
				FabricationPart fabricationPart = FabricationPartCaster2.TryCast((connected != null) ? InstanceHolder07012.GetOwner(connected) : null);
				return (InstanceHolder06112.Contains(this.AllowedIds, (fabricationPart != null) ? SingletonHolder1314.GetPartId(fabricationPart) : ElementIdCache.Cache) ? 1 : 0) == ResourceData.ReadInt32(109384);
			}
		}

		internal sealed class PointToXyzProjector
		{
			internal IEnumerable<XYZ> ProjectPointsToXyz(XYZ origin, IEnumerable<Point> points)
			{
				FabricationRouter.ProjectionFilterContext context = new FabricationRouter.ProjectionFilterContext();
				// The context gets this projector as Parent so IsWithinRange can reach Owner's
				// view through it.
				context.Parent = this;
				context.Origin = origin;
				// Points are moved into model coordinates first, so both filters compare
				// transformed points with the origin. Select and Where are deferred, so nothing
				// runs until the result is enumerated, and the context fields are read at that
				// time.
				return points.Select(new Func<Point, XYZ>(this.ToXyz)).Where(new Func<XYZ, bool>(context.IsAtOrigin)).Where(new Func<XYZ, bool>(context.IsWithinRange));
			}

			internal XYZ ToXyz(Point point)
			{
				// Converter must be set before the sequence is enumerated, since every point goes
				// through Converter.TransformPoint.
				return this.Converter.TransformPoint(StaticHolder583.ToXyz(point));
			}

			public ElementGeometry Converter;

			public FabricationRouter Owner;
		}

		internal sealed class ProjectionFilterContext
		{
			internal bool IsAtOrigin(XYZ point)
			{
				// A stored integer decides whether points that coincide with Origin are kept or
				// dropped.
				return (RevitExtensions2.CheckEndPoints(point, this.Origin) ? 1 : 0) == ResourceData.ReadInt32(109388);
			}

			internal bool IsWithinRange(XYZ point)
			{
				// Tests the direction between the point and Origin for parallelism with the normal
				// of Owner's view, using a stored double as the tolerance.
				return (RevitExtensions2.IsParallel(NormalProvider.GetNormal(ElementIdFactory.GetView(this.Parent.Owner)), InstanceHolder1104.GetDirection(point, this.Origin), ResourceData.ReadDouble(109392)) ? 1 : 0) == ResourceData.ReadInt32(109400);
			}

			public FabricationRouter.PointToXyzProjector Parent;

			public XYZ Origin;
		}

		internal sealed class ConnectorRangeFilter
		{
			internal bool IsListed(Element element)
			{
				return SpoolIdSource.GetElementIds(this.Owner).Contains(SingletonHolder1314.GetId(element));
			}

			internal bool HasSameIdAs(Connector connector)
			{
				// Only the ids are compared here; unlike IsSameEndpoint, the owner element is not
				// checked. StartConnector must be set.
				return (StaticHolder1144.GetId(connector) == StaticHolder1144.GetId(this.StartConnector) ? 1 : 0) == ResourceData.ReadInt32(109404);
			}

			internal bool IsSameEndpoint(Connector connector)
			{
				// A null EndConnector, or a connector whose owner id equals EndConnector's owner
				// per StaticHolder032.AreEqual, returns the stored flag. Only connectors on a
				// different owner reach the id comparison.
				if (this.EndConnector != null)
				{
					if (!StaticHolder032.AreEqual(SingletonHolder1314.GetId(InstanceHolder07012.GetOwnerElement(this.EndConnector)), SingletonHolder1314.GetId(InstanceHolder07012.GetOwnerElement(connector))))
					{
						return (StaticHolder1144.GetId(this.EndConnector) == StaticHolder1144.GetId(connector) ? 1 : 0) == ResourceData.ReadInt32(109408);
					}
				}
				return ResourceData.ReadInt32(109412) != 0;
			}

			internal int ComputeOrder(Connector connector)
			{
				// Returns one of two stored integers, chosen by whether the connector is paired in
				// Owner's view.
				if (!FabricationQueries.IsConnectorPaired(connector, ElementIdFactory.GetView(this.Owner)))
				{
					return ResourceData.ReadInt32(109416);
				}
				return ResourceData.ReadInt32(109420);
			}

			public FabricationRouter Owner;

			public Connector StartConnector;

			public Connector EndConnector;
		}

		internal sealed class FabricationDistanceFilter
		{
			internal bool HasAllowedFabricationPart(Connector connector)
			{
				// A null connector, an owner that is not a FabricationPart, or a part rejected by
				// Quagmire.IsMatch falls to the stored flag. Matching parts must also be in
				// Owner's Prairie id set.
				FabricationPart fabricationPart = FabricationPartCaster2.TryCast((connector != null) ? InstanceHolder07012.GetOwner(connector) : null);
				if (fabricationPart != null && Quagmire.IsMatch(fabricationPart))
				{
					return Prairie.GetElementIds(this.Owner).Contains(SingletonHolder1314.GetId(fabricationPart));
				}
				return ResourceData.ReadInt32(109424) != 0;
			}

			internal double DistanceToReference(Connector connector)
			{
				// Reference must be set first, otherwise the distance is taken to a null point.
				return InstanceHolder10214.Distance(SelfHolder422.GetOrigin(connector), this.Reference);
			}

			public FabricationRouter Owner;

			public XYZ Reference;
		}

		internal sealed class PointBoundsFilter
		{
			internal bool IsAtMaxCorner(Point point)
			{
				return (RevitExtensions2.CheckEndPoints(StaticHolder583.ToXyz(point), this.MaxCorner) ? 1 : 0) == ResourceData.ReadInt32(109428);
			}

			internal bool IsWithinBounds(Point point)
			{
				// Each call converts the Point to XYZ first. IsBetween receives MinCorner,
				// MaxCorner and then the point.
				return FabricationQueries.IsBetween(this.MinCorner, this.MaxCorner, StaticHolder583.ToXyz(point));
			}

			public XYZ MinCorner;

			public XYZ MaxCorner;
		}

		internal sealed class FaceSearchState
		{
			internal bool IsAtTarget(Point point)
			{
				return (RevitExtensions2.CheckEndPoints(this.Target, StaticHolder583.ToXyz(point)) ? 1 : 0) == ResourceData.ReadInt32(109432);
			}

			public XYZ Target;

			public Func<Point, bool> TargetMatcher;
		}

		internal sealed class ConnectorSample
		{
			internal bool IsIntersectionPoint(Point point)
			{
				// Unlike the other endpoint checks, the CheckEndPoints result is returned
				// directly, with no stored comparison.
				return RevitExtensions2.CheckEndPoints(StaticHolder182.GetXyzPoint(this.Intersection), StaticHolder583.ToXyz(point));
			}

			public IntersectionResult Intersection;
		}

		internal sealed class LineProjectionFilter
		{
			internal PointPair<Point, XYZ> CreatePointXyzPair(Point point)
			{
				// Pairs each original Point with its projection onto Axis. Later filters then test
				// the projected XYZ while the Point itself is kept.
				return new PointPair<Point, XYZ>(point, StaticHolder182.GetXyzPoint(SingletonHolder0749.Project(this.Axis, StaticHolder583.ToXyz(point))));
			}

			internal bool IsAnchorAt(PointPair<Point, XYZ> pair)
			{
				return (RevitExtensions2.CheckEndPoints(this.Anchor, Slot129.GetSecond(pair)) ? 1 : 0) == ResourceData.ReadInt32(109436);
			}

			internal bool IsOnAxis(PointPair<Point, XYZ> pair)
			{
				// IsBetween here takes the Axis line and Anchor, not two corner points as in
				// PointBoundsFilter.
				return FabricationQueries.IsBetween(this.Axis, this.Anchor, Slot129.GetSecond(pair));
			}

			public Line Axis;

			public XYZ Anchor;
		}

		internal sealed class IntersectionContext
		{
			internal bool HasFaceNearPoint(Point point)
			{
				// Projects the point onto each face's surface and asks whether any returned value
				// passes IsWithinTolerance. The delegate is created once and cached in
				// ConnectorCache2.WithinTolerance. Any stops at the first match, and an empty
				// Faces gives false.
				return this.Faces.Select(new Func<PlanarFace, double>(new FabricationRouter.FaceParameterProjector
				{
					Point3 = point
				}.GetFaceParameter)).Any(FabricationRouter.ConnectorCache2.WithinTolerance ?? (FabricationRouter.ConnectorCache2.WithinTolerance = new Func<double, bool>(FabricationRouter.ConnectorCache2.Instance.IsWithinTolerance)));
			}

			internal bool IsNearFaces(Point point)
			{
				// Faces must be set. The stored integer decides whether points near the faces are
				// kept or dropped.
				return (this.HasFaceNearPoint(point) ? 1 : 0) == ResourceData.ReadInt32(109440);
			}

			public IEnumerable<PlanarFace> Faces;
		}

		internal sealed class FaceParameterProjector
		{
			internal double GetFaceParameter(PlanarFace face)
			{
				UV uv;
				double result;
				// Only the out value result is returned; the UV coordinates are discarded.
				ImportWizard.ProjectOnSurface(InstanceHolder09212.GetSurface(face), StaticHolder583.ToXyz(this.Point3), out uv, out result);
				return result;
			}

			public Point Point3;
		}

		internal sealed class CategoryIdFilter
		{
			internal bool IsInCategoryIds(Connector connector)
			{
				// A linear search of CategoryIds for the connector id; a null array makes Contains
				// throw.
				return (this.CategoryIds.Contains(StaticHolder1144.GetId(connector)) ? 1 : 0) == ResourceData.ReadInt32(109444);
			}

			public int[] CategoryIds;
		}
	}
}
