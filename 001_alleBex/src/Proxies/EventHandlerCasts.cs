/*
 * Casts a delegate to an ElementEventArgs handler, throwing when its type differs.
 */
using System;

namespace alleBex
{
    internal static class EventHandlerCasts
    {
        internal static EventHandler<ElementEventArgs> CastToEventHandler(Delegate handler) => (EventHandler<ElementEventArgs>)handler;
    }
}
