/*
 * Returns the Reference that stands for a ReferencePlane in Revit geometry calls.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00612
    {
        internal static Reference Invoke(ReferencePlane plane) => plane.GetReference();
    }
}
