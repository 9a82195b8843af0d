/*
 * Adds the given element ids as members of an existing AssemblyInstance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0263
    {
        internal static void Invoke(AssemblyInstance assembly, ElementId[] memberIds) => assembly.AddMemberIds(memberIds);
    }
}
