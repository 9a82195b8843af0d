/*
 * Creates a plan view on the given level with the given view family type, through ViewPlan.Create.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0113
    {
        internal static ViewPlan Invoke(Document document, ElementId viewFamilyTypeId, ElementId levelId) => ViewPlan.Create(document, viewFamilyTypeId, levelId);
    }
}
