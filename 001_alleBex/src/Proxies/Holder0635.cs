/*
 * Assigns a set of member element ids to an assembly view package.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0635
    {
        internal static void Invoke(AssemblyViewPackage package, HashSet<ElementId> memberIds) => package.MemberIds = memberIds;
    }
}
