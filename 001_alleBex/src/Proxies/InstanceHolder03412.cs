using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03412
    {
        /// <summary>
        /// Geometry references the dimension measures between, in order.
        /// </summary>
        internal static ReferenceArray Invoke(Dimension dimension) => dimension.References;
    }
}
