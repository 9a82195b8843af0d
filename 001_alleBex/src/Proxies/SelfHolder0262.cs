/*
 * Reads the Element carried by an ElementEventArgs instance and returns it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0262
    {
        internal static Element Call(ElementEventArgs e) => e.Element;
    }
}
