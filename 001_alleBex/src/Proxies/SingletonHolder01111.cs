/*
 * Runs the supplied boolean delegate once and returns the value it yields.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder01111
    {
        internal static bool Call(Func<bool> setting) => setting();
    }
}
