/*
 * Returns the Name of a Revit macro.
 */
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class SharedHolder1172
    {
        internal static string Get(Macro macro) => macro.Name;
    }
}
