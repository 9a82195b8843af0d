/*
 * Returns the runtime handle of the open generic IDictionary type, with no type arguments bound.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class GenericDictionaryTypeProvider
    {
        internal static RuntimeTypeHandle GetGenericDictionaryTypeHandle() => typeof(IDictionary<,>).TypeHandle;
    }
}
