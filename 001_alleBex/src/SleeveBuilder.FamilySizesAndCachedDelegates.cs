/*
 * Gathers helpers for building sleeves: lazy reading of one family size table column, moving lines
 * by a transform, string formatting of points, and a nested class of cached delegates.
 * DelegateCache keeps one shared instance whose methods back the static delegate fields, which are
 * filled in on first use so each delegate object is created once. Many yes/no answers and numeric
 * limits here come from ResourceData rather than from the arguments given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// Revit API
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class SleeveBuilder
	{
		// Yields the values of one column of a family size table, row by row
		internal static IEnumerable<string> EnumerateFamilySizes(FamilySizeTable table, int columnIndex)
		{
			// The start, step and bound all come from calls, and the bound is evaluated again on
			// every pass, so a table whose row count changes during enumeration changes where the
			// loop stops. Nothing runs until the caller starts enumerating.
			for (int rowIndex = ResourceData.ReadInt32(97956); rowIndex < InstanceHolder1305.Invoke(table); rowIndex += ResourceData.ReadInt32(97972))
			{
				// The column index is passed through unchecked, so an out-of-range column only
				// shows up when the table read for that row runs.
				yield return Host037.Invoke(table, rowIndex, columnIndex);
			}
		}

		private ElementWrapper WrapElement(Element element)
		{
			return new ElementWrapper(this, element);
		}

		// Moves a bound or unbound line by the given transform
		internal static Line TransformLine(Transform transform, Line line)
		{
			if (transform == null)
			{
				// A null transform returns the very same line instance, not a copy.
				return line;
			}

			if (Holder905.Invoke(line))
			{
				// Both endpoints are read with resource-supplied indices and mapped by the same
				// transform call, so the new line keeps the original's two ends in their moved
				// positions.
				XYZ start = SingletonHolder1136.Invoke(transform, HolderAX.Invoke(line, ResourceData.ReadInt32(2732)));
				XYZ end = SingletonHolder1136.Invoke(transform, HolderAX.Invoke(line, ResourceData.ReadInt32(2736)));
				return SingletonHolder1296.CreateLine(start, end);
			}

			XYZ origin = SingletonHolder1136.Invoke(transform, Holder87.Invoke(line));
			// The origin goes through the same call used for the endpoints, while the direction
			// uses a separate call.
			XYZ direction = SingletonHolder12713.Invoke(transform, InstanceHolder05510.Invoke(line));
			return Vectors.Call(origin, direction);
		}

		private static void UpdateSegment(ref BoxOutGroup group, ref SleeveCluster cluster, ref ResultInfo result)
		{
			// The result solid is passed to three calls in turn: one that also takes the group's
			// box-out, then the cluster's solid list, then the group's opening solids. Because the
			// structs come by ref, any change these calls make to the fields is seen by the
			// caller.
			SingletonHolder0743.Invoke(result.Solid, group.BoxOut);
			InstanceHolder09813.Invoke(cluster.SolidList, result.Solid);
			Slot053.Invoke(group.OpeningSolids, result.Solid);
		}

		internal static string FormatPoint(XYZ point)
		{
			// The three coordinate values fill the placeholders of one resource format string, in
			// the order they are passed here.
			return NameQuoter.Call(StringResource.ReadString(21443), CoordinateX.Invoke(point), InstanceHolder10414.Invoke(point), Catalog2.Invoke(point));
		}

		internal static (Line, double, double) ToLineTuple(LineSegment segment)
		{
			// InstanceHolder0125.Invoke is called once for each of the two numeric tuple members,
			// so the same segment value is read twice.
			return (segment.Line, Quill3.Invoke(InstanceHolder0125.Invoke(segment)), DualHolder16.Invoke(InstanceHolder0125.Invoke(segment)));
		}

		[Serializable]
		internal sealed partial class DelegateCache
		{
			public static Func<string, double?> ParseDouble;
			public static Func<double?, bool> HasValue;
			public static Func<double?, double> GetValue;
			public static Func<double, double> Identity;
			public static Func<Family, IEnumerable<Element>> GetFamilyElements;
			public static Func<FamilySymbol, string> GetSymbolName;
			public static Func<IGrouping<string, FamilySymbol>, string> GetGroupKey;
			public static Func<FamilySymbol, string> SymbolNameSelector;
			public static Func<string, string> NameKey;
			public static Func<IGrouping<string, FamilySymbol>, string[]> ToNameArray;
			public static Func<ElementWrapper, bool> IsWrapperValid;
			public static Predicate<Element> IsHostElement;
			public static Predicate<Element> IsVisibleElement;
			public static Func<Element, bool> IsElementValid;
			public static Predicate<Element> IsSelectable;
			public static Func<Reference, XYZ, bool> IsPointOnReference;
			public static Func<(RevitLinkInstance, ElementId), Element> GetLinkedElement;
			public static Func<string, string> TrimValue;
			public static Func<IGrouping<string, string>, string> JoinGroup;
			public static Func<Element, Level> GetLevel;
			public static Func<Level, bool> IsLevelValid;
			public static Func<Level, ElementId> GetLevelId;
			public static Func<Level, double> GetLevelElevation;
			public static Func<LineSegment, ElementId> GetLineId;
			public static Func<LineSegment, string> GetLineName;
			public static Func<KeyValuePair<ElementId, LineSegment[]>, Dictionary<string, LineSegment[]>> ToNamedLookup;
			public static Func<LineSegment, string> GetLineKey;
			public static Func<KeyValuePair<string, LineSegment[]>, Dictionary<string, LineSegment[]>> ToLookupByKey;
			public static Func<Dictionary<string, LineSegment[]>, IEnumerable<Dictionary<string, LineSegment[]>>> SplitLookup;
			public static Func<IEnumerable<Dictionary<string, LineSegment[]>>, IEnumerable<Dictionary<string, LineSegment[]>>> FlattenLookups;
			public static Func<Dictionary<string, LineSegment[]>, IEnumerable<KeyValuePair<string, LineSegment[]>>> GetLookupPairs;
			public static Func<Solid, IEnumerable<PlanarFace>> GetPlanarFaces;
			public static Func<LineSegment, double> GetLineLength;
			public static Func<LineSegment, Element> GetLineElement;
			public static Func<XYZ, double> GetXCoordinate;
			public static Func<XYZ, double> GetYCoordinate;
			public static Func<XYZ, XYZ> NormalizePoint;

			/// <summary>
			/// Shared instance whose methods are bound into the delegate fields when they are first
			/// needed.
			/// </summary>
			public static readonly DelegateCache Instance = SelfHolder105.Call();

			internal double? TryParseLength(string text)
			{
				double value = 0;
				double? result = default;
				// The number style is cast from a resource integer and the culture comes from
				// CultureProvider, so what text parses depends on both.
				if (!Holder1039.Call(text, (NumberStyles)ResourceData.ReadInt32(97992), CultureProvider.Call(), ref value))
				{
					// A failed parse leaves the result with no value, and that is what callers get
					// back. The zero in value is then never returned.
					NullableDoubleResetter.ResetNullableDouble(ref result);
					return result;
				}
				return value;
			}

			internal bool IsValueSet(double? value)
			{
				return NullableChecker.Call(ref value);
			}

			internal double ConvertToMetric(double? value)
			{
				// The divisor is a resource constant, so the scale of the output follows that
				// value.
				return Brook2.Call(ref value) / ResourceData.ReadDouble(97996);
			}

			internal double PassThrough(double value)
			{
				return value;
			}

			internal IEnumerable<Element> GetFamilyInstances(Family family)
			{
				return RevitExtensions2.ToElements(Holder465.Invoke(family), ColorizerSettingsKey.CurrentDocument);
			}

			internal string GetSymbolFamilyName(FamilySymbol symbol)
			{
				return ScreenMapper.Invoke(symbol);
			}

			internal string GetGroupLabel(IGrouping<string, FamilySymbol> group)
			{
				return Slot0282.Invoke(group);
			}

			internal string[] GetSortedSymbolNames(IGrouping<string, FamilySymbol> group)
			{
				Func<FamilySymbol, string> selector = SymbolNameSelector;
				if (selector == null)
				{
					// The null check then store creates the selector delegate once and reuses it
					// on later calls. NameKey uses the same pattern through ??=.
					selector = Instance.GetSymbolDisplayName;
					SymbolNameSelector = selector;
				}
				// Names are sorted by themselves with the default string comparer and copied into
				// a new array on every call.
				return group.Select(selector).OrderBy(NameKey ?? (NameKey = Instance.ReturnName)).ToArray();
			}

			internal string GetSymbolDisplayName(FamilySymbol symbol)
			{
				return SingletonHolder046.Invoke(symbol);
			}

			internal string ReturnName(string name)
			{
				return name;
			}

			internal bool IsWrapperEnabled(ElementWrapper wrapper)
			{
				return InstanceHolder510.Invoke(wrapper);
			}

			internal bool IsPlacedFamilyInstance(Element element)
			{
				FamilyInstance instance = FamilyInstanceCaster2.AsFamilyInstance(element);
				if (instance != null)
				{
					return SleeveBuilder.IsSleeveFamilyType(ElementTypeIdLookup.Invoke(instance));
				}
				// Elements that are not family instances get a fixed resource answer no matter
				// which element is passed.
				return ResourceData.ReadInt32(98004) != 0;
			}

			internal bool IsInFamilyPanel(Element element)
			{
				return RevitExtensions2.IsFabricatedOrAccessory(element);
			}

			internal bool IsNotHidden(Element element)
			{
				// The element is not looked at, so every element gets the same answer. The same
				// holds for the next two methods.
				return ResourceData.ReadInt32(98008) != 0;
			}

			internal bool IsGeometryEnabled(Element element)
			{
				return ResourceData.ReadInt32(98012) != 0;
			}

			internal bool IsReferenceAtPoint(Reference reference, XYZ point)
			{
				return ResourceData.ReadInt32(98016) != 0;
			}

			internal Element GetLinkedElementById((RevitLinkInstance, ElementId) link)
			{
				// The first tuple item decides which linked source is searched, and the element id
				// is looked up there.
				return Holder0532.Invoke(ServiceHolder1092.Invoke(link.Item1), link.Item2);
			}

			internal string PassThroughName(string name)
			{
				return name;
			}

			internal string JoinGroupItems(IGrouping<string, string> group)
			{
				// Count() walks the group a second time after the items have been used for the
				// text.
				return MessageFormatter.Call(StringResource.ReadString(49004), ServiceHolder117.Invoke(group), group.Count());
			}

			internal Level GetElementLevel(Element element)
			{
				return RevitExtensions2.GetLevel(element);
			}

			internal bool IsLevelHosted(Level level)
			{
				return RevitExtensions2.IsValid(level);
			}
		}
	}
}
