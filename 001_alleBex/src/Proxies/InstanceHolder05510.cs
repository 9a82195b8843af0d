using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder05510
    {
        /// <summary>
        /// All three methods return the line's direction vector, which Revit gives as a unit
        /// vector.
        /// </summary>
        internal static XYZ Invoke(Line line) => line.Direction;

        internal static XYZ Apply(Line line) => line.Direction;

        internal static XYZ Call(Line line) => line.Direction;
    }
}
