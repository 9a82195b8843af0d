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

        internal static Type eca1be15dda8420c2373091f2099d2567d0(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
