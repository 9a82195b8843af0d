/*
 * Reads a fabrication part's centerline length in Revit internal units, which are feet. Invoke and
 * Call are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1215
    {
        internal static double Invoke(FabricationPart part) => part.CenterlineLength;

        internal static double Call(FabricationPart part) => part.CenterlineLength;
    }
}
