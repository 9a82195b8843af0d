/*
 * Returns the Revit ChangeType for element addition, used when adding triggers to an updater.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ThreadScheduler
    {
        internal static ChangeType Get() => Element.GetChangeTypeElementAddition();
    }
}
