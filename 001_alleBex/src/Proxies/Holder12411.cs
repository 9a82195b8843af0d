/*
 * Replaces the ParameterCopier2's DestinationElements with the given array of elements.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder12411
    {
        internal static void Invoke(ParameterCopier2 copier, Element[] destinations) => copier.DestinationElements = destinations;
    }
}
