/*
 * Reads the Revit element that an annotation placer holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder12014
    {
        internal static Element Call(AnnotationPlacer placer) => placer.Element;
    }
}
