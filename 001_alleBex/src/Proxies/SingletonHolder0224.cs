/*
 * Returns the Weight of a fabrication part as a double.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0224
    {
        internal static double Invoke(FabricationPart part) => part.Weight;
    }
}
