/*
 * Checks whether a value is a named member of the given enum type.
 */
using System;

namespace alleBex
{
    internal static class Mailer
    {
        internal static bool Invoke(Type enumType, object value) => Enum.IsDefined(enumType, value);
    }
}
