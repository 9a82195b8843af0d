/*
 * Creates a NullReferenceException without throwing it; throwing it is left to the caller.
 */
using System;

namespace alleBex
{
    internal static class Holder0315
    {
        internal static NullReferenceException Call() => new NullReferenceException();
    }
}
