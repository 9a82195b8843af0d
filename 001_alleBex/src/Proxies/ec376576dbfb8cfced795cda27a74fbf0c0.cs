using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec376576dbfb8cfced795cda27a74fbf0c0
    {
        internal static ElementId eca1be15dda8420c2373091f2099d2567d0(SpoolPartMergeTask task) => task.SpoolAssemblyId;
    }
}
