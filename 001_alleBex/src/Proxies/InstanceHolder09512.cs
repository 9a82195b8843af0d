/*
 * Assigns a Revit element as the value of a linked element wrapper.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder09512
    {
        internal static void Invoke(LinkedElementWrapper wrapper, Element element) => wrapper.ElementValue = element;
    }
}
