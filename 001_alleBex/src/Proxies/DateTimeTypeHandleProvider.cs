/*
 * Gives the runtime type handle of DateTime.
 */
using System;

namespace alleBex
{
    internal static class DateTimeTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(DateTime).TypeHandle;
    }
}
