/*
 * Returns the set of member element ids held by an assembly view package.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder063
    {
        internal static HashSet<ElementId> Invoke(AssemblyViewPackage package) => package.MemberIds;
    }
}
