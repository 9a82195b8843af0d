/*
 * Returns the name of the machine the code runs on, from Environment.MachineName.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder88
    {
        internal static string Call() => Environment.MachineName;
    }
}
