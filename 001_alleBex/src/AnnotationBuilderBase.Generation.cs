using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        /// <summary>
        /// Builds the sheet and its views in one run. The first action runs before anything else
        /// (it sets the builder up), the second once the sheet and its views exist (the sheet can
        /// then be handed on), the third last (the builder's own views). A title block check the
        /// user declines, a failing preparation step or any exception ends the run with false and
        /// the reason in errorMessage; a sheet left half built is deleted again. With closeSheet,
        /// a sheet window opened during the run is closed at the end, whatever the outcome.
        /// </summary>
        public bool TryExecute(out string errorMessage, Action prepare, Action onSheetCreated, Action generateViews, bool closeSheet)
        {
            errorMessage = null;
            ProcessingContext context = new ProcessingContext();
            context.Owner = this;
            try
            {
                prepare?.Invoke();

                // The title block problems found while reading the groups are reported (and
                // answered) before anything is created.
                if (!ValidateTitleBlocks())
                {
                    errorMessage = string.Join(Environment.NewLine, PlacementErrorMessages);
                    return false;
                }

                context.ExecuteWithHandler();
                if (context.ErrorMessage != null)
                {
                    errorMessage = context.ErrorMessage;
                    return false;
                }

                // Sheet, schedules and the views from the title block's groups are made in one
                // transaction, in the order the batch steps depend on: plans before the
                // elevations that are drawn against them, every view before it is activated and
                // given its settings.
                ViewBatch batch = new ViewBatch();
                batch.Context = context;
                RevitExtensions2.Transact(Document, DisplayTitle, () =>
                {
                    context.PlaceFamilySymbol();
                    context.ProcessSchedules();
                    batch.FilterView3D();
                    batch.FilterViewPlans();
                    batch.CollectSectionEntries();
                    batch.CreateSectionPairs();
                    batch.ActivateViews();
                    batch.ApplyViewSettings();
                    batch.EnsureViewParameters();
                });

                // The crop boxes are set in transactions of their own.
                batch.StoreSectionPairs();

                onSheetCreated?.Invoke();
                generateViews?.Invoke();
                return true;
            }
            catch (Exception exception)
            {
                Logger2.Instance?.LogError(exception);
                errorMessage = exception.Message;
                if (Sheet != null && Sheet.IsValidObject)
                {
                    RevitExtensions2.Transact(Document, DisplayTitle, context.RunScheduleCollection);
                }

                return false;
            }
            finally
            {
                if (closeSheet)
                {
                    CloseSheetOnGenerationComplete?.Invoke();
                }
            }
        }

        /// <summary>
        /// Drops what the builders keep for the whole session: the shared default 3D view and the
        /// answers given about title blocks, so both are made or asked for again.
        /// </summary>
        internal static void ClearCache()
        {
            DelegateCache.Instance.ResetStaticCache();
            DelegateCache.Instance.InitializeCaches();
        }

        internal sealed partial class DelegateCache
        {
            public static Action OnClear;

            public static Action OnReset;

            public static Func<AnnotationSymbol, bool> IsAnnotationTagged;

            public static Func<AnnotationSymbol, bool> IsAnnotationHidden;

            public static Func<KeyValuePair<string, List<AnnotationRecord>>, KeyValuePair<string, AnnotationRecord[]>> ToGroupedPair;

            public static Func<KeyValuePair<string, AnnotationRecord[]>, string> GetGroupKey;

            public static Func<KeyValuePair<string, AnnotationRecord[]>, AnnotationRecord[]> GetGroupValues;

            public static Func<(View3D, View3DCreator), bool> IsView3DValid;

            public static Func<(ViewPlan, PlanSpec), bool> IsPlanValid;

            public static Func<UIView, bool> IsUIViewOpen;

            /// <summary>
            /// Drops the shared default 3D view, so the next request makes a new one.
            /// </summary>
            internal void ResetStaticCache()
            {
                defaultView3D = null;
            }

            /// <summary>
            /// Forgets every answer given about title blocks.
            /// </summary>
            internal void InitializeCaches()
            {
                InvalidTitleBlocks = (new HashSet<string>(), new HashSet<string>());
            }

            /// <summary>
            /// Only placed symbols of a type take part.
            /// </summary>
            internal bool IsAnnotationFlagged(AnnotationSymbol symbol)
            {
                return symbol.Symbol != null;
            }

            /// <summary>
            /// A symbol without dependent elements has no corner points to read.
            /// </summary>
            internal bool HasDependentElements(AnnotationSymbol symbol)
            {
                return symbol.GetDependentElements(null).Any();
            }

            internal KeyValuePair<string, AnnotationRecord[]> ToGroupEntry(KeyValuePair<string, List<AnnotationRecord>> group)
            {
                return new KeyValuePair<string, AnnotationRecord[]>(group.Key, group.Value.ToArray());
            }

            internal string GetGroupName(KeyValuePair<string, AnnotationRecord[]> group)
            {
                return group.Key;
            }

            internal AnnotationRecord[] GetGroupRecords(KeyValuePair<string, AnnotationRecord[]> group)
            {
                return group.Value;
            }

            internal bool HasView3DHandle((View3D, View3DCreator) entry)
            {
                return entry.Item1 != null;
            }
        }
    }
}
