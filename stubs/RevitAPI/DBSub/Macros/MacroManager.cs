// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB.Macros
{
    /// <summary>The macro modules of the application or of one document.</summary>
    public class MacroManager : IEnumerable<MacroModule>
    {
        private static readonly ConditionalWeakTable<object, MacroManager> Managers = new ConditionalWeakTable<object, MacroManager>();
        private readonly List<MacroModule> modules = new List<MacroModule>();

        private MacroManager()
        {
        }

        public static MacroManager GetMacroManager(Application application) => Managers.GetValue(application, a => new MacroManager());

        public static MacroManager GetMacroManager(Document document) => Managers.GetValue(document, d => new MacroManager());

        /// <summary>Adds a module to this manager.</summary>
        public void Add(MacroModule module) => modules.Add(module);

        public IEnumerator<MacroModule> GetEnumerator() => modules.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
