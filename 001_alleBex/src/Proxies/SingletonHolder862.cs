/*
 * Returns the fabrication part's Specification value as an integer.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder862
    {
        internal static int Invoke(FabricationPart part) => part.Specification;
    }
}
