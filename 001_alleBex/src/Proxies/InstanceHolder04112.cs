using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder04112
    {
        /// <summary>
        /// Returns the plane reference held by the layout; nothing is computed here.
        /// </summary>
        internal static Plane Invoke(RunLayout layout) => layout.Plane;
    }
}
