/*
 * Compares two Type objects with ==, which is true only for the same type; Call, Invoke and
 * AreEqual give identical results.
 */
using System;

namespace alleBex
{
    internal static class ObjectEquality
    {
        internal static bool Call(Type left, Type right) => left == right;

        internal static bool Invoke(Type left, Type right) => left == right;

        internal static bool AreEqual(Type left, Type right) => left == right;
    }
}
