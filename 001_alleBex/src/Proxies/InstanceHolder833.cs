/*
 * Returns the version of an assembly name; it may be null.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class InstanceHolder833
    {
        internal static Version Call(AssemblyName name) => name.Version;
    }
}
