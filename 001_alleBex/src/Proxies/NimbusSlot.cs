/*
 * Reads a plan view's view range; edits to that range take effect only after SetViewRange.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NimbusSlot
    {
        internal static PlanViewRange Call(ViewPlan plan) => plan.GetViewRange();
    }
}
