/*
 * Appends one element array as a single entry of the group list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder483
    {
        internal static void Call(List<Element[]> groups, Element[] group) => groups.Add(group);
    }
}
