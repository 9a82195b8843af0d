using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec376576dbfb8cfced795cda27a74fbf0c0
    {
        internal static ElementId GetSpoolAssemblyId(SpoolPartMergeTask task) => task.SpoolAssemblyId;
    }
}
