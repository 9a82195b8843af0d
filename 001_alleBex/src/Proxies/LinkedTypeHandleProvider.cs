using System;

namespace alleBex
{
    internal static class LinkedTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(object).TypeHandle;
    }
}
