namespace alleBex
{
    internal static class Holder0744
    {
        internal static EventBuilder Get() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Invoke() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Call() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder Create() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder GetDispatcher() => RevitEventDispatcher.GlobalEvent;

        internal static EventBuilder eca1be15dda8420c2373091f2099d2567d0() => RevitEventDispatcher.GlobalEvent;
    }
}
