using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0314
    {
        /// <summary>
        /// Index 0 is the start point, 1 is the end; other indices throw.
        /// </summary>
        internal static XYZ Call(Line line) => line.GetEndPoint(0);
    }
}
