/*
 * Returns the Diameter of a Revit fabrication part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ValueHolder05
    {
        internal static double Invoke(FabricationPart part) => part.Diameter;
    }
}
