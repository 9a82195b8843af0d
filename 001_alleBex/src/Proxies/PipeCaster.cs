/*
 * Returns the element as a Pipe, or null when it is not a pipe.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace alleBex
{
    internal static class PipeCaster
    {
        internal static Pipe AsPipe(Element element) => element as Pipe;
    }
}
