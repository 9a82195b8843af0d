// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Macros
{
    /// <summary>Whether a macro module belongs to the application or to a document.</summary>
    public enum MacroLevel
    {
        Application = 0,
        Document = 1,
    }

    /// <summary>A macro: a named action of a module.</summary>
    public class Macro
    {
        private readonly Action action;

        public Macro(string name, Action action)
        {
            Name = name ?? string.Empty;
            this.action = action ?? throw new ArgumentNullException(nameof(action));
        }

        public string Name { get; }

        public void Execute() => action();
    }

    /// <summary>A module of macros, at the application's or a document's level.</summary>
    public class MacroModule : IEnumerable<Macro>
    {
        private readonly List<Macro> macros = new List<Macro>();

        public MacroModule(string name, MacroLevel level)
        {
            Name = name ?? string.Empty;
            Type = level;
        }

        public string Name { get; }

        public MacroLevel Type { get; }

        public void Add(Macro macro) => macros.Add(macro ?? throw new ArgumentNullException(nameof(macro)));

        public IEnumerator<Macro> GetEnumerator() => macros.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
