/*
 * Returns the runtime type handle of the open generic IList<> interface.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class IListTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(IList<>).TypeHandle;
    }
}
