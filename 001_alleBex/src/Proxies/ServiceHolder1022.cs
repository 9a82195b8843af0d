/*
 * Returns the macro module's Type as a MacroLevel, such as application or document.
 */
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class ServiceHolder1022
    {
        internal static MacroLevel Get(MacroModule module) => module.Type;
    }
}
