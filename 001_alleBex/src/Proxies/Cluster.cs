/*
 * Reads the SourceElement of a ParameterCopier2; both methods return the same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Cluster
    {
        internal static Element Invoke(ParameterCopier2 copier) => copier.SourceElement;

        internal static Element Call(ParameterCopier2 copier) => copier.SourceElement;
    }
}
