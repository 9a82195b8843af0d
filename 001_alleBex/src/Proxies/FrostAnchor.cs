/*
 * Runs the given Revit macro through its Execute method.
 */
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class FrostAnchor
    {
        internal static void Invoke(Macro macro) => macro.Execute();
    }
}
