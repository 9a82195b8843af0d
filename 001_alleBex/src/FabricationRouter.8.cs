/*
 * Groups small state-holding classes that FabricationRouter uses to filter and match Revit
 * fabrication parts and connectors. Each class keeps public fields, such as id arrays, a target id
 * or a pair of connectors, that callers set before calling its methods. Most boolean results are
 * not fixed in code. Either a condition is turned into 0 or 1 and compared with an integer from
 * ResourceData, or a stored integer is tested for non-zero. ConnectorCache2 exposes one shared
 * Instance beside static delegate fields typed to match its methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class FabricationRouter
	{
		/// <summary>
		/// Judges parts against ExcludedIds and AllowedIds. The calls nest: IsExcluded calls
		/// HasUnexcludedConnections, which calls IsConnectionBlocked, which calls
		/// IsAllowedConnector on two list entries. Both arrays must be set first, because Contains
		/// is called on them directly.
		/// </summary>
		internal sealed class ConnectorFilter
		{
			internal bool IsExcluded(FabricationPart part)
			{
				// An id found in ExcludedIds goes straight to a stored flag. Otherwise the
				// neighbour check's 0 or 1 is compared with a stored integer.
				if (!this.ExcludedIds.Contains(part.Id))
				{
					return (this.HasUnexcludedConnections(part) ? 1 : 0) == ResourceData.ReadInt32(109276);
				}
				return ResourceData.ReadInt32(109280) != 0;
			}

			internal bool HasUnexcludedConnections(FabricationPart part)
			{
				// found starts from a stored flag. When the pattern check fails, the loop is
				// skipped and connectors stays the shared ConnectorEnumerableHolder sequence,
				// which is then passed to IsConnectionBlocked.
				bool found = ResourceData.ReadInt32(109284) != 0;
				IEnumerable<Connector> connectors = ConnectorEnumerableHolder.Connectors;
				if (FabricationPatterns.ContainsPatternId(SingletonHolder1276.Get(), part))
				{
					connectors = RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>());
					// The loop stops at the first connector that is unconnected, or whose
					// neighbour is an excluded or not-allowed fabrication part. Neighbours that
					// are not fabrication parts are skipped. For example, with three connectors
					// where the second is open, only two are visited.
					foreach (Connector connector in connectors)
					{
						Connector connected = RevitExtensions2.FindConnectedConnector(connector);
						if (connected != null)
						{
							FabricationPart other = FabricationPartCaster2.TryCast(connected.Owner);
							if (other == null)
							{
								continue;
							}
							if (!this.ExcludedIds.Contains(other.Id) && this.AllowedIds.Contains(other.Id))
							{
								continue;
							}
						}
						found = ResourceData.ReadInt32(109288) != 0;
						break;
					}
				}
				if (found)
				{
					// IsConnectionBlocked receives either the part's own connectors or the shared
					// holder sequence, depending on the pattern check above.
					return (this.IsConnectionBlocked(connectors) ? 1 : 0) == ResourceData.ReadInt32(109292);
				}
				return ResourceData.ReadInt32(109296) != 0;
			}

			internal bool IsAllowedConnector(Connector connector)
			{
				Connector connected = RevitExtensions2.FindConnectedConnector(connector);
				if (connected != null)
				{
					// Only the owner of the mated connector is checked against AllowedIds. An
					// unconnected connector yields a stored flag instead.
					return (this.AllowedIds.Contains(connected.Owner.Id) ? 1 : 0) == ResourceData.ReadInt32(109300);
				}
				return ResourceData.ReadInt32(109304) != 0;
			}

			internal bool IsConnectionBlocked(IEnumerable<Connector> connectors)
			{
				// The sequence is copied to a list so it can be counted and indexed. Only a list
				// whose count equals a stored integer is examined; any other count falls through
				// to the final stored flag.
				List<Connector> list = connectors.ToList();
				if (list.Count == ResourceData.ReadInt32(109308))
				{
					bool first = this.IsAllowedConnector(list[ResourceData.ReadInt32(109312)]);
					bool second = this.IsAllowedConnector(list[ResourceData.ReadInt32(109316)]);
					if (!first && !second)
					{
						return ResourceData.ReadInt32(109320) != 0;
					}
					// Whether (first ? 1 : 0) is greater than a stored integer picks index 1 or 0.
					// So which end's neighbour is inspected depends on both first and that
					// integer.
					Connector connected = RevitExtensions2.FindConnectedConnector(list[(first ? 1 : 0) > ResourceData.ReadInt32(109324) ? 1 : 0]);
					Element owner = connected?.Owner;
					FabricationPart part = FabricationPartCaster2.TryCast(owner);
					// Only when the cast gives a fabrication part does the pattern check decide.
					// Otherwise the method falls through to the final flag.
					if (part != null)
					{
						return FabricationPatterns.ContainsPatternId(SingletonHolder1276.Get(), part);
					}
				}
				return ResourceData.ReadInt32(109328) != 0;
			}

			public ElementId[] ExcludedIds;

			public ElementId[] AllowedIds;
		}

		/// <summary>
		/// Resolves ids to fabrication parts through the Owner router, so Owner must be set before
		/// FindPart, FindPartById or ContainsElement run.
		/// </summary>
		internal sealed class FabricationLookup
		{
			internal FabricationPart FindPart(FabricationRouter.ContinuationInfo info)
			{
				// Uses the same lookup as FindPartById, applied to info.PartId.
				return FabricationPartCaster.CastToFabricationPart(Holder0532.Invoke(InstanceHolder0153.Get(this.Owner), info.PartId));
			}

			internal bool IsIncluded(ElementId id)
			{
				// Does a linear search of PartIds. Membership, as 0 or 1, is compared with a
				// stored integer.
				return (this.PartIds.Contains(id) ? 1 : 0) == ResourceData.ReadInt32(109332);
			}

			internal FabricationPart FindPartById(ElementId id)
			{
				return FabricationPartCaster.CastToFabricationPart(Holder0532.Invoke(InstanceHolder0153.Get(this.Owner), id));
			}

			internal bool ContainsElement(Element element)
			{
				// Tests element.Id against the collection Prairie returns for Owner, so element
				// must not be null.
				return Prairie.Get(this.Owner).Contains(element.Id);
			}

			public FabricationRouter Owner;

			public List<ElementId> PartIds;

			public Func<ElementId, bool> IsIncludedFunc;

			public Func<ElementId, FabricationPart> FindPartByIdFunc;

			public Func<Element, bool> ContainsElementFunc;
		}

		internal sealed class PartMatcher
		{
			internal bool MatchesPart(FabricationRouter.ContinuationInfo info)
			{
				// Matches a continuation entry to the stored Part by id, so Part must be set.
				return info.PartId == this.Part.Id;
			}

			public FabricationPart Part;
		}

		internal sealed class ConnectorPairMatcher
		{
			internal bool SameConnectorPosition(Connector connector)
			{
				// A null First or Second is replaced by a stored integer, so the comparison still
				// runs. If the connector's value equals First's, a stored flag is returned.
				// Otherwise the result is whether it equals Second's, as 0 or 1 compared with a
				// stored integer.
				int id = StaticHolder1144.Invoke(connector);
				int firstId = this.First == null ? ResourceData.ReadInt32(109336) : StaticHolder1144.Get(this.First);
				if (id != firstId)
				{
					int secondId = this.Second == null ? ResourceData.ReadInt32(109340) : StaticHolder1144.Get(this.Second);
					return (StaticHolder1144.Invoke(connector) == secondId ? 1 : 0) == ResourceData.ReadInt32(109344);
				}
				return ResourceData.ReadInt32(109348) != 0;
			}

			public Connector First;

			public Connector Second;
		}

		internal sealed class ElementIdMatcher
		{
			internal bool MatchesElement(FabricationRouter.ContinuationInfo info)
			{
				// Performs the same test as PartMatcher, but against a bare id instead of a part.
				return info.PartId == this.TargetId;
			}

			public ElementId TargetId;
		}

		internal sealed class ElementContext
		{
			internal bool ShouldInclude(Element element, FabricationPart part, View view, bool includeAll)
			{
				// Ignores its element, part and view arguments; only the stored Element and
				// includeAll reach IsRoutable.
				return FabricationQueries.IsRoutable(this.Element, includeAll);
			}

			public Element Element;
		}

		internal sealed class DimensionBuildState
		{
			internal bool ContainsBothIds(ElementId[] ids)
			{
				// Both ids must be present. A missing FirstId returns a stored flag without
				// looking for SecondId.
				if (ids.Contains(this.FirstId))
				{
					return ids.Contains(this.SecondId);
				}
				return ResourceData.ReadInt32(109352) != 0;
			}

			public ElementId FirstId;

			public ElementId SecondId;
		}

		internal sealed partial class ConnectedElementSearch
		{
			public Connector First;

			public Connector Second;

			public FabricationRouter Owner;

			public IList<ElementId> ExcludedIds;

			public bool Flag;
		}

		/// <summary>
		/// Holds stateless per-part and per-connector helpers shared through Instance.
		/// </summary>
		[Serializable]
		internal sealed class ConnectorCache2
		{
			internal bool IsFlagged(FabricationPart part)
			{
				// The helper's result, as 0 or 1, is compared with a stored integer.
				return (SelfInstanceHolder1203.Invoke(part) ? 1 : 0) == ResourceData.ReadInt32(109244);
			}

			internal bool HasConnectors(FabricationPart part)
			{
				// Gets connectors with an empty type array and compares their count with a stored
				// integer, rather than testing for any.
				return RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>()).Count<Connector>() == ResourceData.ReadInt32(109248);
			}

			internal double GetWidth(FabricationPart part)
			{
				// GetWidth, GetHeight and GetLength each apply a different accessor to the same
				// InstanceHolder152 result.
				return CoordinateX.Invoke(InstanceHolder152.Invoke(part));
			}

			internal double GetHeight(FabricationPart part)
			{
				return InstanceHolder10414.Invoke(InstanceHolder152.Invoke(part));
			}

			internal double GetLength(FabricationPart part)
			{
				return Catalog2.Invoke(InstanceHolder152.Invoke(part));
			}

			internal FabricationRouter.ContinuationInfo CreateItem(FabricationPart part)
			{
				// IsInContinuingDirection comes from a stored integer, not from the part's
				// geometry.
				return new FabricationRouter.ContinuationInfo
				{
					IsInContinuingDirection = (ResourceData.ReadInt32(109252) != 0),
					PartId = part.Id
				};
			}

			internal bool IsSupported(FabricationPart part)
			{
				return Quagmire.Invoke(part);
			}

			/// <summary>
			/// Every part but hangers can give the dimension length, since a hanger has no run
			/// direction to measure along.
			/// </summary>
			internal bool IsPrimaryCandidate(FabricationPart part)
			{
				return part != null && !part.IsAHanger();
			}

			internal bool IsCurved(FabricationPart part)
			{
				return RevitExtensions2.HasMultipleConnectors(part);
			}

			internal int GetCategoryCode(FabricationPart part)
			{
				// Returns one of two stored integers, depending on InstanceHolder05911.
				if (!InstanceHolder05911.Invoke(part))
				{
					return ResourceData.ReadInt32(109256);
				}
				return ResourceData.ReadInt32(109260);
			}

			internal bool IsConnected(Connector connector)
			{
				// HasNoOrigin, as 0 or 1, is compared with a stored integer.
				return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(109264);
			}

			internal Connector GetConnectedConnector(Connector connector)
			{
				return RevitExtensions2.FindConnectedConnector(connector);
			}

			internal Point GetPoint(PointPair<Point, XYZ> projection)
			{
				return InstanceHolder37.Invoke(projection);
			}

			internal bool IsWithinTolerance(double value)
			{
				// Both the target value and the tolerance come from stored sources, so the
				// accepted range is set outside this method.
				return NumericExtensions.IsAlmostEqual(value, ResourceData.ReadDouble(109268), new double?(InstanceHolder0927.Get()));
			}

			/// <summary>
			/// A single shared instance, created once when the class is first used.
			/// </summary>
			public static readonly FabricationRouter.ConnectorCache2 Instance = new FabricationRouter.ConnectorCache2();

			public static Func<FabricationPart, bool> FlaggedFilter;

			public static Func<FabricationPart, bool> ConnectorsFilter;

			public static Func<FabricationPart, double> WidthSelector;

			public static Func<FabricationPart, double> HeightSelector;

			public static Func<FabricationPart, double> LengthSelector;

			public static Func<FabricationPart, FabricationRouter.ContinuationInfo> ItemFactory;

			public static Func<FabricationPart, bool> SupportedFilter;

			public static Func<FabricationPart, bool> CurvedFilter;

			public static Func<FabricationPart, bool> PartFilter;

			public static Func<FabricationPart, int> CategoryCodeSelector;

			public static Func<double, bool> WithinTolerance;

			public static Func<Connector, bool> ConnectedFilter;

			public static Func<Connector, Connector> ConnectedConnectorSelector;

			public static Func<PointPair<Point, XYZ>, Point> Projector;

			public static Func<double, bool> ToleranceFilter;
		}
	}
}
