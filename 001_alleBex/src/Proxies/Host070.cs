/*
 * Looks up a named data slot on an application domain and returns its value, or null when the name
 * was never set.
 */
using System;

namespace alleBex
{
    internal static class Host070
    {
        internal static object Invoke(AppDomain domain, string name) => domain.GetData(name);
    }
}
