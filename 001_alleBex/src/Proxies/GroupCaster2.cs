/*
 * Casts an element to Group, returning null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GroupCaster2
    {
        internal static Group TryCast(Element element) => element as Group;
    }
}
