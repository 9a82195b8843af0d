/*
 * Five differently named methods each read RevitEventDispatcher.GlobalEvent on every call, so all
 * of them hand back whatever EventBuilder that static property yields at that moment.
 */
namespace alleBex
{
    internal static class Holder0744
    {
        internal static EventBuilder Get() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Invoke() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Call() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Create() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder GetDispatcher() => RevitEventDispatcher.GlobalEvent;
    }
}
