/*
 * Holds small helper classes for RevitExtensions2. Each class carries a few public fields that its
 * caller sets, and instance methods that read them. Most methods are predicates over Revit
 * families, symbols, connectors, levels or views, passed to LINQ calls such as FirstOrDefault and
 * Where. The others act: loading a family from a file, copying elements between documents,
 * creating a named 3D view, opening a family document and building a dynamic call site once into a
 * shared static cache. The fields must be assigned before a method runs, because no method sets
 * its own inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private sealed partial class BindingSelectors<T> where T : ElementBinding
        {
            internal ElementId GetCategoryId(Category category)
            {
                // Forwards the category to CategoryIds and returns that ElementId unchanged.
                return CategoryIds.Invoke(category);
            }

            internal void RunAction(Action action)
            {
                StaticHolder28.Invoke(action);
            }
        }

        private sealed class ConnectorIdFilter
        {
            public int ExpectedId;

            internal bool MatchesConnector(Connector connector)
            {
                // Integer equality, so a connector matches only when the helper's value equals
                // ExpectedId exactly.
                return StaticHolder1144.Invoke(connector) == ExpectedId;
            }
        }

        private sealed class LinkFinder
        {
            public Document HostDocument;

            internal bool IsLinkedTo(RevitLinkInstance linkInstance)
            {
                // The link instance's value and HostDocument both go through the same
                // InstanceHolder0034 conversion, so SingletonHolder0136 compares like with like.
                return SingletonHolder0136.InvokeStatic(
                    InstanceHolder0034.Invoke(ServiceHolder1092.Invoke(linkInstance)),
                    InstanceHolder0034.Invoke(HostDocument));
            }
        }

        private sealed class FamilyLoader
        {
            public Document Document;
            public string FamilyName2;
            public IFamilyLoadOptions LoadOptions2;
            public string FilePath2;

            internal Family FindFamily()
            {
                // HasFamilyName is the predicate, so the first family whose name value starts with
                // FamilyName2 is returned, or null if none does.
                return GetFamilies(Document).FirstOrDefault(HasFamilyName);
            }

            internal bool HasFamilyName(Family family)
            {
                // This is a prefix test, so a longer family name still matches when it begins with
                // FamilyName2.
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(family), FamilyName2);
            }

            internal void LoadFamily()
            {
                // The loaded family lands here through ref but is never returned, so a caller must
                // look it up afterwards, for example with FindFamily.
                Family family = null;
                if (LoadOptions2 != null)
                {
                    SingletonHolder0112.Invoke(Document, FilePath2, LoadOptions2, ref family);
                    // Returning here keeps the overload without load options from also running.
                    return;
                }

                InstanceHolder1035.Invoke(Document, FilePath2, ref family);
            }
        }

        private sealed class FamilyLoadContext
        {
            public string SymbolName;
            public FamilySymbol TargetSymbol;
            public Document Document;

            internal bool MatchesSymbolName(FamilySymbol symbol)
            {
                // Uses the same prefix test as the other name filters, but checks against
                // SymbolName.
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(symbol), SymbolName);
            }

            internal bool ActivateSymbol2()
            {
                // Gulch runs on TargetSymbol before SentinelHolder122 runs on Document. The
                // returned flag depends on neither call, only on the value read from ResourceData.
                Gulch.Invoke(TargetSymbol);
                SentinelHolder122.Invoke(Document);
                return ResourceData.ReadInt32(112192) != 0;
            }
        }

        private sealed class SymbolNameFilter
        {
            public string ExpectedName;

            internal bool MatchesName(FamilySymbol symbol)
            {
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(symbol), ExpectedName);
            }
        }

        private sealed class ElementCopyRequest<ElementType2> where ElementType2 : Element
        {
            public HashSet<string> AllowedNames;

            internal bool IsAllowed(ElementType2 element)
            {
                // This is exact membership in AllowedNames, not the prefix match used by the
                // filters above.
                return InstanceHolder0398.Invoke(AllowedNames, SingletonHolder046.Invoke(element));
            }
        }

        private sealed class CopyContext<ElementType2> where ElementType2 : Element
        {
            public HashSet<string> CopyNames;
            public Document SourceDocument2;
            public Document TargetDocument;
            public CopyPasteOptions CopyOptions2;

            internal bool IsNameCopied(ElementType2 element)
            {
                // IsNameCopied and IsNameAllowed run the same membership test against CopyNames,
                // so either one can serve as the filter.
                return InstanceHolder0398.Invoke(CopyNames, SingletonHolder046.Invoke(element));
            }

            internal bool IsNameAllowed(ElementType2 element)
            {
                return InstanceHolder0398.Invoke(CopyNames, SingletonHolder046.Invoke(element));
            }
        }

        private sealed class CopyOperation<ElementType2> where ElementType2 : Element
        {
            public ElementId[] ElementIds2;
            public ICollection<ElementId> CopiedIds2;
            public CopyContext<ElementType2> Copier;

            internal void CopyElements()
            {
                // Copier must be set first. The ids come from SourceDocument2 and go into
                // TargetDocument, with null as the fourth argument and CopyOptions2 as the
                // options. The returned ids are stored in CopiedIds2 for the caller to read
                // afterwards.
                CopiedIds2 = ElementCopyProxy.CopyElements(Copier.SourceDocument2, ElementIds2,
                    Copier.TargetDocument, null, Copier.CopyOptions2);
            }
        }

        private sealed class LevelSearchContext
        {
            public XYZ MaxElevation;

            internal bool IsBelowMaxElevation(ValueTuple<Level, int> levelWithIndex)
            {
                // The comparison result is encoded as 1 when the level's value exceeds the
                // MaxElevation value, and 0 otherwise. It must equal the stored number, so that
                // number decides which side of the elevation counts as a match.
                return (!(Holder16.Invoke(levelWithIndex.Item1) <= Catalog2.Invoke(MaxElevation)) ? 1 : 0) ==
                       ResourceData.ReadInt32(112196);
            }
        }

        private sealed class ViewSearchContext
        {
            public Document Document;
            public bool RequireTemplate;
            public Func<View3D, bool> Predicate;

            internal View3D FindView3D(FilteredElementCollector collector)
            {
                // The active view, cast by AsView3D, is placed ahead of the collected View3D
                // elements, so it is tried first. OfType drops that entry when it is null.
                var views = EnumerableExtensions.PrependItem<Element>(
                    SingletonHolder00511.Invoke(collector,
                        TypeResolver.InvokeStatic(View3DTypeHandle.GetTypeHandle())),
                    View3DAs.AsView3D(ActiveViewAccessor.Invoke(Document)));
                // IsValidView filters the views first; Predicate then picks the first one that
                // passes, or null.
                return views.OfType<View3D>().Where(IsValidView).FirstOrDefault(Predicate);
            }

            internal bool IsValidView(View3D view)
            {
                // When RequireTemplate is false, the view's flag from SingletonHolder0707, as 0 or
                // 1, must equal a stored value. When it is true, every view gets the same outcome
                // from another stored value.
                if (!RequireTemplate)
                    return (SingletonHolder0707.Invoke(view) ? 1 : 0) == ResourceData.ReadInt32(112200);
                return ResourceData.ReadInt32(112204) != 0;
            }
        }

        private sealed class View3DCreationContext
        {
            public View3D CreatedView2;
            public Document Document;
            public string ViewName2;

            internal void CreateView()
            {
                CreatedView2 = SingletonHolder06611.InvokeStatic(Document,
                    Stack2.Invoke(Document, (ElementTypeGroup)ResourceData.ReadInt32(112208)));
                // The view is created before this check, so a null or empty ViewName2 keeps the
                // view with its default name.
                if (StringExtensions.IsNullOrEmpty(ViewName2)) return;

                // Searches View3D elements with a parameter filter rule built from ViewName2, so a
                // name clash is found before renaming.
                var existingViewId = InstanceHolder0696.Invoke(CollectorFactory.Invoke(
                    SingletonHolder00511.Invoke(CreateCollector(Document, null, ElementIdCollectionSlot.CachedElementIds),
                        TypeResolver.InvokeStatic(View3DTypeHandle.GetTypeHandle())),
                    SharedHolder76.InvokeStatic(CreateParameterFilterRule(
                        InstanceHolder1053.InvokeStatic((BuiltInParameter)ResourceData.ReadInt32(112212)),
                        (FilterOperator)ResourceData.ReadInt32(112216), ViewName2))));

                // On a clash, a stored prefix plus a random string of stored length becomes the
                // suffix. Otherwise the suffix is empty and the view is named ViewName2 exactly.
                var suffix = IsValid(existingViewId)
                    ? Canyon3.InvokeStatic(StringResource.ReadString(1962),
                        StringExtensions.RandomString(ResourceData.ReadInt32(112220)))
                    : "";
                RowSelectionOptions.Invoke(CreatedView2, Canyon3.InvokeStatic(ViewName2, suffix));
            }
        }

        private sealed class NameFilter<ElementType2> where ElementType2 : Element
        {
            public string ParameterValue;

            internal bool HasParameterValue(ElementType2 element)
            {
                // Compares the name value to ParameterValue through SingletonHolder0136, whereas
                // IsParameterNameMatch below uses a prefix test.
                return SingletonHolder0136.InvokeStatic(SingletonHolder046.Invoke(element), ParameterValue);
            }

            internal bool IsParameterNameMatch(ElementType2 element)
            {
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(element), ParameterValue);
            }
        }

        private sealed class GraphicsStyleFilter
        {
            public GraphicsStyleType GraphicsStyleType;

            internal (string, GraphicsStyle) MapCategoryStyle(Category category)
            {
                // Pairs the category's text value with its style for the stored GraphicsStyleType.
                return (SelfHolder1283.Invoke(category), SingletonHolder039.Invoke(category, GraphicsStyleType));
            }
        }

        private sealed class DimensionStyleFilter
        {
            public DimensionStyleType DimensionStyleType;

            internal bool HasDimensionStyle(SpotDimensionType dimensionType)
            {
                // Matches only spot dimension types whose style type equals DimensionStyleType.
                return SingletonHolder0308.Invoke(dimensionType) == DimensionStyleType;
            }
        }

        private sealed class FamilyDocumentLoader
        {
            public Family Family;
            public string LoadedPath;

            internal void OpenFamilyDocument()
            {
                // Sheets are counted before and after opening the family document. Only if the
                // count grew does SingletonHolder0942 run on that document with a stored flag.
                var sheetCount = CountSheets();
                var familyDocument = ServiceHolder962.Invoke(ColorizerSettingsKey.ActiveDocument, Family);
                // LoadedPath is recorded whether or not the sheet count changed.
                LoadedPath = InstanceHolder0034.Invoke(familyDocument);
                if (CountSheets() > sheetCount)
                    SingletonHolder0942.Invoke(familyDocument, ResourceData.ReadInt32(112224) != 0);
            }
        }

        private sealed class DynamicElementBinder
        {
            public Element Element;

            internal object InvokeDynamicMember()
            {
                // The call site is stored in the static CallSiteCache.objectSite. It is built only
                // on the first call, and every later call on any instance reuses it.
                if (CallSiteCache.objectSite == null)
                {
                    var binderFlags = ResourceData.ReadInt32(112228);
                    var memberName = StringResource.ReadString(383125);
                    var contextType = TypeResolver.InvokeStatic(ExportSettingsTypeHandle.GetTypeHandle());
                    var argumentInfos = ArgumentInfoFactory.CreateArray(ResourceData.ReadInt32(112232));
                    // Fills one slot of the argument array, at a stored index, with stored flags
                    // and the name from StringHolder.
                    argumentInfos[ResourceData.ReadInt32(112236)] = Slot040.InvokeStatic(
                        (CSharpArgumentInfoFlags)ResourceData.ReadInt32(112240), StringHolder.Text);
                    CallSiteCache.objectSite = StaticHolder312.InvokeStatic(MemberBinderProxy.InvokeStatic(
                        (CSharpBinderFlags)binderFlags, memberName, contextType, argumentInfos));
                }

                // Calls the site's Target, passing the site itself and Element, and returns the
                // result as object.
                return SingletonHolder1159.Invoke(CallSiteCache.objectSite.Target, CallSiteCache.objectSite, Element);
            }
        }

        private sealed class ConnectorTypeFilter
        {
            public ConnectorType[] ConnectorTypes;

            internal bool MatchesConnectorType(Connector connector)
            {
                // With a non-empty ConnectorTypes array, a connector matches when its type is one
                // of the listed types. With an empty array, every connector gets the same stored
                // result.
                if (EnumerableExtensions.HasAny<ConnectorType>(ConnectorTypes))
                    return EnumerableExtensions.IsOneOf<ConnectorType>(SharedHolder04.Invoke(connector), ConnectorTypes);
                return ResourceData.ReadInt32(112244) != 0;
            }
        }

        private sealed class ElementGroupContext
        {
            public HashSet<ElementId> ExcludedIds;
            public Func<Element, bool> Selector;

            internal bool IsNotExcluded(Element element)
            {
                // Returns whether ExcludedIds contains the element's id.
                return HostSetContains.Invoke(ExcludedIds, SingletonHolder1314.Invoke(element));
            }
        }

        private sealed partial class RemainingElements
        {
            public List<Element> Elements;
            public Func<Element, Element> Transform;
            public Action<Element> OnElement;
        }
    }
}
