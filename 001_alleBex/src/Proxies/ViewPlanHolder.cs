using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewPlanHolder
    {
        // Holds no view: the plan stays null until one is created.
        internal static readonly ViewPlan Plan;
    }
}
