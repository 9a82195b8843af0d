/*
 * Nested helper classes for BranchRouteBuilder that hold captured state in public fields, so one
 * of their methods can be passed on as a predicate, selector or action. ElementFilterContext
 * creates a new ElementPredicate for each filtered route, and that predicate defers to
 * Owner.CanConnectElements. BuildResult gathers the connectors of a list of routes into a
 * RouteTrace. PointPicker wraps an interactive point pick between applying and clearing a colour
 * override on the view. ConnectorEnumerator is a hand-written iterator whose Dispose releases its
 * inner enumerator depending on the current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Collections;

namespace alleBex
{
	internal sealed partial class BranchRouteBuilder
	{
		/// <summary>
		/// Holds one reference point; IsSamePoint tests whether a geometry's position lies within a
		/// tolerance, read from resource data, of that point.
		/// </summary>
		private sealed class ConnectorPairState
		{
			public XYZ Point;

			public ConnectorPairState()
			{
			}

			internal bool IsSamePoint(InsulationGeometry geometry)
			{
				return RevitExtensions2.AreClose(InstanceHolder05510.Invoke(PositionHolder.Invoke(geometry)), Point, ResourceData.ReadDouble(104880));
			}
		}

		private sealed class ElementFilterContext
		{
			public BranchRoute[] Elements;
			public BranchRouteBuilder Owner;

			public ElementFilterContext()
			{
			}

			/// <summary>
			/// A new predicate object is created on each call, so every filter pass captures its
			/// own element; the result is Elements minus the entries the predicate rejects.
			/// </summary>
			internal BranchRoute[] FilterElements(BranchRoute element)
			{
				ElementPredicate predicate = new ElementPredicate();
				predicate.Context = this;
				predicate.Element = element;
				return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(Elements, predicate.IsOtherElement));
			}

			/// <summary>
			/// Flattens the connectors of every route in the list, builds a connecting line from
			/// them through Owner, and wraps that line with Owner and a value derived from the
			/// list.
			/// </summary>
			internal RouteTrace BuildResult(List<BranchRoute> elements)
			{
				// The selector delegate is created on first use and stored in DelegateCache, so
				// later calls reuse the same instance.
				return new RouteTrace(Owner, Slot051.Invoke(elements), Owner.BuildConnectingLine(System.Linq.Enumerable.SelectMany(elements, DelegateCache.OwnerConnectorsSelector ?? (DelegateCache.OwnerConnectorsSelector = new Func<BranchRoute, IEnumerable<InsulatedSegment>>(DelegateCache.Singleton.SelectPathConnectors)))));
			}
		}

		private sealed class ElementPredicate
		{
			public BranchRoute Element;
			public ElementFilterContext Context;

			public ElementPredicate()
			{
			}

			internal bool IsOtherElement(BranchRoute other)
			{
				// This is a reference comparison, not a value comparison: for the very same
				// instance the result is a fixed flag from resource data, and CanConnectElements
				// is not consulted.
				if ((object)Element != (object)other)
				{
					return Context.Owner.CanConnectElements(Element, other);
				}
				return ResourceData.ReadInt32(104888) != 0;
			}
		}

		private sealed class RangeCheck
		{
			public ConnectorRouter Source;
			public System.Func<double, bool> Range;

			public RangeCheck()
			{
			}

			internal bool IsWithinRange(double value)
			{
				double actual = value;
				double expected = SelfHolder016.Invoke(Source);
				// The tolerance starts as null and is passed by reference to the resetter, so
				// IsAlmostEqual receives whatever value the resetter leaves in it.
				double? tolerance = default(double?);
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				return NumericExtensions.IsAlmostEqual(actual, expected, tolerance);
			}
		}

		private sealed class ElevationFilter
		{
			public double Scale;

			public ElevationFilter()
			{
			}

			/// <summary>
			/// Pairs the route with the segment found on it for the captured Scale.
			/// </summary>
			internal (BranchRoute, InsulatedSegment) CreateScaledPair(BranchRoute element)
			{
				return new ValueTuple<BranchRoute, InsulatedSegment>(element, SingletonHolder0148.Invoke(element).FindElement(Scale));
			}
		}

		private sealed class PointPicker
		{
			public Autodesk.Revit.DB.View View;
			public BranchRouteBuilder Owner;
			public XYZ PickedPoint;
			public Autodesk.Revit.UI.UIDocument UiDocument;
			public string Prompt;

			public PointPicker()
			{
			}

			internal void PickPointInView()
			{
				// The override is applied before the pick and cleared at the end; when View is
				// null the clearing still runs, and PickedPoint keeps its previous value.
				RevitExtensions2.ApplyColorOverride(View, Holder0655.Call(Owner), SharedHolder54.Call(ResourceData.ReadInt32(104892), ResourceData.ReadInt32(104896), ResourceData.ReadInt32(104900)), null, ResourceData.ReadInt32(104904), ResourceData.ReadInt32(104908) != 0, ResourceData.ReadInt32(104912) != 0, ResourceData.ReadInt32(104916) != 0);
				SentinelHolder122.Invoke(Host029.Call(Owner));
				if ((object)View != null)
				{
					// A plane is built from the view and assigned to it only when the view lacks
					// that value; an existing one is left untouched.
					if ((object)SlotHolder090.Invoke(View) == null)
					{
						Autodesk.Revit.DB.Plane plane = InstanceHolder756.Call(NormalProvider.Invoke(View), SingletonHolder11811.Invoke(View));
						SingletonHolder0554.Invoke(View, SelfHolder0393.Call(Host029.Call(Owner), plane));
					}
					PickedPoint = SelectionHelpers.PickPoint(DefaultHolder46.Invoke(UiDocument), (Autodesk.Revit.UI.Selection.ObjectSnapTypes)ResourceData.ReadInt32(104920), Prompt, ResourceData.ReadInt32(104924) != 0, ResourceData.ReadInt32(104928) != 0);
				}
				RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(UiDocument));
				RevitExtensions2.ClearColorOverride(View, Holder0655.Call(Owner), null, ResourceData.ReadInt32(104932) != 0, ResourceData.ReadInt32(104936) != 0);
			}
		}

		private sealed class ElementPairMatcher
		{
			public BranchRoute First;
			public BranchRoute Second;

			public ElementPairMatcher()
			{
			}

			internal bool MatchesFirst(InsulatedSegment connector)
			{
				// MatchesFirst and MatchesSecond differ only in which captured route the
				// connector's position is tested against.
				return BranchRouteBuilder.SegmentsIntersect(PositionHolder.Invoke(ServiceHolder162.Invoke(connector)), Holder0165.Invoke(First));
			}

			internal bool MatchesSecond(InsulatedSegment connector)
			{
				return BranchRouteBuilder.SegmentsIntersect(PositionHolder.Invoke(ServiceHolder162.Invoke(connector)), Holder0165.Invoke(Second));
			}
		}

		private sealed class ConnectorSearch
		{
			public Element Target;

			public ConnectorSearch()
			{
			}

			internal bool ConnectsToTarget(Autodesk.Revit.DB.Connector connector)
			{
				Element connectedElement = RevitExtensions2.GetConnectedElement(connector);
				ElementId connectedId;
				// A connector with no connected element yields a null id, which is still passed to
				// the comparison with the target's id.
				if ((object)connectedElement == null)
				{
					connectedId = null;
				}
				else
				{
					connectedId = SingletonHolder1314.Call(connectedElement);
				}
				return SingletonHolder04311.Call(connectedId, SingletonHolder1314.Invoke(Target));
			}
		}

		private sealed class LineDistanceCalculator
		{
			public Autodesk.Revit.DB.Line Axis;

			public LineDistanceCalculator()
			{
			}

			internal double ProjectDistance(XYZ point)
			{
				return SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Axis, point));
			}
		}

		private sealed partial class ConnectorEnumerator : IEnumerable<InsulationGeometry>, IEnumerable, IEnumerator<InsulationGeometry>, IDisposable, IEnumerator
		{
			/// <summary>
			/// Iterator state value; its meaning is fixed by values read from resource data.
			/// </summary>
			private int state;

			private InsulationGeometry current;

			/// <summary>
			/// Records the thread that created the enumerator.
			/// </summary>
			private int initialThreadId;

			public BranchRouteBuilder Owner;

			private Element element;

			public Element SourceElement;

			private double rangeStart;

			private double endValue;

			private double midValue;

			private System.Collections.Generic.IEnumerator<(Autodesk.Revit.DB.Connector, double)> connectorEnumerator;

			[System.Diagnostics.DebuggerHidden]
			public ConnectorEnumerator(int state)
			{
				this.state = state;
				initialThreadId = Document2.Call();
			}

			[System.Diagnostics.DebuggerHidden]
			void System.IDisposable.Dispose()
			{
				// Only two states read from resource data trigger ReleaseConnectors. In every case
				// the inner enumerator is then replaced by a shared holder value and the state is
				// reset.
				int currentState = state;
				if (currentState == ResourceData.ReadInt32(104940) || currentState == ResourceData.ReadInt32(104944))
				{
					try
					{
					}
					finally
					{
						ReleaseConnectors();
					}
				}
				connectorEnumerator = ConnectorDistanceEnumeratorHolder.Enumerator;
				state = ResourceData.ReadInt32(104948);
			}
		}
	}
}
