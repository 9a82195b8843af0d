/*
 * Reports whether a parameter binding map already contains the given definition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06111
    {
        internal static bool Invoke(BindingMap bindings, Definition definition) => bindings.Contains(definition);
    }
}
