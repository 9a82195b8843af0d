/*
 * Supplies small instance methods that are handed out as delegates, for grouping line segments,
 * filtering Revit elements and reading levels and points, plus context classes that carry state
 * between the steps of sleeve placement. The grouping methods cache delegates to themselves in
 * fields on first use, so later calls reuse the same delegate object. Segments are grouped first
 * by a formatted point name, and each of those groups is then split again by placement definition
 * name. ManualSleevePlacementContext checks for levels, picks a placement definition and starts a
 * dialog that calls back into SleevePlacementClosure. The public fields on each context object
 * must be set before its methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        internal sealed partial class DelegateCache
        {
            internal ElementId GetLevelId2(Level level)
            {
                return SingletonHolder1314.Invoke(level);
            }

            internal double GetLevelElevation2(Level level)
            {
                return SharedHolder58.Invoke(level);
            }

            /// <summary>
            /// The element comes from ElementLookup applied to the value InstanceHolder08913 takes
            /// from the segment. When no element is found, or the element yields no level id, the
            /// fallback from SelfHolder127 is returned, so the result is not null unless that
            /// fallback is.
            /// </summary>
            internal ElementId GetElementLevelId(LineSegment segment)
            {
                Element element = ElementLookup.Invoke(InstanceHolder08913.Invoke(segment));
                ElementId levelId = element == null ? null : SingletonHolder1314.Call(element);
                return levelId ?? SelfHolder127.Call();
            }

            internal Dictionary<string, LineSegment[]> ToSleeveGroupDictionary(KeyValuePair<ElementId, LineSegment[]> pair)
            {
                LineSegment[] segments = InstanceHolder0443.Call(ref pair);
                // The ?? assignment builds the delegate only on the first call and stores it in
                // GetLineName. The delegate targets Instance rather than this.
                return EnumerableExtensions.GroupToDictionary(segments, GetLineName ?? (GetLineName = Instance.GetSleeveName));
            }

            internal string GetSleeveName(LineSegment segment)
            {
                // Segments whose points format to the same text share one group, so grouping
                // precision is set by FormatPoint.
                return FormatPoint(segment.Point);
            }

            internal IEnumerable<Dictionary<string, LineSegment[]>> SelectGroupDictionaries(Dictionary<string, LineSegment[]> groups)
            {
                // Each outer group is split again through ToSleeveDictionary, giving one inner
                // dictionary per point-name group. The select is lazy and runs only when the
                // sequence is enumerated.
                return groups.Select(ToLookupByKey ?? (ToLookupByKey = Instance.ToSleeveDictionary));
            }

            internal Dictionary<string, LineSegment[]> ToSleeveDictionary(KeyValuePair<string, LineSegment[]> pair)
            {
                LineSegment[] segments = SharedHolder121.Call(ref pair);
                // Inner grouping key comes from GetPlacementDefinitionName, with the delegate
                // cached in GetLineKey on the first call, as in the outer grouping.
                return EnumerableExtensions.GroupToDictionary(segments, GetLineKey ?? (GetLineKey = Instance.GetPlacementDefinitionName));
            }

            internal string GetPlacementDefinitionName(LineSegment segment)
            {
                SleevePlacementDefinition definition = StaticHolder023.Invoke(segment);
                string name = definition == null ? null : LayoutEngine2.Call(definition);
                // Both a missing definition and a missing name map to "", so such segments fall
                // into a single group under a non-null key.
                return name ?? "";
            }

            /// <summary>
            /// Both identity methods only change the static type seen by the caller; the same
            /// dictionary object is returned.
            /// </summary>
            internal IEnumerable<Dictionary<string, LineSegment[]>> AsGroupSequence(IEnumerable<Dictionary<string, LineSegment[]>> groups)
            {
                return groups;
            }

            internal IEnumerable<KeyValuePair<string, LineSegment[]>> AsKeyValueSequence(Dictionary<string, LineSegment[]> groups)
            {
                return groups;
            }

            internal IEnumerable<PlanarFace> GetPlanarFaces2(Solid solid)
            {
                // Faces that are not PlanarFace are dropped by OfType.
                return SingletonHolder065.Invoke(solid).OfType<PlanarFace>();
            }

            internal double GetSleeveDiameter(LineSegment segment)
            {
                OpaqueCollection source = InstanceHolder0125.Invoke(segment);
                // Segments with no source collection get a default diameter read from
                // ResourceData, not a computed one.
                if (source == null)
                    return ResourceData.ReadDouble(98020);
                return InstanceHolder832.Call(source);
            }

            internal Element GetSourceElement(LineSegment segment)
            {
                return segment.Element;
            }

            internal double GetPointX(XYZ point)
            {
                return CoordinateX.Invoke(point);
            }

            internal double GetPointY(XYZ point)
            {
                return InstanceHolder10414.Invoke(point);
            }

            internal XYZ NormalizePoint2(XYZ point)
            {
                return InstanceHolder01311.Call(point);
            }
        }

        private sealed class OffsetCandidate
        {
            public double Threshold;

            internal bool IsBelowThreshold(double value)
            {
                // The comparison becomes 1 when value is below Threshold, or is NaN, and 0
                // otherwise. That flag is then matched against a stored integer. For example, with
                // Threshold 2.0 and value 1.5 the flag is 1, and the method returns true only if
                // the stored integer is also 1.
                return (!(value >= Threshold) ? 1 : 0) == ResourceData.ReadInt32(98028);
            }
        }

        private sealed class FamilyFilterContext
        {
            public bool UseAlternateFilter;

            internal bool IsValidSymbol(FamilySymbol symbol)
            {
                // The flag switches between two separate symbol tests; only one of them is applied
                // per call.
                if (!UseAlternateFilter)
                    return HasSleeveHostOverride(symbol);
                return IsSleeveFamilyType(symbol);
            }
        }

        private sealed class SleevePlacementContext
        {
            public FamilySymbol Symbol;
            public Document Document;
            public string FamilyName;
            public string TypeName;
            public string InstanceName;
            public FamilyLoadOptions PlacementOptions;

            internal void CreateSymbolInstance()
            {
                // Document, the three names and PlacementOptions must be set first. The loaded
                // symbol replaces whatever Symbol held before.
                Symbol = RevitExtensions2.LoadFamilySymbol(Document, FamilyName, TypeName, InstanceName, PlacementOptions);
            }
        }

        private sealed class FilterChain
        {
            public Func<Element, bool> ElementPredicate;

            internal bool MatchesFilter(Element element)
            {
                return XiAnchor.Invoke(ElementPredicate, element);
            }
        }

        private sealed class PlacementFilterStep
        {
            public SleevePlacementDefinition Definition;
            public Func<Element, bool> Filter;

            internal bool IsUnmatchedForSleeve(Element element)
            {
                // Only elements that Filter rejects are checked against the definition's selection
                // filter. Elements that Filter accepts get a fixed result read from ResourceData.
                if (!XiAnchor.Invoke(Filter, element))
                    return SingletonHolder0904.Invoke(Definition).IsMet(element);
                return ResourceData.ReadInt32(98032) != 0;
            }
        }

        private sealed class PickState
        {
            public Document Document;
            public bool UseDefinitionFilter;
            public SleevesConfigurationData Configuration2;
            public List<Element> Elements;
            public Func<Reference, (RevitLinkInstance, ElementId)> ReferenceResolver;
            public Func<Element, bool> ElementFilter;

            internal (RevitLinkInstance, ElementId) GetLinkInstanceAndId(Reference reference)
            {
                return (RevitLinkInstanceCaster.AsRevitLinkInstance(SelfHolder1243.Invoke(Document, reference)), NuCell.Invoke(reference));
            }

            internal bool HasMatchingDefinition(Element element)
            {
                // A fresh closure per call lets Any pass each definition together with this
                // element.
                SleeveElementClosure closure = new SleeveElementClosure();
                closure.Element = element;
                if (UseDefinitionFilter)
                    return IvoryCairn.Invoke(Configuration2).Any(closure.MatchesElement);
                return ResourceData.ReadInt32(98036) != 0;
            }

            internal void FilterElements(IEnumerable<Element> elements)
            {
                // Where is lazy, so IsGeometryEnabled runs only as SelfHolder129 enumerates the
                // sequence.
                SelfHolder129.Invoke(Elements, elements.Where(new Func<Element, bool>(SentinelHolder123.Call().IsGeometryEnabled)));
            }

            internal bool HasElements()
            {
                return Elements.Any();
            }
        }

        private sealed class SleeveElementClosure
        {
            public Element Element;

            internal bool MatchesElement(SleevePlacementDefinition definition)
            {
                return SingletonHolder1272.Invoke(definition).IsMet(Element);
            }
        }

        private sealed class ManualSleevePlacementContext
        {
            public SleeveBuilder Helpers;
            public Document Document;
            public SleevesConfigurationData Configuration;
            public Element Element;
            public bool IsManual;
            public ManualSleeveParameters ManualParameters;
            public XYZ Point;
            public ReferencePlane ReferencePlane;
            public FamilyInstance Instance;
            public XYZ Offset;
            public ElementWrapper PlacementState;
            public Func<SleevePlacementDefinition, bool> DefinitionFilter;
            public Action OnComplete;

            internal void PlaceSleeve()
            {
                SleevePlacementClosure closure = new SleevePlacementClosure();
                closure.Context = this;
                // The document's levels, sorted, are passed to Holder11510 together with Helpers,
                // and the check below reads the list back through SingletonHolder1287.
                Holder11510.Call(Helpers, RevitExtensions2.GetSortedLevels(Document));
                if (EnumerableExtensions.IsNullOrEmpty<Level>(SingletonHolder1287.Call(Helpers)))
                {
                    // With no levels there is nothing to host a sleeve, so the method logs and
                    // returns before any dialog opens.
                    StaticHolder91.Call().Write((Logger2.LogLevel)ResourceData.ReadInt32(98040), Holder205.Call());
                    return;
                }

                // Without a configuration, the cached default definition is used. Otherwise the
                // first definition accepted by IsDefinitionSelected is taken, and it is null when
                // none match.
                closure.Definition = Configuration == null
                    ? SleevePlacementCache.Cache
                    : IvoryCairn.Call(Configuration).FirstOrDefault(DefinitionFilter ?? (DefinitionFilter = IsDefinitionSelected));

                // The closure keeps Definition and a back reference to this context, so the dialog
                // callback can read Element, Point and the other fields.
                InstanceHolder743.Call().SetTitle(SingletonHolder1214.Call()).UseDialogMode().Run(closure.PlaceSleeve);
            }

            internal bool IsDefinitionSelected(SleevePlacementDefinition definition)
            {
                // A null definition yields a stored flag rather than throwing.
                if (definition == null)
                    return ResourceData.ReadInt32(98044) != 0;

                alleBex.Core.Revit.SelectionFilter.SelectionFilter filter = SingletonHolder1272.Call(definition);
                bool? passes = default;
                // A definition without a selection filter leaves passes reset, and
                // InstanceHolder08813 decides what that reset value becomes.
                if (filter == null)
                    NullableBoolResetter.Reset(ref passes);
                else
                    passes = filter.IsMet(Element);
                return InstanceHolder08813.Call(ref passes);
            }

            internal void SetLevelParameter()
            {
                Parameter levelParameter = ServiceHolder74.Invoke(Instance, (BuiltInParameter)ResourceData.ReadInt32(98048));
                // The level is chosen from Point and this single element. Configuration, Point,
                // Element and Instance must all be set before the call.
                Level level = Helpers.FindLevelAndOrigin(Configuration, Point, EnumerableExtensions.ToSingleItemEnumerable(Element)).Item1;
                // When no level is found, ElementIdCache.Cache is written instead, so the
                // parameter is still assigned.
                ElementId levelId = level == null ? ElementIdCache.Cache : SingletonHolder1314.Call(level);
                DuneSlot.Invoke(levelParameter, levelId);
            }
        }

        private sealed partial class SleevePlacementClosure
        {
            public SleevePlacementDefinition Definition;
            public ManualSleevePlacementContext Context;
        }
    }
}
