/*
 * Two schedule builders, each of which creates a Revit schedule inside a named transaction and
 * then passes it to ConfigureSchedule. TemplatedScheduleBuilder builds a family schedule for the
 * given element. CategorizedScheduleBuilder builds a family-symbol schedule for a category it
 * resolves in ApplySheetSettings, so that method has to run before CreateSchedule. Both pass on
 * the constructor's template flag along with the inherited ViewTemplateId.
 */
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class TemplatedScheduleBuilder : ScheduleCreatorBase
    {
        #region Readonly Member Variables

        private readonly bool AssignTemplate;

        #endregion

        #region Constructors

        internal TemplatedScheduleBuilder(bool assignTemplate)
        {
            AssignTemplate = assignTemplate;
        }

        #endregion

        #region Protected Methods

        internal override ViewSchedule CreateSchedule(Document doc, Element element)
        {
            // The cached schedule is the value returned if the transaction body never assigns
            // schedule.
            ViewSchedule schedule = ViewScheduleCache.Cache;
            RevitExtensions2.Transact(doc, StringResource.ReadString(207651), () =>
            {
                schedule = ScheduleCreator.CreateFamilyScheduleByCategory(doc, element.Id, this.ViewTemplateId, this.AssignTemplate);
                this.ConfigureSchedule(schedule);
            });
            return schedule;
        }

        #endregion
    }

    internal sealed class CategorizedScheduleBuilder : ScheduleCreatorBase
    {
        #region Member Variables

        internal ElementId ScheduleCategoryId { get; private set; }

        #endregion

        #region Readonly Member Variables

        private readonly bool AssignTemplate;

        #endregion

        #region Constructors

        internal CategorizedScheduleBuilder(bool assignTemplate)
        {
            AssignTemplate = assignTemplate;
        }

        #endregion

        #region Protected Methods

        internal override void ApplySheetSettings(AnnotationRecord target, Document doc)
        {
            base.ApplySheetSettings(target, doc);

            // This takes the first category, in enumeration order, whose name starts with the
            // record's ScheduleType under ordinal comparison. For example, a ScheduleType of
            // "Pipe" matches "Pipe Fittings" if that category comes first.
            var filteredCategory = doc.Settings.Categories.OfType<Category>()
                .FirstOrDefault(cat => StringExtensions.StartsWithOrdinal(cat.Name, target.ScheduleType));
            // With no match the id becomes invalid, and CreateSchedule then returns null.
            ScheduleCategoryId = filteredCategory != null ? filteredCategory.Id : ElementId.InvalidElementId;
        }

        internal override ViewSchedule CreateSchedule(Document doc, Element element)
        {
            // When no valid category was resolved, this returns null without opening a
            // transaction.
            if(!RevitExtensions2.IsValid(ScheduleCategoryId))
                return null;

            ViewSchedule schedule = ViewScheduleCache.Cache;
            RevitExtensions2.Transact(doc, StringResource.ReadString(207702), () =>
            {
                // The resolved category is passed here together with the element id, so the
                // schedule follows the category matched from the sheet settings.
                schedule = ScheduleCreator.CreateFamilySymbolScheduleByCategory(doc, element.Id,
                    ScheduleCategoryId,
                    this.ViewTemplateId,
                    this.AssignTemplate);
                this.ConfigureSchedule(schedule);
            });
            return schedule;
        }
        #endregion
    }
}
