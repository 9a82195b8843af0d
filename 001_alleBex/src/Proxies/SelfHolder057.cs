/*
 * Returns the Name of a Revit macro module.
 */
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class SelfHolder057
    {
        internal static string Get(MacroModule module) => module.Name;
    }
}
