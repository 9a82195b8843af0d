/*
 * Returns the Revit Element held by the given ElementWrapper, read on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TargetNameHolder
    {
        internal static Element Get(ElementWrapper wrapper) => wrapper.Element;
    }
}
