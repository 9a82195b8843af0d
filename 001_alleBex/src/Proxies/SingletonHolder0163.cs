/*
 * Converts an object to int using Visual Basic conversion rules.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class SingletonHolder0163
    {
        internal static int Invoke(object value) => Conversions.ToInteger(value);
    }
}
