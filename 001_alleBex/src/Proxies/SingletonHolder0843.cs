/*
 * Stores a named value in the data slots of an application domain.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0843
    {
        internal static void Invoke(AppDomain domain, string name, object value) => domain.SetData(name, value);
    }
}
