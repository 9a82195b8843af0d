// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>The views of an assembly: each is made for the assembly and shows only its members.</summary>
    public static class AssemblyViewUtils
    {
        /// <summary>A 3D orthographic view of the assembly, with the view template when one is given (and assigned when isAssigned).</summary>
        public static View3D Create3DOrthographic(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) =>
            View3D.Create<View3D>(document, ElementId.InvalidElementId, ViewType.ThreeD, view =>
            {
                view.AssociatedAssemblyInstanceId = assemblyInstanceId;
                view.ViewDirection = new XYZ(-1, 1, -1).Normalize();
                AssignTemplate(view, viewTemplateId, isAssigned);
            });

        /// <summary>A detail section of the assembly looking from the given side.</summary>
        public static ViewSection CreateDetailSection(Document document, ElementId assemblyInstanceId, AssemblyDetailViewOrientation direction, ElementId viewTemplateId, bool isAssigned) =>
            View3D.Create<ViewSection>(document, ElementId.InvalidElementId, ViewType.Detail, view =>
            {
                view.AssociatedAssemblyInstanceId = assemblyInstanceId;
                AssignTemplate(view, viewTemplateId, isAssigned);
            });

        /// <summary>A parts list of the assembly: a schedule of its members of every category.</summary>
        public static ViewSchedule CreatePartList(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) =>
            CreateSchedule(document, assemblyInstanceId, ElementId.InvalidElementId, viewTemplateId, isAssigned);

        /// <summary>A schedule of the assembly's members of one category.</summary>
        public static ViewSchedule CreateSingleCategorySchedule(Document document, ElementId assemblyInstanceId, ElementId scheduleCategoryId, ElementId viewTemplateId, bool isAssigned) =>
            CreateSchedule(document, assemblyInstanceId, scheduleCategoryId, viewTemplateId, isAssigned);

        private static ViewSchedule CreateSchedule(Document document, ElementId assemblyInstanceId, ElementId categoryId, ElementId viewTemplateId, bool isAssigned)
        {
            ViewSchedule schedule = ViewSchedule.CreateSchedule(document, categoryId);
            schedule.AssociatedAssemblyInstanceId = assemblyInstanceId;
            AssignTemplate(schedule, viewTemplateId, isAssigned);
            return schedule;
        }

        private static void AssignTemplate(View view, ElementId viewTemplateId, bool isAssigned)
        {
            if (isAssigned && viewTemplateId != null && viewTemplateId != ElementId.InvalidElementId)
            {
                view.ViewTemplateId = viewTemplateId;
            }
        }
    }
}
