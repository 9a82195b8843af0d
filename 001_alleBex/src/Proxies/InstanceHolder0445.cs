using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class InstanceHolder0445
    {
        /// <summary>
        /// Resolves the member by name at run time, so a wrong name or argument count fails only
        /// when this runs.
        /// </summary>
        internal static void Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool optimisticSet, bool rValueBase)
            => NewLateBinding.LateSetComplex(instance, type, memberName, arguments, argumentNames, typeArguments, optimisticSet, rValueBase);
    }
}
