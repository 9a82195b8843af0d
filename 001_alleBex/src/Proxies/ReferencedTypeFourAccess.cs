/*
 * Returns the runtime type handle of SheetInfo.
 */
using System;

namespace alleBex
{
    internal static class ReferencedTypeFourAccess
    {
        internal static RuntimeTypeHandle ReferencedTypeFourHandle() => typeof(SheetInfo).TypeHandle;
    }
}
