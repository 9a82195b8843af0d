/*
 * Both methods return the destination elements array of a parameter copier; a null copier throws.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FernNookHolder
    {
        internal static Element[] Invoke(ParameterCopier2 copier) => copier.DestinationElements;

        internal static Element[] Call(ParameterCopier2 copier) => copier.DestinationElements;
    }
}
