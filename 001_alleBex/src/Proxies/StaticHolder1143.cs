/*
 * Gets the macro manager of a Revit document through MacroManager.GetMacroManager and returns it
 * as a sequence of macro modules.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class StaticHolder1143
    {
        internal static IEnumerable<MacroModule> Invoke(Document document) => MacroManager.GetMacroManager(document);
    }
}
