/*
 * Returns the Revit change type for element addition; Get and Invoke return the same kind.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11118
    {
        internal static ChangeType Get() => Element.GetChangeTypeElementAddition();

        internal static ChangeType Invoke() => Element.GetChangeTypeElementAddition();
    }
}
