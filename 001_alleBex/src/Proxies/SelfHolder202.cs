/*
 * Calls a member by name at run time through Visual Basic late binding with
 * NewLateBinding.LateCall, passing the arguments, their names and any generic type arguments.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SelfHolder202
    {
        /// <summary>
        /// copyBack flags which arguments are written back to the array after the call, and
        /// ignoreReturn tells the binder that the result is not needed.
        /// </summary>
        internal static object Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack, bool ignoreReturn)
            => NewLateBinding.LateCall(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack, ignoreReturn);
    }
}
