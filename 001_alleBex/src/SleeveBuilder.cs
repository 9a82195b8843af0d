/*
 * Keeps shared static settings for sleeve placement (host categories and filter, an alignment-lock
 * flag, a status-selection provider and a post-parameter callback), plus per-builder state: linked
 * documents keyed by title, a cached 3D view and cached levels. The constructor reads the links of
 * the current document, so a builder built before a link is loaded won't see it. Static checks
 * classify family types by one text parameter. ApplySleeveParameters turns a SleeveGeometry into
 * parameter values on a placed instance, optionally snapping its size to a family size table
 * entry, and then hands the instance to a callback. ResolveFamilySymbol loads or creates a type
 * inside a transaction and reports load errors.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed partial class SleeveBuilder
	{
		private static readonly BuiltInCategory[] hostCategories;

		private static readonly ElementFilter hostElementFilter;

		/// <summary>
		/// Static, so the setting is shared by every builder in the process, not held per instance.
		/// </summary>
		private static bool alignmentLockOptionShown;

		private static Func<Document, string[]> statusSelectionsProvider;

		private static Action<FamilyInstance, SleeveGeometry> parametersSetCallback;

		/// <summary>
		/// Filled once in the constructor and never refreshed, so links added later are missing
		/// until a new builder is made.
		/// </summary>
		private readonly Dictionary<string, (RevitLinkInstance Link, Document Doc)> linkedDocumentMap;

		private View3D intersectionViewCache;

		private Level[] levelsCache;

		internal static BuiltInCategory[] SleeveHostFilterCategories
		{
			get
			{
				return hostCategories;
			}
		}

		private static ElementFilter SleeveHostFilter
		{
			get
			{
				return hostElementFilter;
			}
		}

		internal static bool ShowPlaceAlignmentLockOption
		{
			get
			{
				return alignmentLockOptionShown;
			}
			set
			{
				alignmentLockOptionShown = value;
			}
		}

		internal static Func<Document, string[]> GetStatusSelections
		{
			get
			{
				return statusSelectionsProvider;
			}
			set
			{
				statusSelectionsProvider = value;
			}
		}

		internal static Action<FamilyInstance, SleeveGeometry> AfterParametersSet
		{
			get
			{
				return parametersSetCallback;
			}
			set
			{
				parametersSetCallback = value;
			}
		}

		public Dictionary<string, (RevitLinkInstance Link, Document Doc)> LinkedDocuments
		{
			get
			{
				return linkedDocumentMap;
			}
		}

		public View3D IntersectionView
		{
			get
			{
				return intersectionViewCache;
			}
			set
			{
				intersectionViewCache = value;
			}
		}

		internal Level[] CurrentLevels
		{
			get
			{
				return levelsCache;
			}
			set
			{
				levelsCache = value;
			}
		}

		public SleeveBuilder()
		{
			linkedDocumentMap = RevitExtensions2.GetLinksByTitle(DocumentProvider.CurrentDocument);
		}

		private static bool IsSleeveFamilyType(FamilySymbol symbol)
		{
			// True when the same type parameter that IsSleeveConfigured and HasSleeveHostOverride
			// read matches the expected text, compared without regard to case; a missing parameter
			// yields null and so false.
			return StringExtensions.EqualsIgnoreCase(RevitExtensions2.GetParameterValueOrDefault<string>((Element)symbol, StringResource.ReadString(20346), (string)null, (ParameterScope)(byte)ResourceData.ReadInt32(2140)), StringResource.ReadString(20387));
		}

		private static bool HasSleeveHostOverride(FamilySymbol symbol)
		{
			// Only types that pass the IsSleeveFamilyType test consult the second parameter; any
			// other type gets the stored default flag instead.
			if (StringExtensions.EqualsIgnoreCase(RevitExtensions2.GetParameterValueOrDefault<string>((Element)symbol, StringResource.ReadString(20346), (string)null, (ParameterScope)(byte)ResourceData.ReadInt32(2144)), StringResource.ReadString(20387)))
			{
				return StringExtensions.EqualsIgnoreCase(RevitExtensions2.GetParameterValueOrDefault<string>((Element)symbol, StringResource.ReadString(20410), (string)null, (ParameterScope)(byte)ResourceData.ReadInt32(2148)), StringResource.ReadString(20447));
			}
			return ResourceData.ReadInt32(2152) != 0;
		}

		internal static bool IsSleeveConfigured(FamilySymbol symbol)
		{
			return StringExtensions.EqualsIgnoreCase(RevitExtensions2.GetParameterValueOrDefault<string>((Element)symbol, StringResource.ReadString(20346), (string)null, (ParameterScope)(byte)ResourceData.ReadInt32(2156)), StringResource.ReadString(20462));
		}

		/// <summary>
		/// skipSizing leaves size, offset and dimension parameters untouched and writes only the
		/// measure, names, configuration and callback parts; useFixedOffset swaps the element
		/// measure in the offset for a stored constant.
		/// </summary>
		private static void ApplySleeveParameters(FamilyInstance host, SleevesConfigurationData configuration, SleeveGeometry geometry, bool skipSizing = false, bool useFixedOffset = false)
		{
			BindingContext context = default(BindingContext);
			context.Host = host;
			LineSegment element;
			double first;
			double second;
			double third;
			double fourth;
			double fifth;
			double sixth;
			// The seven unpacked values are used by position only: first and third are added to
			// fourth and fifth, second is the base offset, and sixth scales the starting
			// threshold.
			geometry.Deconstruct(out element, out first, out second, out third, out fourth, out fifth, out sixth);
			if (!skipSizing)
			{
				OffsetCandidate candidate = new OffsetCandidate();
				FamilySizeTableManager manager = FamilySizeTableLookup.Call(SingletonHolder0246.Invoke(context.Host), SingletonHolder1314.Invoke(ElementTypeLookup.Invoke(ElementTypeIdLookup.Invoke(context.Host))));
				candidate.Threshold = sixth * ResourceData.ReadDouble(2160) + first;
				// Looks up the table by the host type name first; on a miss it retries with
				// Canyon3's combination of that name and a resource string, and with no manager at
				// all it falls back to FamilySizeTableHolder.SizeTable.
				FamilySizeTable sizeTable = ((manager != null) ? SelfInstanceHolder1112.Call(manager, RevitExtensions2.GetTypeName(context.Host)) : null);
				if (sizeTable == null)
				{
					sizeTable = ((manager != null) ? SelfInstanceHolder1112.Call(manager, Canyon3.Call(RevitExtensions2.GetTypeName(context.Host), StringResource.ReadString(20509))) : FamilySizeTableHolder.SizeTable);
				}
				// Distinct column entries are parsed as lengths, unparsable or unset values
				// dropped, converted and sorted, so the first size accepted below is the smallest
				// accepted one.
				double[] sizes = (sizeTable != null) ? EnumerableExtensions.DistinctItems(EnumerateFamilySizes(sizeTable, ResourceData.ReadInt32(2168))).Select((string text) => DelegateCache.Instance.TryParseLength(text)).Where((double? size) => DelegateCache.Instance.IsValueSet(size)).Select((double? size) => DelegateCache.Instance.ConvertToMetric(size)).OrderBy((double size) => DelegateCache.Instance.PassThrough(size)).ToArray() : DoubleArrayHolder.Values;
				double match;
				if (sizes == null || !sizes.Any())
				{
					match = ResourceData.ReadDouble(2172);
				}
				else
				{
					// sizes is non-empty on this branch; when no size passes IsBelowThreshold,
					// FirstOrDefault yields 0.
					match = sizes.DefaultIfEmpty(sizes.Last()).FirstOrDefault(candidate.IsBelowThreshold);
				}
				// The threshold computed from the geometry survives only when the match equals the
				// stored comparison value; any other match, including the 0 from an empty search,
				// replaces it.
				candidate.Threshold = ((match != ResourceData.ReadDouble(2180)) ? match : candidate.Threshold);
				// For example, second = 0.05 with useFixedOffset false and an element measure of
				// 0.3 gives offset 0.35.
				double offset = second + (useFixedOffset ? ResourceData.ReadDouble(2188) : ElementMeasure.Invoke(element));
				// TrySetParameter reports whether the named parameter was written; success selects
				// the first parameter layout, and failure falls back to writing offset and two
				// summed dimensions.
				if (TrySetParameter(StringResource.ReadString(20520), candidate.Threshold, null, ref context))
				{
					TrySetParameter(StringResource.ReadString(20567), Quill3.Invoke(InstanceHolder0125.Invoke(element)), null, ref context);
					TrySetParameter(StringResource.ReadString(20608), DualHolder16.Invoke(InstanceHolder0125.Invoke(element)), null, ref context);
					TrySetParameter(StringResource.ReadString(20647), Quill3.Invoke(InstanceHolder0125.Invoke(element)), null, ref context);
					TrySetParameter(StringResource.ReadString(20696), offset, null, ref context);
				}
				else
				{
					TrySetParameter(StringResource.ReadString(20696), offset, null, ref context);
					TrySetParameter(StringResource.ReadString(20723), fourth + first, null, ref context);
					TrySetParameter(StringResource.ReadString(20748), fifth + third, null, ref context);
				}
			}
			TrySetParameter(StringResource.ReadString(20773), ElementMeasure.Invoke(element), null, ref context);
			OpaqueCollection source = InstanceHolder0125.Invoke(element);
			// With no source collection the element comes from ElementHolder.CurrentElement, and
			// when that is null both name parameters are skipped.
			Element relatedElement = ((source == null) ? ElementHolder.CurrentElement : Holder0395.Call(source));
			string text2;
			double? noValue = default(double?);
			if (relatedElement != null)
			{
				string parameterName = StringResource.ReadString(20810);
				text2 = RevitExtensions2.GetDisplayName(relatedElement);
				// The value is reset before each call so that only the text argument carries data
				// for these name parameters.
				NullableDoubleResetter.ResetNullableDouble(ref noValue);
				TrySetParameter(parameterName, noValue, text2, ref context);
				parameterName = StringResource.ReadString(20843);
				text2 = RevitExtensions2.GetDisplayName(relatedElement);
				NullableDoubleResetter.ResetNullableDouble(ref noValue);
				TrySetParameter(parameterName, noValue, text2, ref context);
			}
			string configurationParameterName = StringResource.ReadString(20866);
			// A null configuration, or a null from StaticHolder1165, writes an empty string rather
			// than leaving the old value.
			text2 = ((configuration != null) ? StaticHolder1165.Call(configuration) : null) ?? "";
			NullableDoubleResetter.ResetNullableDouble(ref noValue);
			TrySetParameter(configurationParameterName, noValue, text2, ref context);
			TrySetParameter(StringResource.ReadString(20893), ElementMeasure.Invoke(element), null, ref context);
			// The callback is fetched after all parameters are written, so it sees the finished
			// instance; with none registered the method returns here.
			Action<FamilyInstance, SleeveGeometry> callback = Light.Call();
			if (callback == null)
			{
				return;
			}
			Sconce.Invoke(callback, context.Host, geometry);
		}

		public static Dictionary<string, string[]> GroupSleeveSymbolsByFamily(bool includeAll)
		{
			FamilyFilterContext filterContext = new FamilyFilterContext();
			// includeAll is forwarded to the symbol filter through this context object, which the
			// Where clause below reads.
			filterContext.UseAlternateFilter = includeAll;
			IEnumerable<Family> families = RevitExtensions2.GetFamilies(DocumentProvider.CurrentDocument);
			// ToDictionary throws on a repeated key, so GetGroupLabel must give each family group
			// a distinct label.
			return families.SelectMany((Family family) => DelegateCache.Instance.GetFamilyInstances(family)).Cast<FamilySymbol>().Where(filterContext.IsValidSymbol).GroupBy((FamilySymbol symbol) => DelegateCache.Instance.GetSymbolFamilyName(symbol)).ToDictionary((IGrouping<string, FamilySymbol> group) => DelegateCache.Instance.GetGroupLabel(group), (IGrouping<string, FamilySymbol> group) => DelegateCache.Instance.GetSortedSymbolNames(group));
		}

		public static FamilySymbol ResolveFamilySymbol(Document document, string familyName, string typeName, string message, out bool hasErrors, bool showMessage = true)
		{
			SleevePlacementContext placementContext = new SleevePlacementContext();
			placementContext.Document = document;
			placementContext.TypeName = typeName;
			placementContext.FamilyName = familyName;
			placementContext.InstanceName = message;
			placementContext.PlacementOptions = new FamilyLoadOptions();
			// FamilySymbolHolder.Symbol acts as the starting value; if CreateSymbolInstance never
			// replaces it, the caller receives that same value back.
			placementContext.Symbol = FamilySymbolHolder.Symbol;
			// The transaction name joins the family and type names with two resource strings, and
			// CreateSymbolInstance runs inside it, so the caller must not already hold an open
			// transaction on this document.
			RevitExtensions2.Transact(placementContext.Document, SharedHolder05.Call(StringResource.ReadString(20934), placementContext.FamilyName, StringResource.ReadString(20961), placementContext.TypeName), placementContext.CreateSymbolInstance);
			hasErrors = MessageCheck.Invoke(placementContext.PlacementOptions);
			// The error dialog needs all three conditions: the symbol unchanged, load errors
			// reported by the options, and showMessage set; hasErrors is returned either way.
			if (placementContext.Symbol == FamilySymbolHolder.Symbol & hasErrors && showMessage)
			{
				Dialogs.ShowError(placementContext.InstanceName);
			}
			return placementContext.Symbol;
		}

		private static string BuildSleeveStatusMessage(string status)
		{
			// The status text goes to SelfHolder0043, whose result is not kept; the message
			// returned is built by SingletonHolder055 from a resource string and two other calls.
			SelfHolder0043.Call(status);
			return SingletonHolder055.Call(InstanceHolder10110.Call(), StringResource.ReadString(1349), ServiceHolder592.Call());
		}
	}
}
