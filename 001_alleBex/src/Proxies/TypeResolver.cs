/*
 * Six methods with different names each return Type.GetTypeFromHandle for the handle given, so
 * they behave identically and can be swapped; each call resolves the handle afresh, with nothing
 * cached here.
 */
using System;

namespace alleBex
{
    internal static class TypeResolver
    {
        internal static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static Type Get(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static Type Call(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static Type InvokeStatic(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static Type Create(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
