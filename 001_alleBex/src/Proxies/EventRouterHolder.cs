/*
 * Returns the app event router held statically by ApplicationBase.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class EventRouterHolder
    {
        internal static AppEventRouter Invoke() => ApplicationBase.EventRouter;
    }
}
