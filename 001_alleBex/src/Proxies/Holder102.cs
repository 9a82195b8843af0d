/*
 * Removes the listed element ids from the Revit assembly's members.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder102
    {
        internal static void Invoke(AssemblyInstance assembly, ElementId[] memberIds) => assembly.RemoveMemberIds(memberIds);
    }
}
