using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0507
    {
        /// <summary>
        /// Stores the same list reference, so later edits to the group show in groups.
        /// </summary>
        internal static void Call(List<IList<Element>> groups, IList<Element> group) => groups.Add(group);
    }
}
