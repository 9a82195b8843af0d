/*
 * Returns an object's runtime type; a null argument throws NullReferenceException.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder9
    {
        internal static Type Call(object value) => value.GetType();

        internal static Type Invoke(object value) => value.GetType();
    }
}
