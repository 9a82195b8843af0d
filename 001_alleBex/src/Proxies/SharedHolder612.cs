/*
 * Sets the element that a ParameterCopier2 uses as its SourceElement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder612
    {
        internal static void Invoke(ParameterCopier2 copier, Element source) => copier.SourceElement = source;
    }
}
