using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0222
    {
        /// <summary>
        /// Volume in Revit internal units, i.e. cubic feet.
        /// </summary>
        internal static double Call(Solid solid) => solid.Volume;
    }
}
