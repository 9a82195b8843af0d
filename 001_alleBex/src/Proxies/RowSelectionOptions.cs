/*
 * Both methods assign the given string to the element's Name, with no difference between them.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RowSelectionOptions
    {
        internal static void Call(Element element, string name) => element.Name = name;

        internal static void Invoke(Element element, string name) => element.Name = name;
    }
}
