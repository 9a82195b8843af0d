/*
 * Wraps two AssemblyViewUtils calls that create schedules for an assembly instance, passing every
 * argument through unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScheduleCreator
    {
        /// <summary>
        /// Creates a part list for the assembly through CreatePartList; this method takes no
        /// category id.
        /// </summary>
        internal static ViewSchedule CreateFamilyScheduleByCategory(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreatePartList(document, assemblyInstanceId, viewTemplateId, isAssigned);

        /// <summary>
        /// Creates a schedule limited to the single category whose id is given.
        /// </summary>
        internal static ViewSchedule CreateFamilySymbolScheduleByCategory(Document document, ElementId assemblyInstanceId, ElementId scheduleCategoryId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreateSingleCategorySchedule(document, assemblyInstanceId, scheduleCategoryId, viewTemplateId, isAssigned);
    }
}
