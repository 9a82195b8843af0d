/*
 * Exposes the local machine name as a property that reads Environment.MachineName again on each
 * access.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder942
    {
        internal static string Value => Environment.MachineName;
    }
}
