/*
 * Reads the Weight value of a fabrication part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartReaderC
    {
        internal static double Invoke(FabricationPart part) => part.Weight;
    }
}
