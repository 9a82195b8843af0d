/*
 * Small holder classes for RevitExtensions2 whose public fields the caller sets before calling
 * their methods, since none has a constructor and any unset field fails with a null reference.
 * They transform points, project points onto lines and planes, and find parameters by built-in id,
 * internal definition or shared GUID. The binding classes chain together: SharedParameterBinder
 * reaches CategoryFilter, whose Binder holds the factory and the BindingMap. ParameterIdCollector
 * gathers parameter ids for one category by type or instance scope.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Maps a Point's coordinate through Transform, so the result is in the transform's target
        /// coordinate system.
        /// </summary>
        private sealed class PointConverter
        {
            public Autodesk.Revit.DB.Transform Transform;

            internal XYZ ConvertPoint(Point point)
            {
                return Transform.OfPoint(point.Coord);
            }
        }

        private sealed class LineContext
        {
            public Line SourceLine;

            /// <summary>
            /// Returns the input point, its projected point on SourceLine and the distance between
            /// them, so callers can rank points by their distance from the line.
            /// </summary>
            internal (XYZ, XYZ, double) IntersectWith(XYZ point)
            {
                IntersectionResult result = SourceLine.Project(point);
                return (point, result.XYZPoint, result.Distance);
            }
        }

        private sealed class ProjectionContext
        {
            public Plane SourcePlane;
            public Line SourceLine;

            /// <summary>
            /// The UV comes from the plane's own origin and axes, and the out distance from the
            /// plane is discarded.
            /// </summary>
            internal UV ProjectToUV(XYZ point)
            {
                SourcePlane.Project(point, out UV uv, out double distance);
                return uv;
            }

            internal double ProjectDistance(XYZ point)
            {
                return SourceLine.Project(point).Distance;
            }
        }

        private sealed class BindingContext2<TBinding> where TBinding : ElementBinding
        {
            public Dictionary<string, IEnumerable<BuiltInCategory>> CategoryMap;
            public Func<DefinitionGroup, bool> GroupPredicate;

            /// <summary>
            /// Only the group's name decides inclusion, matched with CategoryMap's own key
            /// comparer.
            /// </summary>
            internal bool IsGroupIncluded(DefinitionGroup group)
            {
                return CategoryMap.ContainsKey(group.Name);
            }
        }

        private sealed class ParameterBindingRegistrar<TBinding> where TBinding : ElementBinding
        {
            public Func<CategorySet, ElementBinding> BindingFactory;
            public BindingMap Map;
            public List<Action> PendingActions;

            /// <summary>
            /// Runs the queued actions in list order; PendingActions must not be null.
            /// </summary>
            internal void FlushActions()
            {
                PendingActions.ForEach(action => action());
            }
        }

        private sealed class CategoryFilter<TBinding> where TBinding : ElementBinding
        {
            public IEnumerable<BuiltInCategory> AllowedCategories;
            public CategorySet TargetCategories;
            public ParameterBindingRegistrar<TBinding> Binder;

            /// <summary>
            /// With no AllowedCategories, the category is not examined and the result comes from a
            /// stored resource flag; otherwise the category is converted with GetBuiltInCategory
            /// before the membership test.
            /// </summary>
            internal bool IsAllowed(Category category)
            {
                IEnumerable<BuiltInCategory> allowedCategories = AllowedCategories;
                if (allowedCategories == null)
                {
                    return ResourceData.ReadInt32(112332) != 0;
                }
                return allowedCategories.Contains(GetBuiltInCategory(category));
            }

            internal void AddTarget(Category category)
            {
                // TargetCategories is the set that ApplyBinding later passes to BindingFactory, so
                // categories must be added before ApplyBinding runs.
                TargetCategories.Insert(category);
            }
        }

        private sealed class SharedParameterBinder<TBinding> where TBinding : ElementBinding
        {
            public Definition TargetDefinition;
            public HashSet<ElementId> CategoryIdSet;
            public CategoryFilter<TBinding> Context;

            /// <summary>
            /// Builds one binding over all collected categories and adds it to the map with Insert,
            /// unlike RebindParameter, which uses ReInsert to replace an existing binding.
            /// </summary>
            internal void ApplyBinding()
            {
                ElementBinding binding = Context.Binder.BindingFactory(Context.TargetCategories);
                Context.Binder.Map.Insert(TargetDefinition, binding);
            }

            internal bool ContainsCategory(Category category)
            {
                // Comparing with a stored flag picks the sense of the test: when the flag is
                // nonzero this is true for ids in CategoryIdSet, and when it is zero it is true
                // for ids not in it.
                return CategoryIdSet.Contains(category.Id) == (ResourceData.ReadInt32(112336) != 0);
            }
        }

        private sealed class BindingApplier<TBinding> where TBinding : ElementBinding
        {
            public CategorySet CategoriesToBind;
            public SharedParameterBinder<TBinding> Owner;

            internal void AddCategory(Category category)
            {
                CategoriesToBind.Insert(category);
            }

            /// <summary>
            /// Replaces the binding of Owner's definition with one over CategoriesToBind, using the
            /// same factory and map as the owner's filter.
            /// </summary>
            internal void RebindParameter()
            {
                ElementBinding binding = Owner.Context.Binder.BindingFactory(CategoriesToBind);
                Owner.Context.Binder.Map.ReInsert(Owner.TargetDefinition, binding);
            }
        }

        private sealed class BuiltInParameterMatcher
        {
            public BuiltInParameter ParameterId;

            internal Parameter FindParameter(Element element)
            {
                // A null element yields null instead of throwing, and get_Parameter can also give
                // null when the element lacks the parameter.
                if (element == null)
                {
                    return null;
                }
                return element.get_Parameter(ParameterId);
            }
        }

        private sealed class ParameterHolder
        {
            public InternalDefinition InternalDef;

            internal Parameter FindParameter(Element element)
            {
                if (element == null)
                {
                    return null;
                }
                return element.get_Parameter(InternalDef);
            }
        }

        private sealed class SharedParameterFinder
        {
            public Guid ParameterGuid;

            internal bool MatchesGuid(SharedParameterElement element)
            {
                // Only the GUID is compared, so elements with different names but the same GUID
                // match.
                return element.GuidValue == ParameterGuid;
            }
        }

        private sealed partial class ParameterIdCollector
        {
            public Document SourceDocument;
            public Category TargetCategory;
            public Func<Parameter, bool> ParameterFilter;
            public bool SkipCollection;
            public ParameterScope Scope;

            internal IEnumerable<ElementId> CollectIds(Func<FilteredElementCollector, FilteredElementCollector> collectorFilter, ref bool found)
            {
                // The caller's filter picks element types or instances before the category
                // restriction, and only the first matching element is sampled.
                Element element = collectorFilter(new FilteredElementCollector(SourceDocument))
                    .OfCategoryId(TargetCategory.Id)
                    .FirstElement();
                if (element != null)
                {
                    if (element.IsValidObject)
                    {
                        // found is written only when a valid sample exists; otherwise the caller's
                        // value stays unchanged.
                        found = ResourceData.ReadInt32(112340) != 0;
                        // The Where/Select chain is lazy, so PassesFilter runs only when the
                        // returned sequence is enumerated.
                        return element.Parameters
                            .Cast<Parameter>()
                            .Where(PassesFilter)
                            .Select(parameter => parameter.Id);
                    }
                }
                return Array.Empty<ElementId>();
            }

            internal bool PassesFilter(Parameter parameter)
            {
                Func<Parameter, bool> filter = ParameterFilter;
                if (filter == null)
                {
                    // With no ParameterFilter, every parameter gets the same stored result.
                    return ResourceData.ReadInt32(112344) != 0;
                }
                return filter(parameter);
            }

            internal IEnumerable<IEnumerable<ElementId>> EnumerateIdBatches()
            {
                if (!SkipCollection)
                {
                    // CollectIds is called eagerly as the iterator advances, so includeAllFlag
                    // already reflects each sample lookup when it is tested below; for example,
                    // with Scope holding only Type and a valid type element found, the flag takes
                    // the value CollectIds stores.
                    bool includeAllFlag = ResourceData.ReadInt32(123564) != 0;
                    if (Scope.HasFlag(ParameterScope.Type))
                    {
                        yield return CollectIds(collector => collector.WhereElementIsElementType(), ref includeAllFlag);
                    }
                    if (Scope.HasFlag(ParameterScope.Instance))
                    {
                        yield return CollectIds(collector => collector.WhereElementIsNotElementType(), ref includeAllFlag);
                    }
                    if (includeAllFlag)
                    {
                        yield break;
                    }
                }
                // Reached when SkipCollection is set or the flag ends false, and it yields the
                // parameters filterable in common for the single category.
                yield return ParameterFilterUtilities.GetFilterableParametersInCommon(
                    SourceDocument,
                    EnumerableExtensions.ToSingleItemEnumerable(TargetCategory.Id).ToList());
            }

            internal bool ShouldSkip(ElementId parameterId)
            {
                BuiltInParameter builtInParameter;
                // The checks run in order. Project scope with a built-in id gives one stored
                // result. Otherwise Shared scope compares whether the id is built-in against a
                // stored flag. Any other case gives a third stored result.
                if (!Scope.HasFlag(ParameterScope.Project) || !TryGetBuiltInParameter(parameterId, out builtInParameter))
                {
                    if (Scope.HasFlag(ParameterScope.Shared))
                    {
                        return TryGetBuiltInParameter(parameterId, out builtInParameter) == (ResourceData.ReadInt32(112360) != 0);
                    }
                    return ResourceData.ReadInt32(112364) != 0;
                }
                return ResourceData.ReadInt32(112368) != 0;
            }
        }
    }
}
