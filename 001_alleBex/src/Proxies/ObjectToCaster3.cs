/*
 * Casts a delegate to SenderHandler; a delegate of any other type throws InvalidCastException.
 */
using System;

namespace alleBex
{
    internal static class ObjectToCaster3
    {
        internal static SenderHandler ToConfiguration(Delegate handler) => (SenderHandler)handler;
    }
}
