using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0468
    {
        /// <summary>
        /// Returns the workset id, not an ElementId.
        /// </summary>
        internal static WorksetId Invoke(Workset workset) => workset.Id;
    }
}
