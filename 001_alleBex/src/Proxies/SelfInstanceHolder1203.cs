/*
 * Asks the Revit FabricationPart whether it is a tap and returns the answer.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1203
    {
        internal static bool Invoke(FabricationPart part) => part.IsATap();
    }
}
