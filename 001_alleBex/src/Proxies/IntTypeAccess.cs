/*
 * Returns the runtime type handle of the int type itself.
 */
using System;

namespace alleBex
{
    internal static class IntTypeAccess
    {
        internal static RuntimeTypeHandle IntTypeHandle() => typeof(int).TypeHandle;
    }
}
