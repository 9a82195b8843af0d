/*
 * Re-inserts a parameter Definition with a new Binding into a Revit BindingMap and returns whether
 * it succeeded.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderLeek
    {
        internal static bool Invoke(BindingMap bindings, Definition definition, Binding binding) => bindings.ReInsert(definition, binding);
    }
}
