/*
 * Returns the string key shared by a group of Revit elements.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    internal static class InstanceHolder35
    {
        internal static string Invoke(IGrouping<string, Element> group) => group.Key;
    }
}
