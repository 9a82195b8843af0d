/*
 * Returns an assembly's custom attributes of the given type; the array is empty when none match.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class InstanceHolder10016
    {
        internal static object[] Call(Assembly assembly, Type attributeType, bool inherit) => assembly.GetCustomAttributes(attributeType, inherit);
    }
}
