/*
 * Returns the event binding RevitEventDispatcher currently holds as CurrentEvent.
 */
namespace alleBex
{
    internal static class InstanceHolder523
    {
        internal static EventBinding GetCurrent() => RevitEventDispatcher.CurrentEvent;
    }
}
