using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0457
    {
        /// <summary>
        /// Checks only whether the definition is bound; it does not check which categories it is
        /// bound to.
        /// </summary>
        internal static bool Invoke(BindingMap bindings, Definition definition) => bindings.Contains(definition);
    }
}
