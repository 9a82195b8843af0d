/*
 * Converts a value to the requested destination type by calling the supplied TypeConverter's
 * ConvertTo.
 */
using System;
using System.ComponentModel;

namespace alleBex
{
    internal static class SingletonHolder0017
    {
        internal static object Invoke(TypeConverter converter, object value, Type destinationType) => converter.ConvertTo(value, destinationType);
    }
}
