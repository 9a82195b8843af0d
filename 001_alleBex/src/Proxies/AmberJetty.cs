/*
 * Inserts a binding for a parameter definition into a binding map and returns Revit's result
 * telling whether the insertion was accepted.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AmberJetty
    {
        internal static bool Invoke(BindingMap bindings, Definition definition, Binding binding) => bindings.Insert(definition, binding);
    }
}
