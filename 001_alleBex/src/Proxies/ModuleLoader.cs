/*
 * Gets the application-level macro manager and hands it back as a sequence of its macro modules.
 */
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class ModuleLoader
    {
        internal static IEnumerable<MacroModule> Invoke(Application application) => MacroManager.GetMacroManager(application);
    }
}
