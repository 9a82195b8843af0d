using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        #region Properties

        /// <summary>
        /// Returns the shared scheduleFilterTypeNames dictionary itself rather than a copy, so a
        /// caller that adds or removes entries changes it for every other caller.
        /// </summary>
        public static Dictionary<ScheduleFilterType, string> ScheduleFilterTypeNames => scheduleFilterTypeNames;

        #endregion

        #region Method

        /// <summary>
        /// For each element, applies ogs to the element and, when the matching flag is set, to its
        /// hosted elements (family instances) or its members (assemblies and groups), then invokes
        /// action once for that element after its overrides are in place.
        /// </summary>
        public static void ApplyOverridesToElements(this View aView,
            IEnumerable<Element> elements,
            OverrideGraphicSettings ogs, Action<Element> action = null,
            bool hideOpenings = false, bool hideAssembliesItems = false)
        {
            foreach (Element elm in elements)
            {
                var workIds = new[] { elm.Id };
                IEnumerable<ElementId> extraIds;
                switch (elm)
                {
                    // The when guards mean a FamilyInstance with hideOpenings false falls through
                    // to default, so only the element itself gets the overrides.
                    case FamilyInstance fi when hideOpenings:
                        extraIds = ToElementIds(GetHostedElements(fi, ResourceData.ReadInt32(68948) != 0,
                            ResourceData.ReadInt32(68952) != 0));
                        break;
                    case AssemblyInstance ast when hideAssembliesItems:
                        extraIds = ast.GetMemberIds();
                        break;
                    case Group groupTag when hideAssembliesItems:
                        extraIds = groupTag.GetMemberIds();
                        break;
                    default:
                        extraIds = Array.Empty<ElementId>();
                        break;
                }

                // The element's own id comes first, followed by its extra ids; ids shared by
                // several elements are not filtered, so they simply get the same settings again.
                foreach (ElementId id in workIds.Concat(extraIds))
                {
                    aView.SetElementOverrides(id, ogs);
                }

                action?.Invoke(elm);
            }
        }

        /// <summary>
        /// Gathers the elements, each optionally preceded by its dependents' elements with the
        /// element prepended, turns them into ids and hides them in a single call.
        /// </summary>
        public static void HideElements(this View aView, IEnumerable<Element> elements,
            bool includeDependents = false)
        {
            // GetDependentElements(null) applies no filter; each dependent id is resolved through
            // the element's own document and turned back into an id by ToElementIds.
            var dependentIds = ToElementIds(elements
                .SelectMany(elm => includeDependents
                    ? elm.GetDependentElements(null).Select(id => elm.Document.GetElement(id)).Prepend(elm)
                    : new[] { elm })).ToList();

            // Skips the hide call when nothing was collected, for example when elements is empty.
            if (dependentIds.Any())
            {
                aView.HideElements(dependentIds);
            }
        }

        public static bool TryGetSectionViews(this Document doc,
            out ViewSection first_Cat_viewSection,
            out ViewSection second_Cat_viewSection,
            out ViewSection thirdRoomViewSection,
            bool createViews)
        {
            // Uses the first ViewFamilyType whose family is Section; without one, all three
            // outputs stay null.
            var vwfamilyT = new FilteredElementCollector(doc)
                .OfClass(typeof(ViewFamilyType))
                .Cast<ViewFamilyType>();

            var vft = vwfamilyT.FirstOrDefault(z => z.ViewFamily == ViewFamily.Section);

            if (vft != null)
            {
                // Each call gets the wanted view name plus the two other names, so the argument
                // order decides which view is produced.
                first_Cat_viewSection = CreateViewSectionId("Category1_View_Section", "Category_Widget_Slab",
                    "Category2_View_Section", doc, vft);

                second_Cat_viewSection = CreateViewSectionId("Category2_View_Section", "Category_Widget_Slab",
                    "Category1_View_Section", doc, vft);

                // The third view is only created when createViews is true; otherwise it stays
                // null.
                thirdRoomViewSection = createViews ? CreateViewSectionId("Category_Widget_Slab", "Category1_View_Section", "Category2_View_Section", doc, vft) : null;
            }
            else
            {
                first_Cat_viewSection = null;
                second_Cat_viewSection = null;
                thirdRoomViewSection = null;
            }

            // With both first views present, success depends on the third view when createViews is
            // true, and on a stored flag otherwise; without them, another stored flag is returned.
            if (first_Cat_viewSection != null && second_Cat_viewSection != null)
            {
                return createViews
                    ? thirdRoomViewSection != null
                    : ResourceData.ReadInt32(68956) != 0;
            }

            return ResourceData.ReadInt32(68960) != 0;
        }

        /// <summary>
        /// Yields the fields lazily by index, and GetFieldCount is evaluated again before each step
        /// rather than once.
        /// </summary>
        public static IEnumerable<ScheduleField> GetFields(this ScheduleDefinition scheduleDefinition)
        {
            for (int index = 0; index < scheduleDefinition.GetFieldCount(); index++)
            {
                yield return scheduleDefinition.GetField(index);
            }
        }

        public static ScheduleField FindFieldById(this ScheduleDefinition scheduleDefinition,
            ElementId fieldParameterId)
        {
            // Returns the first field whose ParameterId equals fieldParameterId, or null when none
            // matches.
            return scheduleDefinition.GetFields()
                .FirstOrDefault(field => field.ParameterId == fieldParameterId);
        }

        public static ScheduleField GetOrAddField(this ScheduleDefinition scheduleDefinition,
            Document aDoc, string parameterName,
            ScheduleFieldType scheduleFieldType = ScheduleFieldType.Instance)
        {
            var paramElement = FindParameterByName(aDoc, parameterName);

            // When paramElement is null, a stored flag decides whether to return null; otherwise
            // the element's validity, taken as 1 or 0, is compared with another stored value and a
            // match returns null.
            if (paramElement == null
                    ? ResourceData.ReadInt32(68968) != 0
                    : (paramElement.IsValidObject ? 1 : 0) == ResourceData.ReadInt32(68972))
            {
                return null;
            }

            // Reusing an existing field for the parameter avoids adding a second column for it;
            // AddField runs only when no field matches.
            return scheduleDefinition.FindFieldById(paramElement.Id) ??
                   scheduleDefinition.AddField(scheduleFieldType, paramElement.Id);
        }

        public static ViewSchedule FindScheduleByName(this Document doc, string viewScheduleName)
        {
            // Delegates to FindByName with null for its third argument and a stored flag for its
            // fourth.
            return FindByName<ViewSchedule>(doc, viewScheduleName, null, ResourceData.ReadInt32(68976) != 0);
        }

        #endregion
    }
}
