using System;

namespace alleBex
{
    /// <summary>
    /// Holds no type arguments: the late-bound calls on members that are not generic hand this
    /// over.
    /// </summary>
    internal static class TypeArrayHolder
    {
        internal static readonly Type[] Types;
    }
}
