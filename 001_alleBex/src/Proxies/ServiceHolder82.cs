/*
 * Applies a PlanViewRange to a plan view. Like other Revit model changes, this requires an open
 * transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder82
    {
        internal static void Call(ViewPlan plan, PlanViewRange range) => plan.SetViewRange(range);
    }
}
