/*
 * Builds Revit views, a sheet and schedules for the owning AnnotationBuilderBase, logging each
 * step. ProcessingContext holds the owner and calls its creation methods, applies the owner's view
 * settings to each result, and can toggle an element's visibility in a new view. ViewBatch maps
 * the owner's view specs through ProcessingContext into arrays of (view, spec) pairs, keeping
 * pairs whose view exists. DelegateCache turns small instance methods into delegates that test or
 * activate those pairs. Most delegates are created on first use and stored in fields with the
 * `field ?? (field = Method)` pattern, so later calls reuse the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// FilterViewPlans uses this as its Where predicate, so a spec whose plan creation
            /// returned null is dropped from PlanEntries.
            /// </summary>
            internal bool HasViewPlan((ViewPlan, PlanSpec) entry)
            {
                return entry.Item1 != null;
            }

            /// <summary>
            /// Same null test as HasViewPlan, for section pairs that come from a SectionCreator.
            /// </summary>
            internal bool HasViewSection((ViewSection, SectionCreator) entry)
            {
                return entry.Item1 != null;
            }

            internal ViewPlan GetViewPlan((ViewPlan, PlanSpec) entry)
            {
                return entry.Item1;
            }

            /// <summary>
            /// Same null test, for pairs that come from an OffsetSectionCreator.
            /// </summary>
            internal bool HasSectionPair((ViewSection, OffsetSectionCreator) entry)
            {
                return entry.Item1 != null;
            }

            /// <summary>
            /// Each activator passes only the view half of the pair to ApplyViewFilters and does
            /// not read the spec half.
            /// </summary>
            internal void Activate3DView((View3D, View3DCreator) data)
            {
                AnnotationBuilderBase.ApplyViewFilters(data.Item1);
            }

            internal void ActivatePlanView((ViewPlan, PlanSpec) data)
            {
                AnnotationBuilderBase.ApplyViewFilters(data.Item1);
            }

            internal void ActivateSection((ViewSection, SectionCreator) data)
            {
                AnnotationBuilderBase.ApplyViewFilters(data.Item1);
            }

            internal void ActivateSectionPair((ViewSection, OffsetSectionCreator) data)
            {
                AnnotationBuilderBase.ApplyViewFilters(data.Item1);
            }

            /// <summary>
            /// Returns the same array reference typed as a sequence, so nothing is copied.
            /// </summary>
            internal IEnumerable<AnnotationRecord> AsEnumerable(AnnotationRecord[] records)
            {
                return records;
            }

            /// <summary>
            /// These three wrap stored delegates as instance methods with matching signatures, so
            /// they can be bound as method groups.
            /// </summary>
            internal bool IsElementUsable(AnnotationRecord record)
            {
                return SingletonHolder1254.Invoke(record);
            }

            internal bool IsElementPlaced(AnnotationRecord record)
            {
                return InstanceHolder335.Invoke(record);
            }

            internal bool IsUiViewAvailable(UIView uiView)
            {
                return BadgeIssuer.Invoke(uiView);
            }
        }

        /// <summary>
        /// Each closed type T gets its own static Instance and its own ElementPredicate field.
        /// MatchesElement does not depend on T.
        /// </summary>
        [Serializable]
        private sealed class PredicateCache<T> where T : ViewportPlacement
        {
            public static Func<AnnotationRecord, bool> ElementPredicate;

            public static readonly PredicateCache<T> Instance =
                new PredicateCache<T>();

            internal bool MatchesElement(AnnotationRecord record)
            {
                return InstanceHolder335.Invoke(record);
            }
        }

        /// <summary>
        /// Both fields must be set before ApplyFamilyType runs, because it reads them both in a
        /// single call.
        /// </summary>
        private sealed class FamilyTypeContext
        {
            public Document Document3;

            public FamilyType TargetFamilyType;

            internal void ApplyFamilyType()
            {
                SharedHolder10.Invoke(RouteTable.Invoke(Document3), TargetFamilyType);
            }
        }

        /// <summary>
        /// Owner must be assigned before any member runs, since every method reaches through it.
        /// The delegate fields start null and are filled lazily.
        /// </summary>
        private sealed class ProcessingContext
        {
            public AnnotationBuilderBase Owner;

            public string ErrorMessage;

            public Action<Exception> OnError;

            public Func<View3DCreator, (View3D, View3DCreator)> View3DSelector;

            public Func<PlanSpec, (ViewPlan, PlanSpec)> ViewPlanSelector;

            public Func<SectionCreator, (ViewSection, SectionCreator)> ViewSectionSelector;

            public Action<(ViewSection, OffsetSectionCreator)> SectionActivator;

            public Action ScheduleIdCollector;

            internal void ExecuteWithHandler()
            {
                // Runs Owner.OnBeforeCreate through RetryHelper.TryExecute, with HandleError as
                // the handler, which is cached in OnError on first use. The two integer arguments
                // are read from resource data.
                bool wait =
                    RetryHelper.TryExecute(
                        new Action(Owner.OnBeforeCreate), OnError ?? (OnError = HandleError), null,
                        ResourceData.ReadInt32(99720), ResourceData.ReadInt32(99724));
            }

            internal void HandleError(Exception exception)
            {
                // Each failure overwrites the message, so only the text from the last exception
                // survives.
                ErrorMessage =
                    InstanceHolder063.Invoke(exception);
            }

            internal void PlaceFamilySymbol()
            {
                StaticHolder91.Call().LogInfo(
                    SharedHolder05.Call(
                        StringResource.ReadString(375647),
                        InstanceHolder11212.Call(Owner),
                        StringResource.ReadString(48852),
                        SentinelHolder84.Call(Owner)));
                // The symbol id comes from the owner's symbol when there is one. Otherwise it is
                // the first id from a fallback source.
                var builder = Owner;
                var document =
                    SentinelHolder1112.Call(Owner);
                var symbol =
                    TokenBucket.Call(Owner);
                ElementId symbolId =
                    symbol != null ?
                        SingletonHolder1314.Call(symbol) :
                        (ElementId) null;
                // Reached both when the symbol is null and when its id resolves to null.
                if (symbolId == null)
                {
                    var fallbackIds =
                        (IEnumerable<ElementId>)
                        Holder465.Invoke(
                            FallbackSymbolSource.Call(
                                Owner));
                    // First throws InvalidOperationException if the fallback sequence is empty,
                    // which aborts the rest of this method.
                    symbolId =
                        fallbackIds.First();
                }

                Holder773.Call(builder,
                    SheetFactory.Call(document,
                        symbolId));
                (string, string) titleBlock =
                    Owner.GetTitleBlockNames();
                // Both names are applied only when the first is non-empty. Item2 is passed on even
                // if it is empty.
                if (!StringExtensions.IsNullOrEmpty(
                        titleBlock.Item1))
                {
                    RowSelectionOptions.Invoke(
                        SelfInstanceHolder69.Call(Owner),
                        titleBlock.Item1);
                    Host043.Invoke(
                        SelfInstanceHolder69.Call(Owner),
                        titleBlock.Item2);
                }

                // View settings are applied whether or not the title block names were set.
                Owner.ApplyViewSettings(
                    SelfInstanceHolder69.Call(Owner));
            }

            internal void ProcessSchedules()
            {
                ScheduleCreatorBase[] schedules =
                    ScheduleSpecSource.Call(
                        Owner);
                // The start index and the step both come from resource data, so which schedules
                // are visited depends on those values. The bound is the array length.
                for (var index = ResourceData.ReadInt32(99728);
                     index <
                     (int)OpaqueStructArrayCounter.GetStructArrayLength(
                         schedules);
                     index += ResourceData.ReadInt32(99732))
                {
                    var schedule = schedules[index];
                    StaticHolder91.Call().LogInfo(
                        Canyon3.Call(
                            StringResource.ReadString(
                                375684),
                            SentinelHolder14.Invoke((object)
                                schedule)));
                    // A null result skips both the optional extra call and the view settings for
                    // that schedule.
                    var viewSchedule =
                        Owner.CreateSchedule(
                            schedule);
                    if (viewSchedule != null)
                    {
                        // Only when this test on the spec passes does it pass the document, the
                        // ids of the owner's view and of the new schedule, and a value taken from
                        // the spec.
                        if (SelfHolder0183.Invoke(
                                schedule))
                        {
                            InstanceHolder1306.Call(
                                SentinelHolder1112.Call(
                                    Owner),
                                SingletonHolder1314.Invoke(
                                    SelfInstanceHolder69.Call(
                                        Owner)),
                                SingletonHolder1314.Invoke(
                                    viewSchedule),
                                Ridge.Invoke((object)
                                    schedule));
                        }

                        Owner.ApplyViewSettings(
                            (Autodesk.Revit.DB.View)viewSchedule);
                    }
                }
            }

            /// <summary>
            /// The shared path for every view kind: log the view type and the spec, create the view
            /// through the supplied delegate, then apply settings. If the spec yields a valid
            /// element, its visibility is toggled in the new view. The pair is returned even when
            /// the view is null. For example, if CreatePlan returns null, this returns (null,
            /// spec), and HasViewPlan then filters that pair out.
            /// </summary>
            internal (TView, TSpec)
                ActivateViewOfType<TView, TSpec>(
                    TSpec spec,
                    Func<TSpec, TView> createView)
                where TView : View
                where TSpec : ViewportPlacement
            {
                StaticHolder91.Call().LogInfo(
                    SharedHolder05.Call(
                        StringResource.ReadString(375749),
                        SharedHolder332.Invoke(
                            TypeResolver.Call(
                                typeof(TView).TypeHandle)),
                        StringResource.ReadString(31793),
                        SentinelHolder14.Invoke(spec)));
                TView view = createView(
                    spec);
                if (view != null)
                {
                    Owner.ApplyViewSettings(
                        (Autodesk.Revit.DB.View)view);
                    if (RevitExtensions2.IsValid(
                            AlphaAnchor.Invoke(
                                spec)))
                    {
                        RevitExtensions2.ToggleElementVisibility(
                            (Autodesk.Revit.DB.View)view,
                            AlphaAnchor.Invoke(
                                (object)spec),
                            Slot0442.Call(
                                Owner));
                    }
                }

                return (view, spec);
            }

            internal (View3D, View3DCreator)
                ResolveView3D(
                    View3DCreator spec)
            {
                // The three Resolve methods bind the generic helper to the owner's matching Create
                // method, giving Func signatures that ViewBatch can pass to Select.
                return this
                    .ActivateViewOfType<View3D, View3DCreator>(
                        spec, Owner.Create3DView);
            }

            internal (ViewPlan, PlanSpec)
                ResolvePlanView(PlanSpec spec)
            {
                return this
                    .ActivateViewOfType<ViewPlan, PlanSpec>(
                        spec, Owner.CreatePlan);
            }

            internal (ViewSection, SectionCreator)
                ResolveSectionView(SectionCreator spec)
            {
                return this
                    .ActivateViewOfType<ViewSection, SectionCreator>(
                        spec, Owner.CreateSection);
            }

            internal void StoreSectionView(
                (ViewSection, OffsetSectionCreator) data)
            {
                // Only the view half is used, to adjust its crop box. The offset spec is not read.
                Owner.AdjustCropBox(
                    data.Item1);
            }

            internal void RunScheduleCollection()
            {
                // Same retry pattern as ExecuteWithHandler, but without an error handler. The
                // collector delegate is cached on first use.
                var wait =
                    RetryHelper.TryExecute(
                        ScheduleIdCollector ?? (ScheduleIdCollector = CollectScheduleElementIds), null, null,
                        ResourceData.ReadInt32(99736), ResourceData.ReadInt32(99740));
            }

            internal void CollectScheduleElementIds()
            {
                // The call's result is held only in a local and is not passed on.
                var des =
                    Monitor.Invoke(
                        SentinelHolder1112.Call(Owner),
                        SingletonHolder1314.Invoke(
                            SelfInstanceHolder69.Call(Owner)));
            }
        }

        private sealed partial class ViewBatch
        {
            /// <summary>
            /// Each array stays null until its Filter method runs.
            /// </summary>
            public (View3D, View3DCreator)[] View3DEntries;

            public (ViewPlan, PlanSpec)[] PlanEntries;

            public (ViewSection, SectionCreator)[] SectionEntries;

            public (ViewSection, OffsetSectionCreator)[] SectionPairEntries;

            public AnnotationBuilderBase.ProcessingContext Context;

            internal void FilterView3D()
            {
                // The owner's 3D specs are resolved one by one, which creates each view, and only
                // pairs passing the cached predicate are kept. ToArray forces the lazy Select to
                // run exactly once; without it, each enumeration would create the views again.
                View3DEntries =
                    ((IEnumerable<View3DCreator>)Fjord.Call(Context
                            .Owner))
                        .Select(
                            Context.View3DSelector ??
                            (Context.View3DSelector =
                                Context.ResolveView3D))
                        .Where(
                            DelegateCache.IsView3DValid ??
                            (DelegateCache.IsView3DValid =
                                DelegateCache.Instance.HasView3DHandle))
                        .ToArray();
            }

            internal void FilterViewPlans()
            {
                // Same pipeline as FilterView3D, for plan specs, with HasViewPlan as the filter.
                PlanEntries =
                    ((IEnumerable<PlanSpec>)PlanSpecSource.Call(Context
                            .Owner))
                        .Select(
                            Context.ViewPlanSelector ??
                            (Context.ViewPlanSelector =
                                Context.ResolvePlanView))
                        .Where(
                            DelegateCache.IsPlanValid ??
                            (DelegateCache.IsPlanValid =
                                DelegateCache.Instance.HasViewPlan))
                        .ToArray();
            }
        }
    }
}
