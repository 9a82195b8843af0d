/*
 * Helpers for Revit fabrication parts: they test rod alignment, whether a rod end lies at a point
 * and whether a part's category is in a fixed pair, and they find a reference in a part's visible
 * geometry near a point. Nearly every threshold, index, step and boolean result is read from
 * ResourceData, so behavior follows those stored values. Two nested classes carry per-element
 * callbacks over connectors and elements, and captured state (id set, view, category, filter) for
 * point and category checks.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal static class FabricationHangerHelpers
	{
		/// <summary>
		/// Three checks on the part run in order, and any failure falls through to the stored
		/// default result. Only when all pass does the answer depend on the direction from
		/// startPoint to endPoint, matched within a stored tolerance.
		/// </summary>
		private static bool IsRodAlignedWith(this FabricationPart part, XYZ startPoint, XYZ endPoint)
		{
			if (InstanceHolder05911.Invoke(part))
			{
				if (Holder66.Call(ValueHolder05.Invoke(part)) > ResourceData.ReadDouble(54000))
				{
					if (SingletonHolder1215.Invoke(part) > ResourceData.ReadDouble(54008))
					{
						return (RevitExtensions2.MatchesDirection(InstanceHolder1104.Call(startPoint, endPoint), SingletonHolder0423.Call(), ResourceData.ReadDouble(54016)) ? 1 : 0) == ResourceData.ReadInt32(54024);
					}
				}
			}
			return ResourceData.ReadInt32(54028) != 0;
		}

		private static Reference GetCenterReference(this FabricationPart part, View view, XYZ point)
		{
			// Returns null when no visible geometry of the part in the view matches the point;
			// otherwise the reference comes from the match.
			ConnectorMatch nearest = RevitExtensions2.GetVisibleGeometry(part, view, ResourceData.ReadInt32(54040) != 0).FindMatch(point);
			if (nearest == null)
			{
				return null;
			}
			return SelfHolder232.Call(nearest);
		}

		internal static bool IsSupportedCategory(FabricationPart part)
		{
			BuiltInCategory builtInCategory = RevitExtensions2.GetBuiltInCategory(part);
			// Builds an array sized by a stored count and fills two stored slots with stored
			// categories; the part matches if its category is any of the array entries.
			BuiltInCategory[] collection = BuiltInCategoryArrayFactory.CreateBuiltInCategoryArray(ResourceData.ReadInt32(54044));
			collection[ResourceData.ReadInt32(54048)] = (BuiltInCategory)ResourceData.ReadInt32(54052);
			collection[ResourceData.ReadInt32(54056)] = (BuiltInCategory)ResourceData.ReadInt32(54060);
			return EnumerableExtensions.IsAnyOf<BuiltInCategory>(builtInCategory, collection);
		}

		internal static bool HasRodEndAt(FabricationPart part, XYZ point)
		{
			FabricationRodInfo fabricationRodInfo = StaticHolder114.Invoke(part);
			// Rod info reporting zero returns the stored result at once, skipping the loop.
			if (LambdaAnchor.Invoke(fabricationRodInfo) == 0)
			{
				return ResourceData.ReadInt32(54064) != 0;
			}
			int num = ResourceData.ReadInt32(54068);
			// Walks indices from a stored start by a stored step; the first position within
			// tolerance of the point returns early.
			while (num < LambdaAnchor.Invoke(fabricationRodInfo))
			{
				if (Holder0346.Invoke(SingletonHolder0908.Invoke(fabricationRodInfo, num), point, ResourceData.ReadDouble(54072)))
				{
					return ResourceData.ReadInt32(54080) != 0;
				}
				num += ResourceData.ReadInt32(54084);
			}
			return ResourceData.ReadInt32(54088) != 0;
		}

		[Serializable]
		internal sealed class CachedLambdas
		{
			public static Func<Connector, bool> originFilter;

			public static Func<Connector, int> connectorKeySelector;

			public static Func<Connector, Element> ownerSelector;

			public static Func<Element, bool> validElementFilter;

			public static readonly CachedLambdas Instance = InstanceHolder1111.Call();

			/// <summary>
			/// These four methods have the same signatures as the four static delegate fields
			/// above.
			/// </summary>
			internal bool CheckOrigin(Connector connector)
			{
				return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(109080);
			}

			internal int GetConnectorKey(Connector connector)
			{
				return StaticHolder1144.Invoke(connector);
			}

			internal Element GetOwner(Connector connector)
			{
				return InstanceHolder07012.Invoke(connector);
			}

			internal bool IsValidElement(Element element)
			{
				return RevitExtensions2.IsValid(element);
			}
		}

		private sealed class ConnectorPointClosure
		{
			public HashSet<ElementId> elementIds;

			public View3D view;

			public BuiltInCategory category;

			public Func<Element, bool> elementFilter;

			internal bool IsInElementIds(Element element)
			{
				return HostSetContains.Invoke(elementIds, SingletonHolder1314.Invoke(element));
			}

			/// <summary>
			/// At or below a stored count, the view's value is returned as is. Otherwise index 0
			/// and any other index each take a different connector pair. When the pair's result is
			/// not close to the view's value, that value is passed through InstanceHolder01311
			/// before it is returned.
			/// </summary>
			internal XYZ GetPoint(int index, int count, Connector[] connectors)
			{
				if (count <= ResourceData.ReadInt32(109084))
				{
					return StaticHolder392.Invoke(view);
				}
				XYZ point = PointRegistry.NoPoint;
				if (index == 0)
				{
					point = InstanceHolder1104.Call(SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(109088)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(109092)]));
				}
				else
				{
					point = InstanceHolder1104.Call(SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(109096)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(109100)]));
				}
				if (!RevitExtensions2.AreClose(StaticHolder392.Invoke(view), point, ResourceData.ReadDouble(109104)))
				{
					return InstanceHolder01311.Call(StaticHolder392.Invoke(view));
				}
				return StaticHolder392.Invoke(view);
			}

			internal bool MatchesCategory(FabricationPart part)
			{
				// Compared as integers, with a stored offset added to the captured category.
				return (int)RevitExtensions2.GetBuiltInCategory(part) == (int)category + ResourceData.ReadInt32(109112);
			}
		}
	}
}
