/*
 * Returns the public properties of a type through reflection, in no set order.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class FieldReflector
    {
        internal static PropertyInfo[] Call(Type type) => type.GetProperties();
    }
}
