/*
 * Writes a new type name onto an assembly instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder103
    {
        internal static void Call(AssemblyInstance assembly, string name) => assembly.AssemblyTypeName = name;
    }
}
