/*
 * Sets a named member on an object through Visual Basic late binding, so the member is resolved by
 * name at run time rather than at compile time.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SingletonHolder011
    {
        internal static void Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments)
            => NewLateBinding.LateSet(instance, type, memberName, arguments, argumentNames, typeArguments);
    }
}
