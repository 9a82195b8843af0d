/*
 * Returns a fresh random Guid from Guid.NewGuid on each call.
 */
using System;

namespace alleBex
{
    internal static class Holder1308
    {
        internal static Guid Get() => Guid.NewGuid();
    }
}
