/*
 * Asks a Revit fabrication part whether it is a straight. Invoke, Call and Check all return
 * IsAStraight() as it stands.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder05911
    {
        internal static bool Invoke(FabricationPart part) => part.IsAStraight();

        internal static bool Call(FabricationPart part) => part.IsAStraight();

        internal static bool Check(FabricationPart part) => part.IsAStraight();
    }
}
