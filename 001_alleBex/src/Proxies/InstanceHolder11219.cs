/*
 * Returns the assembly in which the given type is defined.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class InstanceHolder11219
    {
        internal static Assembly Call(Type type) => type.Assembly;
    }
}
