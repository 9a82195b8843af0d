/*
 * Returns the ViewFamily recorded on the given ViewFamilyType.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder41
    {
        internal static ViewFamily Invoke(ViewFamilyType viewFamilyType) => viewFamilyType.ViewFamily;
    }
}
