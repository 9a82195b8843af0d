/*
 * Tells whether a fabrication part is a tap; both methods call IsATap on the part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder202
    {
        internal static bool Invoke(FabricationPart part) => part.IsATap();

        internal static bool IsATap(FabricationPart part) => part.IsATap();
    }
}
