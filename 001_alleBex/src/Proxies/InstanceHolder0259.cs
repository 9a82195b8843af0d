using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0259
    {
        /// <summary>
        /// Short product description text of the part.
        /// </summary>
        internal static string Invoke(FabricationPart part) => part.ProductShortDescription;
    }
}
