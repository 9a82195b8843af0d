/*
 * Reads the ElementId that a LinkedElementWrapper holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00911
    {
        internal static ElementId Invoke(LinkedElementWrapper wrapper) => wrapper.ElementId;
    }
}
